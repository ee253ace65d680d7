using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The register of shown documents for numbered aggregates: the rows of an inspectorate for a period.</summary>
    public class ShownAggregateDocumentRegisterViewDAO : RegisterViewDAO<ShownAggregateDocumentRegisterView>
    {
        public ShownAggregateDocumentRegisterViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
