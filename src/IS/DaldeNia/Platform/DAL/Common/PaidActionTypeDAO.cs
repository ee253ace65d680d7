using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    public class PaidActionTypeDAO : AbstractDAO<PaidActionType>
    {
        public PaidActionTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The active fees taken for the action (ActionType, PlatformActionTypeConsts).</summary>
        public List<PaidActionType> Get(long actionTypeId)
        {
            return Set.Where(x => x.ActionType_Id == actionTypeId && x.IsActive).OrderBy(x => x.Id).ToList();
        }

        /// <summary>The active fees charged for operations of the operation type.</summary>
        public List<PaidActionType> GetByOperationTypeId(long operationTypeId)
        {
            var ids = _context.DbSet<OperationTypePaidActionType>().Where(x => x.OperationType_Id == operationTypeId).Select(x => x.PaidActionType_Id);
            return Set.Where(x => ids.Contains(x.Id) && x.IsActive).OrderBy(x => x.Id).ToList();
        }
    }
}
