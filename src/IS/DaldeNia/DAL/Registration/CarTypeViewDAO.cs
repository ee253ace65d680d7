/*
 * Data access for CarTypeView rows through AbstractDAO, with no queries of its own.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarTypeViewDAO : AbstractDAO<CarTypeView>
    {
        public CarTypeViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
