using System.Linq;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    public class ActionTypeDAO : AbstractDAO<ActionType>
    {
        public ActionTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The action of reissuing a number plate (PlatformActionTypeConsts.ReissueGrz), null if it is not in the database.</summary>
        public static long? GetActionTypeReissueGRZ()
        {
            using (var context = new UnitOfWork(false))
                return context.DbSet<ActionType>().Where(x => x.Id == PlatformActionTypeConsts.ReissueGrz).Select(x => (long?)x.Id).FirstOrDefault();
        }
    }
}
