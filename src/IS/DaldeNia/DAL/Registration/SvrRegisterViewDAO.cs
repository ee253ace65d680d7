using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The register of issued registration certificates (SVR): the rows of an inspectorate for a period.</summary>
    public class SvrRegisterViewDAO : RegisterViewDAO<SvrRegisterView>
    {
        public SvrRegisterViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
