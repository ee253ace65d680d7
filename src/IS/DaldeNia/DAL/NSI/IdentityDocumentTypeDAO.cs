using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class IdentityDocumentTypeDAO : AbstractDAO<IdentityDocumentType>
    {
        public IdentityDocumentTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The document type of the given federal classifier code, null if none has it.</summary>
        public IdentityDocumentType GetByCode(int code)
        {
            return Set.FirstOrDefault(x => x.Code == code);
        }
    }
}
