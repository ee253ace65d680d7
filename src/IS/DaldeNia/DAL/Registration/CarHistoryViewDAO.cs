using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarHistoryViewDAO : AbstractDAO<CarHistoryView>
    {
        public CarHistoryViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The history of the cars that bore the work number in any of their operations (spaces and
        /// case left aside), of the issue year where one is given: their registrations, changes and
        /// deregistrations in the order they were made; none for an empty number.
        /// </summary>
        public List<CarHistoryView> Get(string workNumber, int? issueYear)
        {
            if (string.IsNullOrWhiteSpace(workNumber))
                return new List<CarHistoryView>();
            var number = workNumber.Replace(" ", string.Empty).ToUpper();
            var carIds = _context.DbSet<CarOperation>()
                .Where(x => x.WorkNumber.Replace(" ", string.Empty).ToUpper() == number
                    && (issueYear == null || x.Car.IssueYear == issueYear))
                .Select(x => x.Car_Id).Distinct().ToList();
            return Set.AsNoTracking().Where(x => carIds.Contains(x.Car_Id))
                .OrderBy(x => x.OperationDate).ThenBy(x => x.Id).ToList();
        }
    }
}
