/*
 * Data access for SubmittedDocumentType entities, relying entirely on the inherited AbstractDAO
 * members.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    public class SubmittedDocumentTypeDAO : AbstractDAO<SubmittedDocumentType>
    {
        public SubmittedDocumentTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
