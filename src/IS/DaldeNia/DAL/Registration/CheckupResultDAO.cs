/*
 * Data access for CheckupResult entities through AbstractDAO, with no members of its own.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CheckupResultDAO : AbstractDAO<CheckupResult>
    {
        public CheckupResultDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
