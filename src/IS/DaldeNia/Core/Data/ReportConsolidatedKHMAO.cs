namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the work report of the Khanty-Mansi form, filled by the report query in memory (not
    /// stored): one office's figures for the period, of physical (Ph) and juridical (Jr) owners.
    /// Protocols are the office's administrative violations. Figures the stored data has no source
    /// for (admission tickets, prescriptions, fines, taxi licences, attractions, PSM to trade, AT)
    /// stay null.
    /// </summary>
    public class ReportConsolidatedKHMAO
    {
        public string InspectorateName { get; set; }
        public int? RegistrationCountPh { get; set; }
        public int? RegistrationCountJr { get; set; }
        public int? DeregistrationCountPh { get; set; }
        public int? DeregistrationCountJr { get; set; }
        public int? DeregistrationWithTransitCountPh { get; set; }
        public int? DeregistrationWithTransitCountJr { get; set; }
        public int? CheckupCountPh { get; set; }
        public int? CheckupCountJr { get; set; }
        public int? AdmissionTicketCountPh { get; set; }
        public int? AdmissionTicketCountJr { get; set; }
        public int? TempRegistrationCountPh { get; set; }
        public int? TempRegistrationCountJr { get; set; }
        /// <summary>Registration certificates (СВР) issued.</summary>
        public int? CertificateTotalCount { get; set; }
        public int? ProtocolCount { get; set; }
        public int? PrescriptionCount { get; set; }
        public decimal? FineSum { get; set; }
        /// <summary>Changes of the registration data (PSM data).</summary>
        public int? PsmDataChangeCount { get; set; }
        /// <summary>Blanks issued for numbered aggregates.</summary>
        public int? AggregateCertificateCountPh { get; set; }
        public int? AggregateCertificateCountJr { get; set; }
        public int? PsmToTradeOrgCount { get; set; }
        public int? AttractionRegistrationCount { get; set; }
        public int? AttractionDeregistrationCount { get; set; }
        public int? CheckupATCount { get; set; }
        public int? AdmissionTicketATCount { get; set; }
        public int? AttractionChangeCount { get; set; }
        public int? ProtocolATCount { get; set; }
        public int? PrescriptionATCount { get; set; }
        public decimal? FineATSum { get; set; }
        public int? TaxiLicenseCount { get; set; }
        public int? TaxiLicenseReturnedCount { get; set; }
        public int? ProtocolTaxiCount { get; set; }
        public int? PrescriptionTaxiCount { get; set; }
        public decimal? FineTaxiSum { get; set; }
    }
}
