using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the inspection diagram: one row per month (Id = year * 100 + month) with the numbers of
    /// inspections, passed and failed, and of failures by the faulty unit.
    /// </summary>
    public class CheckupDiagramView : DomainObject
    {
        public DateTime? CurrentMonth { get; set; }
        public int? TotalCount { get; set; }
        public int? PassedCount { get; set; }
        public int? NotPassedCount { get; set; }
        public int? EngineCount { get; set; }
        public int? WheelsCount { get; set; }
        public int? BreaksCount { get; set; }
        public int? LightsCount { get; set; }
        public int? OtherCount { get; set; }
    }
}
