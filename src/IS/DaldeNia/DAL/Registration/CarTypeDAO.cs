/*
 * Data access for CarType entities through AbstractDAO, adding no members.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarTypeDAO : AbstractDAO<CarType>
    {
        public CarTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
