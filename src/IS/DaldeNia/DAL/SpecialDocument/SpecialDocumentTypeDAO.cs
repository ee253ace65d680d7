/*
 * Data access for SpecialDocumentType entities through AbstractDAO over the supplied
 * UnitOfWorkBase, with nothing added.
 */
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.SpecialDocument
{
    public class SpecialDocumentTypeDAO : AbstractDAO<SpecialDocumentType>
    {
        public SpecialDocumentTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
