/*
 * Lists the Subtype rows that belong to one special document type, either ordered or unordered.
 */
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.SpecialDocument
{
    public class SubtypeDAO : AbstractDAO<Subtype>
    {
        public SubtypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The subtypes of the special document type.</summary>
        public List<Subtype> Get(long specialDocumentTypeId)
        {
            // Ordered by Id, so the list comes back in a stable order.
            return Set.Where(x => x.SpecialDocumentType_Id == specialDocumentTypeId).OrderBy(x => x.Id).ToList();
        }

        /// <summary>The subtypes (forms) of the blank type.</summary>
        public List<Subtype> GetByDocumentTypeId(long specialDocumentTypeId)
        {
            // Same filter with no ordering, so the rows come in whatever order the database
            // returns them.
            return Set.Where(x => x.SpecialDocumentType_Id == specialDocumentTypeId).ToList();
        }
    }
}
