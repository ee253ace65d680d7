using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class TransitIssuanceViewDAO
    {
        /// <summary>The transit plates issued to the owner of the number, the latest first.</summary>
        public List<TransitIssuanceView> GetByPersonNumber(long personNumber)
        {
            var ids = _context.DbSet<TransitIssuance>().Where(x => x.Person.Number == personNumber).Select(x => x.Id);
            return Set.AsNoTracking().Where(x => ids.Contains(x.Id)).OrderByDescending(x => x.OperationDate).ThenByDescending(x => x.Id).ToList();
        }
    }
}
