using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An ownership document listed in a car registration statement from the public services portal
    /// (EPGU).
    /// </summary>
    public class EPGUOwnershipDocument : DomainObject
    {
        public string OwnershipDocumentType { get; set; }

        public string Number { get; set; }

        public string Issued { get; set; }

        public DateTime? IssueDate { get; set; }

        public long? EPGUCarRegistrationStatement_Id { get; set; }

        public virtual EPGUCarRegistrationStatement EPGUCarRegistrationStatement { get; set; }
    }
}
