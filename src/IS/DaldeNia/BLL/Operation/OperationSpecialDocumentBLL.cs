using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Operation
{
    /// <summary>The blanks (special documents) of the operations.</summary>
    public class OperationSpecialDocumentBLL
    {
        private readonly UnitOfWorkBase _context;

        /// <summary>Works on the unit of work given; the user's rights are not needed to read the blanks.</summary>
        public OperationSpecialDocumentBLL(IEnumerable<UserRight> userRights, UnitOfWorkBase context)
        {
            _context = context;
        }

        /// <summary>
        /// The kind of plate form (Subtype.SubtypeType) of the operation's plate, else of the parent
        /// operation's: that of the plate blank it issued, else the one it records; null if neither has one.
        /// </summary>
        public string GetSubtypeGRZByOperation(long operationId, long? parentId)
        {
            foreach (var id in new[] { operationId, parentId }.Where(x => x != null))
            {
                var subtypeType = _context.DbSet<OperationSpecialDocument>()
                    .Where(x => x.Operation_Id == id && x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Grz && x.SpecialDocument != null)
                    .OrderByDescending(x => x.Id).Select(x => x.SpecialDocument.SpecialDocumentBlock.Subtype.SubtypeType).FirstOrDefault()
                    ?? _context.DbSet<CarOperation>().Where(x => x.Id == id).Select(x => x.SubtypeTypeGRZ).FirstOrDefault();
                if (!string.IsNullOrEmpty(subtypeType))
                    return subtypeType;
            }
            return null;
        }
    }
}
