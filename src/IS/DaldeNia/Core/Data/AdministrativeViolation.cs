using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An administrative violation recorded against a person: a juridical person, a physical
    /// person or an official (ViolationAgent): the protocol's number and date and what was done.
    /// </summary>
    public class AdministrativeViolation : DomainObject
    {
        public long? Person_Id { get; set; }

        public virtual Person Person { get; set; }

        /// <summary>Who committed it: 1 a physical person, 2 a juridical person, 3 an official.</summary>
        public long? ViolationAgent { get; set; }

        /// <summary>The number of the protocol.</summary>
        public string Number { get; set; }

        public DateTime? ProtocolDate { get; set; }

        public string Description { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
