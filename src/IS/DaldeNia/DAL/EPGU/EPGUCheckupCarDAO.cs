/*
 * Binds AbstractDAO to EPGUCheckupCar and a given unit of work; adds nothing else.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.EPGU
{
    public class EPGUCheckupCarDAO : AbstractDAO<EPGUCheckupCar>
    {
        public EPGUCheckupCarDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
