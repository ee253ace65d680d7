using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Registration
{
    /// <summary>The engine types of the reference book.</summary>
    public class EngineTypeBLL
    {
        private readonly UnitOfWorkBase _context;

        /// <summary>Works on the unit of work given; the user's rights are not needed to read the reference book.</summary>
        public EngineTypeBLL(IEnumerable<UserRight> userRights, UnitOfWorkBase context)
        {
            _context = context;
        }

        /// <summary>The engine types, by name.</summary>
        public List<EngineType> GetEngineTypes()
        {
            return _context.DbSet<EngineType>().OrderBy(x => x.Name).ToList();
        }
    }
}
