/*
 * Lists the paid actions of one operation together with their payments.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    public class PaidActionDAO : AbstractDAO<PaidAction>
    {
        public PaidActionDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The fees charged for the operation, with their payments.</summary>
        public List<PaidAction> Get(long operationId)
        {
            // Include loads Payment in the same query. Rows come ordered by Id, and the list is
            // empty when the operation has none.
            return Set.Include(x => x.Payment).Where(x => x.Operation_Id == operationId).OrderBy(x => x.Id).ToList();
        }
    }
}
