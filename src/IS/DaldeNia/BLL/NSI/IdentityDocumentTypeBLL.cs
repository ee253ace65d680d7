using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.NSI
{
    /// <summary>The kinds of identity documents (passport, ...).</summary>
    public class IdentityDocumentTypeBLL
    {
        private readonly UnitOfWorkBase _context;

        /// <summary>Works on the unit of work given; the user's rights are not needed to read the kinds.</summary>
        public IdentityDocumentTypeBLL(IEnumerable<UserRight> userRights, UnitOfWorkBase context)
        {
            _context = context;
        }

        /// <summary>All the kinds, by id.</summary>
        public List<IdentityDocumentType> GetAll()
        {
            return _context.DbSet<IdentityDocumentType>().OrderBy(x => x.Id).ToList();
        }
    }
}
