/*
 * Joins a make to a factory that produces it and holds the certificates issued for that pair. The
 * link is kept both as ids and as navigation objects, which the full constructor sets together.
 * Fullname joins the factory's name and address for display.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>Link of a make to a factory that produces it.</summary>
    public class MarkOriginFactory : DomainObject
    {
        public MarkOriginFactory()
        {
        }

        /// <summary>
        /// Sets the ids and the navigation objects from separate arguments without comparing them,
        /// so callers must pass matching pairs.
        /// </summary>
        public MarkOriginFactory(bool isDefault, long originFactory_Id, long mark_Id, OriginFactory originFactory, Mark mark)
        {
            IsDefault = isDefault;
            OriginFactory_Id = originFactory_Id;
            Mark_Id = mark_Id;
            OriginFactory = originFactory;
            Mark = mark;
        }

        public long Mark_Id { get; set; }

        public virtual Mark Mark { get; set; }

        public long OriginFactory_Id { get; set; }

        public virtual OriginFactory OriginFactory { get; set; }

        public bool IsDefault { get; set; }

        public virtual ICollection<MarkOriginFactoryCertificate> MarkOriginFactoryCertificate { get; set; } = new List<MarkOriginFactoryCertificate>();

        /// <summary>The factory's name and address, shown in the list of factories of a make.</summary>
        [NotMapped]
        public string Fullname
        {
            get
            {
                // Blank parts are dropped before joining, so a factory with no address gives just
                // its name and no trailing comma. With both parts blank the result is an empty
                // string, and with no factory loaded it is null.
                return OriginFactory == null
                    ? null
                    : string.Join(", ", new[] { OriginFactory.Name, OriginFactory.Address }.Where(x => !string.IsNullOrWhiteSpace(x)));
            }
        }
    }
}
