using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class MortgageOperationDAO : AbstractDAO<MortgageOperation>
    {
        public MortgageOperationDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The pledges that hold the car, as stored now (removed and cancelled by other windows too).</summary>
        public List<MortgageOperation> Get(long carId)
        {
            return Set.AsNoTracking().Where(x => x.MortgagedCar.Any(c => c.CarOperation.Car_Id == carId)).OrderBy(x => x.Id).ToList();
        }

        /// <summary>
        /// Deletes the pledge with its pledged cars and its removals, and with what any operation
        /// takes with it (fees, payments, blank links: the blanks back in stock), and commits.
        /// </summary>
        public new void DeleteAndCommit(long id)
        {
            var cars = _context.DbSet<MortgagedCar>();
            cars.RemoveRange(cars.Where(x => x.MortgageOperation_Id == id).ToList());
            var removals = _context.DbSet<MortgageRemoval>();
            removals.RemoveRange(removals.Where(x => x.MortgageOperation_Id == id).ToList());
            new CarOperationDAO(_context).DeleteOperationAndCommit(id);
        }

        /// <summary>The latest removal of the pledge, null when it is in force.</summary>
        public static MortgageRemoval GetCurrentRemoval(MortgageOperation operation)
        {
            return operation.MortgageRemoval.OrderBy(x => x.Id).LastOrDefault();
        }
    }
}
