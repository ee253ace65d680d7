using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The register of car operations: the rows of an inspectorate for a period.</summary>
    public class CarOperationViewDAO : RegisterViewDAO<CarOperationView>
    {
        public CarOperationViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
