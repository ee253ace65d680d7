using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An administrative violation recorded against a person: a juridical person, a physical
    /// person or an official (ViolationAgent), with its date, article and note.
    /// </summary>
    public class AdministrativeViolation : DomainObject
    {
        public long? Person_Id { get; set; }

        public virtual Person Person { get; set; }

        /// <summary>Who committed it: 1 a physical person, 2 a juridical person, 3 an official.</summary>
        public long? ViolationAgent { get; set; }

        public DateTime? ViolationDate { get; set; }

        /// <summary>The article of the code of administrative offences.</summary>
        public string Article { get; set; }

        public string Note { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
