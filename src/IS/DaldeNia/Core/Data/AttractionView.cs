using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the figures on the cars brought under supervision (attractions) for the work
    /// reports: one row per inspectorate (Id = Inspectorate.Id). The stored data has no source for
    /// attractions, so the figures are 0.
    /// </summary>
    public class AttractionView : DomainObject
    {
        public long? insp_Inspectorate_Id { get; set; }
        public int? TotalCount { get; set; }
        public int? AccountingCount { get; set; }
        public int? CountArchive { get; set; }
        public int? PresentCheckupCount { get; set; }
        public int? HasCheckupCount { get; set; }
    }
}
