using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Stealing
{
    public class CarConstraintRegisterDAO : AbstractDAO<CarConstraintRegister>
    {
        public CarConstraintRegisterDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
