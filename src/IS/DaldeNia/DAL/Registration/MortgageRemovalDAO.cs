/*
 * Data access for MortgageRemoval entities through AbstractDAO, adding no members.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class MortgageRemovalDAO : AbstractDAO<MortgageRemoval>
    {
        public MortgageRemovalDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
