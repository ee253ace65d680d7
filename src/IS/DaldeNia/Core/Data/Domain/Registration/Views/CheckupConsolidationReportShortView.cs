using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data.Domain.Registration.Views
{
    /// <summary>
    /// Row of the short consolidated work report: one row per inspectorate (Id = Inspectorate.Id)
    /// with the numbers of registered machines and, for the current calendar year, of inspections,
    /// registration operations and certificates.
    /// </summary>
    public class CheckupConsolidationReportShortView : DomainObject
    {
        public string InspectorateName { get; set; }
        public int? AllCar { get; set; }
        public int? AllAPK { get; set; }
        public int? AllCheckup { get; set; }
        public int? APKCheckup { get; set; }
        public int? AllGaveCheckup { get; set; }
        public int? APKGaveCheckup { get; set; }
        public int? RegistrationCount { get; set; }
        public int? ReregistrationCount { get; set; }
        public int? DeregistrationChangeOwnerCount { get; set; }
        public int? DeregistrationWriteOffCount { get; set; }
        public int? MorgaggeCount { get; set; }
        public int? LeasingCount { get; set; }
        public int? GaveCertificateCount { get; set; }
        public int? ChangeCertificateCount { get; set; }
        public decimal? ProccentChechup { get; set; }
        public decimal? ProccentChechupAPK { get; set; }
    }
}
