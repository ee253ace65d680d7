/*
 * A machine factory with its name, address, optional inspectorate and the certificates issued to
 * it. The certificate list starts empty, so items can be added at once.
 */
using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A manufacturer of machines.</summary>
    public class OriginFactory : DomainObject
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }

        public virtual ICollection<Certificate> Certificate { get; set; } = new List<Certificate>();
    }
}
