/*
 * Binds AbstractDAO to CarName and a supplied unit of work; nothing more.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class CarNameDAO : AbstractDAO<CarName>
    {
        public CarNameDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
