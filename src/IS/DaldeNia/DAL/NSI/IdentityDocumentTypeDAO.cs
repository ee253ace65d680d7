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

        /// <summary>The name of the document type of the given federal classifier code, an empty string if none has it.</summary>
        public string GetIdentityDocumentTypeNameByCode(int code)
        {
            var type = GetByCode(code);
            return type == null ? string.Empty : type.Name;
        }
    }
}
