/*
 * Data access for StealingSpecialDocument entities through AbstractDAO over the supplied
 * UnitOfWorkBase, with nothing added.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Stealing
{
    public class StealingSpecialDocumentDAO : AbstractDAO<StealingSpecialDocument>
    {
        public StealingSpecialDocumentDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
