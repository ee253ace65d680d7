using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CheckupOperationViewDAO : AbstractDAO<CheckupOperationView>
    {
        public CheckupOperationViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
