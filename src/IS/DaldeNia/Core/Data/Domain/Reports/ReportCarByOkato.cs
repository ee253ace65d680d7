using System;

namespace IS.DaldeNia.Core.Data.Domain.Reports
{
    /// <summary>
    /// Row of the lists of registered cars by municipality (OKTMO), filled by the report query in
    /// memory (not stored): a registered car with its owner and documents.
    /// </summary>
    public class ReportCarByOkato
    {
        public string PersonName { get; set; }
        public string Address { get; set; }
        public DateTime? RegistrationDate { get; set; }
        public string CarName { get; set; }
        public int? IssueYear { get; set; }
        public string FactoryNumber { get; set; }
        public string EngineNumber { get; set; }
        public string Svr { get; set; }
        public string Psm { get; set; }
        public string Grz { get; set; }
    }
}
