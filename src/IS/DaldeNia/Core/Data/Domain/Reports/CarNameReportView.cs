using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Domain.Reports
{
    /// <summary>
    /// Row of the report by machine name: one row per machine name and issue year with the number
    /// of registered machines.
    /// </summary>
    public class CarNameReportView : DomainObject
    {
        public string CarName { get; set; }
        public int? Years { get; set; }
        public int Count { get; set; }
    }
}
