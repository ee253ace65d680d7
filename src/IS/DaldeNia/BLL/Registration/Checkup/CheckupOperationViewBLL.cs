using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Registration.Checkup
{
    /// <summary>The check-ups as the lists and prints show them.</summary>
    public class CheckupOperationViewBLL
    {
        private readonly UnitOfWorkBase _context;

        /// <summary>Works on the unit of work given; the user's rights are not needed to read check-ups.</summary>
        public CheckupOperationViewBLL(IEnumerable<UserRight> userRights, UnitOfWorkBase context)
        {
            _context = context;
        }

        /// <summary>The check-up of the id, null when there is none.</summary>
        public CheckupOperationView GetById(long id)
        {
            return _context.DbSet<CheckupOperationView>().Find(id);
        }

        /// <summary>The last check-ups (CarView.CheckupId) of the cars that have one, for a printout.</summary>
        public List<CheckupOperationView> GetListOperationViewForPrint(List<CarView> cars)
        {
            var ids = cars.Where(x => x.CheckupId.HasValue).Select(x => x.CheckupId.Value).Distinct().ToList();
            return _context.DbSet<CheckupOperationView>().Where(x => ids.Contains(x.Id)).ToList();
        }
    }
}
