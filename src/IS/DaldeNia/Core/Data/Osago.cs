using System;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An OSAGO (compulsory third-party insurance) policy of a car: series and number, or a
    /// non-standard number, the insurer and the period.
    /// </summary>
    public class Osago : DomainObject
    {
        public long? Car_Id { get; set; }

        public virtual Car Car { get; set; }

        public string Serie { get; set; }

        /// <summary>Policy number, ten digits padded with zeros.</summary>
        public string Number { get; set; }

        /// <summary>Number of a policy without the standard series/number form.</summary>
        public string NotStandardNumber { get; set; }

        /// <summary>"Serie Number" of a standard policy, the number of a non-standard one (as the prints give it).</summary>
        [NotMapped]
        public string SerieNumber
        {
            get { return Serie == null ? NotStandardNumber : (Serie + " " + Number).Trim(); }
        }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public long? InsuranceCompany_Id { get; set; }

        public virtual InsuranceCompany InsuranceCompany { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
