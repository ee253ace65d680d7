using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the registration diagram: one row per month (Id = year * 100 + month) with the numbers
    /// of machines registered in that month by kind.
    /// </summary>
    public class CarOperationDiagramView : DomainObject
    {
        public DateTime? CurrentMonth { get; set; }
        public int? TotalCount { get; set; }
        public int? TrailerCount { get; set; }
        public int? CarCount { get; set; }
        public int? TractorCount { get; set; }
        public int? RoadBuildingCount { get; set; }
        public int? OtherCount { get; set; }
        public int? AgriculturalCount { get; set; }
    }
}
