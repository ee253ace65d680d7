using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the transport tax report: one row per registration of a machine (Id = CarOperation.Id)
    /// with its owner, the taxed period and the tax.
    /// </summary>
    public class ReportTransportTaxView : DomainObject
    {
        public string OwnerName { get; set; }
        public string NameAndMark { get; set; }
        public string WorkNumber { get; set; }
        public string EngineNumber { get; set; }
        public DateTime RegistrationDate { get; set; }
        public DateTime? DeregistrationDate { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public decimal? TaxRate { get; set; }
        public decimal? EnginePower { get; set; }
        public int? Months { get; set; }
        public decimal? TaxSum { get; set; }
    }
}
