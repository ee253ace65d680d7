using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>The region options (settings of the region kept in the database, by number).</summary>
    public class PlatformRegionOptionDAO : AbstractDAO<RegionOption>
    {
        public PlatformRegionOptionDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The region option of the given number, null when it is not set.</summary>
        public RegionOption Get(long id)
        {
            return GetById(id);
        }
    }
}
