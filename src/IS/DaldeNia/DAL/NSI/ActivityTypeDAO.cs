/*
 * Binds AbstractDAO to ActivityType and a given unit of work; adds nothing else.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class ActivityTypeDAO : AbstractDAO<ActivityType>
    {
        public ActivityTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
