using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The register of issued documents for numbered aggregates: the rows of an inspectorate for a period.</summary>
    public class AggregateDocumentRegisterViewDAO : RegisterViewDAO<AggregateDocumentRegisterView>
    {
        public AggregateDocumentRegisterViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
