using IS.DaldeNia.Core.Data.Consts;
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

        /// <summary>The active fees taken for the action, of both payment groups (duty and services).</summary>
        public List<PaidActionType> GetAllByActionTypeId(long actionTypeId)
        {
            return Get(actionTypeId);
        }

        /// <summary>The category (e.g. "B") whose check-up fee is among the fees, null when none is.</summary>
        public string GetCategoryByPaidActionType(List<PaidAction> paidActions)
        {
            var typeIds = paidActions.Where(x => x.PaidActionType_Id != null).Select(x => x.PaidActionType_Id.Value).ToList();
            var actionTypeIds = Set.Where(x => typeIds.Contains(x.Id) && x.ActionType_Id != null).Select(x => x.ActionType_Id.Value).ToList();
            return actionTypeIds.Select(PlatformActionTypeConsts.GetCategoryByCheckup).FirstOrDefault(x => x != null);
        }
    }
}
