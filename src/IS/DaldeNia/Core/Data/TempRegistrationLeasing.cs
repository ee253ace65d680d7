using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>The leasing contract of a temporarily registered car.</summary>
    public class TempRegistrationLeasing : DomainObject
    {
        public string ContractNumber { get; set; }

        public DateTime? ContractDate { get; set; }

        public DateTime? EndDate { get; set; }
    }
}
