/*
 * Data access for AdministrativeViolation entities through AbstractDAO, with no queries beyond
 * those it inherits.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class AdministrativeViolationDAO : AbstractDAO<AdministrativeViolation>
    {
        public AdministrativeViolationDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
