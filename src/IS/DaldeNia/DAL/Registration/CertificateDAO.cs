/*
 * Data access for Certificate entities, relying entirely on the inherited AbstractDAO members.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CertificateDAO : AbstractDAO<Certificate>
    {
        public CertificateDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
