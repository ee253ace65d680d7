/*
 * Carries one row of counts and sums for the Yaroslavl reference material; it is plain data for
 * the report with no behaviour. Most figures come in pairs: the plain name for the current year
 * and a LastYear… name for the year before. The plans and a few counts have no last-year twin. All
 * figures are nullable.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the reference material on the inspectorate's work (Yaroslavl form): one row per
    /// inspectorate (Id = Inspectorate.Id) with the figures of the current calendar year and of the year
    /// before. Figures the stored data has no source for (attractions, examinees, fines, plans) are 0.
    /// </summary>
    public class ReferenceMaterialView : DomainObject
    {
        /// <summary>
        /// The car counts split by owner kind into Apk, Physical and Juridical, each with a
        /// LastYear twin in the next three fields.
        /// </summary>
        public int? CarsApkCount { get; set; }
        public int? CarsPhysicalCount { get; set; }
        public int? CarsJuridicalCount { get; set; }
        public int? CarsLastYearApkCount { get; set; }
        public int? CarsLastYearPhysicalCount { get; set; }
        public int? CarsLastYearJuridicalCount { get; set; }
        public int? PhysicalCount { get; set; }
        public int? JuridicalCount { get; set; }
        public int? LastYearPhysicalCount { get; set; }
        public int? LastYearJuridicalCount { get; set; }
        /// <summary>
        /// Trailers and other machines are counted apart, both for registered and for deregistered
        /// cars.
        /// </summary>
        public int? CarNotTrailerCount { get; set; }
        public int? CarTrailerCount { get; set; }
        public int? LastYearCarNotTrailerCount { get; set; }
        public int? LastYearCarTrailerCount { get; set; }
        public int? CarNotTrailerDeregistrationCount { get; set; }
        public int? CarTrailerDeregistrationCount { get; set; }
        public int? LastYearCarNotTrailerDeregistrationCount { get; set; }
        public int? LastYearCarTrailerDeregistrationCount { get; set; }
        public int? AttractionsTotalCount { get; set; }
        public int? LastYearAttractionsTotalCount { get; set; }
        /// <summary>
        /// RegistrationNewCount and RegistrationOldCount are counted beside deregistrations and
        /// write-offs, each with a last-year twin below.
        /// </summary>
        public int? RegistrationNewCount { get; set; }
        public int? RegistrationOldCount { get; set; }
        public int? DeregistrationCount { get; set; }
        public int? WriteOffCount { get; set; }
        public int? LastYearRegistrationNewCount { get; set; }
        public int? LastYearRegistrationOldCount { get; set; }
        public int? LastYearDeregistrationCount { get; set; }
        public int? LastYearWriteOffCount { get; set; }
        public int? CheckupDoneApkCount { get; set; }
        public int? CheckupDoneJuridicalCount { get; set; }
        public int? CheckupDonePhysicalCount { get; set; }
        public int? LastYearCheckupDoneApkCount { get; set; }
        public int? LastYearCheckupDoneJuridicalCount { get; set; }
        public int? LastYearCheckupDonePhysicalCount { get; set; }
        public int? AdministrativeViolationCount { get; set; }
        public int? LastYearAdministrativeViolationCount { get; set; }
        /// <summary>
        /// Money figures use decimal, so fractional amounts stay exact. The two Plan values have no
        /// LastYear pair.
        /// </summary>
        public decimal? PenaltyPlan { get; set; }
        public decimal? GostaxPlan { get; set; }
        public decimal? PenaltySum { get; set; }
        public decimal? GostaxSum { get; set; }
        public decimal? LastYearPenaltySum { get; set; }
        public decimal? LastYearGostaxSum { get; set; }
        public int? ExamineeCount { get; set; }
        public int? LastYearExamineeCount { get; set; }
        public int? CertificateCount { get; set; }
        public int? CertificateChangeCount { get; set; }
        public int? LastYearCertificateCount { get; set; }
        public int? LastYearCertificateChangeCount { get; set; }
        public int? WorkOnLineCount { get; set; }
        public int? LastYearWorkOnLineCount { get; set; }
        /// <summary>
        /// These two counts are kept for the current year only.
        /// </summary>
        public int? CertificateNationalCount { get; set; }
        public int? CertificateChangeInTimeCount { get; set; }
        public decimal? FinesPaidSum { get; set; }
        public decimal? LastYearFinesPaidSum { get; set; }
        public decimal? GostaxReceivedSum { get; set; }
        public decimal? LastYearGostaxReceivedSum { get; set; }
    }
}
