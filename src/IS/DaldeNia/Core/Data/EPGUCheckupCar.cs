/*
 * Describes one car of a check-up request as the applicant typed it: identifying numbers, colour,
 * machine passport, registration certificate and insurance policy. Every field is text or a
 * nullable date, so partial input still stores. The class holds no navigation to Car or to a
 * statement; it only keeps values.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A car named in a check-up statement from the public services portal (EPGU), as the applicant
    /// entered it.
    /// </summary>
    public class EPGUCheckupCar : DomainObject
    {
        public string CarName { get; set; }

        public string Mark { get; set; }

        public string Grz { get; set; }

        public string VIN { get; set; }

        /// <summary>
        /// IssueYear is text, as in the registration statement, so it keeps whatever was entered.
        /// </summary>
        public string IssueYear { get; set; }

        public string WorkNumber { get; set; }

        public string EngineNumber { get; set; }

        public string TransmissionNumber { get; set; }

        public string MainAxleNumber { get; set; }

        public string OtherAxleNumbers { get; set; }

        public string Color { get; set; }

        public string PsmSerie { get; set; }

        public string PsmNumber { get; set; }

        public string PsmIssued { get; set; }

        public DateTime? PsmIssueDate { get; set; }

        public string SvrSerie { get; set; }

        public string SvrNumber { get; set; }

        public string SvrIssued { get; set; }

        public DateTime? SvrIssueDate { get; set; }

        public string OsagoSerie { get; set; }

        public string OsagoNumber { get; set; }

        public DateTime? OsagoStartDate { get; set; }

        public DateTime? OsagoEndDate { get; set; }

        public string OsagoInsuranceCompany { get; set; }
    }
}
