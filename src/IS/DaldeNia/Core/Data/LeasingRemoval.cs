using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>The removal of a leasing from a car: date, reason and the inspectorate that made it.</summary>
    public class LeasingRemoval : DomainObject
    {
        public long Leasing_Id { get; set; }

        public virtual Leasing Leasing { get; set; }

        public DateTime? RemovalDate { get; set; }

        public string RemovalReason { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
