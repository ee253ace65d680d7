using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The register of deregistrations: the rows of an inspectorate for a period.</summary>
    public class CarDeregistrationOperationViewDAO : RegisterViewDAO<CarDeregistrationOperationView>
    {
        public CarDeregistrationOperationViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
