using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Payment
{
    public class PaymentDocumentDAO : AbstractDAO<PaymentDocument>
    {
        public PaymentDocumentDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The payment documents that paid fees of the operation, with their types, by id.</summary>
        public List<PaymentDocument> GetOnOperation(long operationId)
        {
            return Set.Include(x => x.PaymentDocumentType)
                .Where(x => x.Payment.Any(p => p.PaidAction.Operation_Id == operationId))
                .OrderBy(x => x.Id).ToList();
        }
    }
}
