using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the report of machines by inspectorate and owner group: one row per inspectorate
    /// (Id = Inspectorate.Id) with the numbers of registered machines and of their owners by group.
    /// </summary>
    public class CarInspectorateApkReportView : DomainObject
    {
        public int? InspectorateCode { get; set; }
        public string InspectorateName { get; set; }
        public int TotalCount { get; set; }
        public int ApkTotalCount { get; set; }
        public int KfhTotalCount { get; set; }
        public int PhysicalTotalCount { get; set; }
        public int JuridicalTotalCount { get; set; }
        public int PersonCount { get; set; }
        public int ApkPersonCount { get; set; }
        public int KfhPersonCount { get; set; }
        public int PhysicalPersonCount { get; set; }
        public int JuridicalPersonCount { get; set; }
    }
}
