/*
 * Each figure is a nullable count or sum, and many come in pairs, the current year beside a
 * LastYear twin. Not every figure has both halves, so a form that prints them side by side has to
 * handle the missing ones.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the consolidated work report of an inspectorate (the medium form): one row per
    /// inspectorate (Id = Inspectorate.Id) with the figures of the current calendar year and of the year
    /// before; protocols are the office's administrative violations. Figures the stored data has no
    /// source for (APK owners, prescriptions, fines, plans) are 0.
    /// </summary>
    public class ReportMediumView : DomainObject
    {
        public long? Inspectorate_Id { get; set; }
        public string InspectorateName { get; set; }
        /// <summary>
        /// There is no current-year car total. Current cars are given only by owner kind, in the
        /// APK, juridical and physical pairs below.
        /// </summary>
        public int? CarsLastYearCount { get; set; }
        public int? CarsApkCount { get; set; }
        public int? CarsLastYearApkCount { get; set; }
        public int? CarsJuridicalCount { get; set; }
        public int? CarsLastYearJuridicalCount { get; set; }
        public int? CarsPhysicalCount { get; set; }
        public int? CarsLastYearPhysicalCount { get; set; }
        /// <summary>
        /// The last-year registration figure is a single total. The current year is split into new
        /// and old registrations, and the old ones have no last-year value.
        /// </summary>
        public int? RegistrationLastYearCount { get; set; }
        public int? RegistrationNewCount { get; set; }
        public int? RegistrationNewLastYearCount { get; set; }
        public int? RegistrationOldCount { get; set; }
        public int? WriteOffCount { get; set; }
        public int? WriteOffLastYearCount { get; set; }
        /// <summary>
        /// Deregistrations, national certificates, pledges and prescriptions are current-year
        /// figures only; none of them has a last-year twin.
        /// </summary>
        public int? DeregistrationCount { get; set; }
        public int? CertificateCount { get; set; }
        public int? CertificateLastYearCount { get; set; }
        public int? CertificateIssueLastYearCount { get; set; }
        public int? CertificateChangeCount { get; set; }
        public int? CertificateChangeLastYearCount { get; set; }
        public int? CertificateNationalCount { get; set; }
        public int? MortgageCount { get; set; }
        public int? AdministrativeViolationCount { get; set; }
        public int? AdministrativeViolationLastYearCount { get; set; }
        public int? PrescriptionCount { get; set; }
        public decimal? PenaltyPlan { get; set; }
        public decimal? PenaltySum { get; set; }
        public decimal? CanceledPenaltySum { get; set; }
        public decimal? GostaxPlan { get; set; }
        public decimal? GostaxSum { get; set; }
        /// <summary>
        /// The shown and not-done check-up figures carry an other-region variant but no last-year
        /// value.
        /// </summary>
        public int? CheckupShownCount { get; set; }
        public int? CheckupShownOtherRegionCount { get; set; }
        public int? CheckupNotDoneCount { get; set; }
        public int? CheckupNotDoneOtherRegionCount { get; set; }
        public int? CheckupDoneOtherRegionCount { get; set; }
        /// <summary>
        /// The done check-ups of last year are the only total here. The current year's done
        /// check-ups appear only by owner kind and other region.
        /// </summary>
        public int? CheckupDoneLastYearCount { get; set; }
        public int? CheckupDoneApkCount { get; set; }
        public int? CheckupDoneLastYearApkCount { get; set; }
        public int? CheckupDoneJuridicalCount { get; set; }
        public int? CheckupDoneLastYearJuridicalCount { get; set; }
        public int? CheckupDonePhysicalCount { get; set; }
        public int? CheckupDoneLastYearPhysicalCount { get; set; }
    }
}
