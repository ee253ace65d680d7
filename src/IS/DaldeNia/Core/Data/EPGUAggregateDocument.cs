using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A document of a unit (engine, axle, ...) listed in a car registration statement from the
    /// public services portal (EPGU).
    /// </summary>
    public class EPGUAggregateDocument : DomainObject
    {
        public string AggregateDocumentType { get; set; }

        public long? AggregateType_Id { get; set; }

        public virtual AggregateType AggregateType { get; set; }

        public string Number { get; set; }

        public string Issued { get; set; }

        public DateTime? IssueDate { get; set; }

        public long? EPGUCarRegistrationStatement_Id { get; set; }

        public virtual EPGUCarRegistrationStatement EPGUCarRegistrationStatement { get; set; }
    }
}
