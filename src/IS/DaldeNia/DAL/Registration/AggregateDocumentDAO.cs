/*
 * Data access for AggregateDocument entities through AbstractDAO; it declares no queries of its
 * own.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class AggregateDocumentDAO : AbstractDAO<AggregateDocument>
    {
        public AggregateDocumentDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
