/*
 * A country with three forms of its name, stored as a DomainObject entity with no behaviour of its
 * own.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A country.</summary>
    public class Country : DomainObject
    {
        public string Name { get; set; }

        public string ShortName { get; set; }

        public string FullName { get; set; }
    }
}
