using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Registration
{
    /// <summary>The registered cars as the car list shows them (CarView).</summary>
    public class CarViewBLL
    {
        private readonly UnitOfWorkBase _context;

        /// <summary>Works on the unit of work given; the user's rights are not needed to read the cars.</summary>
        public CarViewBLL(IEnumerable<UserRight> userRights, UnitOfWorkBase context)
        {
            _context = context;
        }

        /// <summary>
        /// The car of the given id (its registration), null when there is none. It is not tracked:
        /// the printed forms write the edited data into it, and a view is not saved.
        /// </summary>
        public CarView GetById(long id)
        {
            return _context.DbSet<CarView>().AsNoTracking().FirstOrDefault(x => x.Id == id);
        }
    }
}
