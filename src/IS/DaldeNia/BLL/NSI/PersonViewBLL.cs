using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.NSI
{
    /// <summary>The persons (owners) as the lists and prints show them.</summary>
    public class PersonViewBLL
    {
        private readonly UnitOfWorkBase _context;

        /// <summary>Works on the unit of work given; the user's rights are not needed to read persons.</summary>
        public PersonViewBLL(IEnumerable<UserRight> userRights, UnitOfWorkBase context)
        {
            _context = context;
        }

        /// <summary>The person of the id, null when there is none.</summary>
        public PersonView GetById(long id)
        {
            return _context.DbSet<PersonView>().Find(id);
        }
    }
}
