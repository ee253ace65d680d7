using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class MarkOriginFactoryCertificateDAO : AbstractDAO<MarkOriginFactoryCertificate>
    {
        public MarkOriginFactoryCertificateDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The certificates of the make's factory, by date; none without a factory.</summary>
        public List<MarkOriginFactoryCertificate> Get(MarkOriginFactory markOriginFactory)
        {
            if (markOriginFactory == null)
                return new List<MarkOriginFactoryCertificate>();
            return Set.Include(x => x.Certificate).Where(x => x.MarkOriginFactory_Id == markOriginFactory.Id)
                .OrderBy(x => x.Certificate.IssueDate).ThenBy(x => x.Id).ToList();
        }

        /// <summary>The link of the certificate to the make's factory, null if there is none.</summary>
        public MarkOriginFactoryCertificate GetOnMarkOriginFactoryAndCertificate(long markOriginFactoryId, long certificateId)
        {
            return Set.FirstOrDefault(x => x.MarkOriginFactory_Id == markOriginFactoryId && x.Certificate_Id == certificateId);
        }
    }
}
