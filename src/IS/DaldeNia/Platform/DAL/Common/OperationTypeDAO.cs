/*
 * Data access for OperationType entities through AbstractDAO, adding no members.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    public class OperationTypeDAO : AbstractDAO<OperationType>
    {
        public OperationTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
