using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Common
{
    public class RegionOptionDAO : AbstractDAO<RegionOption>
    {
        public RegionOptionDAO(UnitOfWorkBase context)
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
