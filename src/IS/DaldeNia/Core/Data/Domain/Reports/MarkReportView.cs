using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Domain.Reports
{
    /// <summary>
    /// Row of the report by machine mark: one row per machine name, mark and issue year with the
    /// number of registered machines.
    /// </summary>
    public class MarkReportView : DomainObject
    {
        public string CarName { get; set; }
        public string Mark { get; set; }
        public int? Years { get; set; }
        public int Count { get; set; }
    }
}
