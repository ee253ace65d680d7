using System.Linq;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class TempRegistrationOperationDAO
    {
        /// <summary>
        /// Deletes the checkup of another inspectorate's car: the temporary registration made for it
        /// with its checkups.
        /// </summary>
        public void DeleteAndCommitForOtherInsp(long id)
        {
            var checkups = _context.DbSet<CheckupTempRegistrationCarOperation>().Where(x => x.TempRegistrationOperation_Id == id).ToList();
            _context.DbSet<CheckupTempRegistrationCarOperation>().RemoveRange(checkups);
            Set.Remove(GetById(id));
            _context.SaveChanges();
        }
    }
}
