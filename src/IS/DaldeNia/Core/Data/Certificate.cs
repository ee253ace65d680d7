using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A certificate (of conformity) of an origin factory, chosen for a car through its make and
    /// factory.
    /// </summary>
    public class Certificate : DomainObject
    {
        public string Number { get; set; }

        public DateTime? IssueDate { get; set; }

        public string Issued { get; set; }

        public long? OriginFactory_Id { get; set; }

        public virtual OriginFactory OriginFactory { get; set; }
    }
}
