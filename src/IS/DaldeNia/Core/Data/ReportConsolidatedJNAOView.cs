using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the consolidated work report of the Yamal-Nenets form: one row per inspectorate
    /// (Id = Inspectorate.Id) with the figures of the current calendar year and of the year before;
    /// protocols are the office's administrative violations. Figures the stored data has no source
    /// for (raids, violations found, work on line, fines) are 0.
    /// </summary>
    public class ReportConsolidatedJNAOView : DomainObject
    {
        public string InspectorateName { get; set; }
        public int? CarsApkCount { get; set; }
        public int? CarsJuridicalCount { get; set; }
        public int? CarsPhysicalCount { get; set; }
        public int? CarsLastYearCount { get; set; }
        public int? CheckupDoneApkCount { get; set; }
        public int? CheckupDoneJuridicalCount { get; set; }
        public int? CheckupDonePhysicalCount { get; set; }
        public int? CheckupDoneOtherRegionCount { get; set; }
        public int? CheckupDoneLastYearApkCount { get; set; }
        public int? CheckupDoneLastYearJuridicalCount { get; set; }
        public int? CheckupDoneLastYearPhysicalCount { get; set; }
        public int? CheckupDoneLastYearOtherRegionCount { get; set; }
        public int? RegistrationNewCount { get; set; }
        public int? RegistrationNewLastYearCount { get; set; }
        public int? WriteOffCount { get; set; }
        public int? WriteOffLastYearCount { get; set; }
        public int? DeregistrationCount { get; set; }
        public int? DeregistrationLastYearCount { get; set; }
        public int? CertificateCount { get; set; }
        public int? CertificateLastYearCount { get; set; }
        public int? CertificateChangeCount { get; set; }
        public int? CertificateChangeLastYearCount { get; set; }
        public int? PrescriptionCount { get; set; }
        public int? PrescriptionLastYearCount { get; set; }
        public int? RaidCount { get; set; }
        public int? RaidLastYearCount { get; set; }
        public int? WorkOnLineCount { get; set; }
        public int? WorkOnLineLastYearCount { get; set; }
        public int? ViolationCount { get; set; }
        public int? ViolationLastYearCount { get; set; }
        public int? AdministrativeViolationCount { get; set; }
        public int? AdministrativeViolationLastYearCount { get; set; }
        public decimal? PenaltySum { get; set; }
        public decimal? PenaltyLastYearSum { get; set; }
        public decimal? Tax { get; set; }
        public decimal? TaxLastYear { get; set; }
        public decimal? GosTax { get; set; }
        public decimal? GosTaxLastYear { get; set; }
        public decimal? OperationSum { get; set; }
        public decimal? OperationLastYearSum { get; set; }
    }
}
