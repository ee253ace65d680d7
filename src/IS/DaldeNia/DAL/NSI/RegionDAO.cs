using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>The regions (subjects of the federation) with their codes.</summary>
    public class RegionDAO : AbstractDAO<Region>
    {
        public RegionDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
