/*
 * Data access for CarConstraintType entities through AbstractDAO over the supplied UnitOfWorkBase,
 * with nothing added.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarConstraintTypeDAO : AbstractDAO<CarConstraintType>
    {
        public CarConstraintTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
