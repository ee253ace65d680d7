using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class AggregateDocumentTypeDAO : AbstractDAO<AggregateDocumentType>
    {
        public AggregateDocumentTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
