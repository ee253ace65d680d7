/*
 * Data access for OwnershipDocumentType entities through AbstractDAO over the supplied
 * UnitOfWorkBase, with nothing added.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class OwnershipDocumentTypeDAO : AbstractDAO<OwnershipDocumentType>
    {
        public OwnershipDocumentTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
