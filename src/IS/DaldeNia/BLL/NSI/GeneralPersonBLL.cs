using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.NSI
{
    /// <summary>The persons (physical and juridical) as the prints show them.</summary>
    public class GeneralPersonBLL
    {
        private readonly UnitOfWorkBase _context;

        /// <summary>Works on the unit of work given; the user's rights are not needed to read the persons.</summary>
        public GeneralPersonBLL(IEnumerable<UserRight> userRights, UnitOfWorkBase context)
        {
            _context = context;
        }

        /// <summary>The person of the id, null if there is none.</summary>
        public PersonView GetPersonView(long id)
        {
            return _context.DbSet<PersonView>().Find(id);
        }
    }
}
