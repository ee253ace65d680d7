using System.Linq;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class TempRegistrationOperationDAO
    {
        /// <summary>
        /// Deletes the checkup of another inspectorate's car: the temporary registration made for it
        /// with its checkups, each with its fees, payments and blank links (the coupon back in stock).
        /// </summary>
        public void DeleteAndCommitForOtherInsp(long id)
        {
            var operations = new CarOperationDAO(_context);
            foreach (var checkup in _context.DbSet<CheckupTempRegistrationCarOperation>().Where(x => x.TempRegistrationOperation_Id == id).Select(x => x.Id).ToList())
                operations.DeleteOperation(checkup);
            operations.DeleteOperation(id);
            _context.SaveChanges();
        }
    }
}
