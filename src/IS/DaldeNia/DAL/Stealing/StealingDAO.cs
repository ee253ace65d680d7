using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Stealing
{
    public class StealingDAO : AbstractDAO<Core.Data.Stealing>
    {
        public StealingDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
