using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The register of issued passports of self-propelled machines (PSM): the rows of an inspectorate for a period.</summary>
    public class PsmRegisterViewDAO : RegisterViewDAO<PsmRegisterView>
    {
        public PsmRegisterViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
