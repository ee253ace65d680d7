/*
 * Data access for SubmittedDocument entities through AbstractDAO, adding no members.
 */
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    public class SubmittedDocumentDAO : AbstractDAO<SubmittedDocument>
    {
        public SubmittedDocumentDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
