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

        /// <summary>
        /// The payment documents that paid fees of the operation (of a temporary registration, also
        /// of its check-ups, which hold the fees of another inspectorate's car), with their types,
        /// by id.
        /// </summary>
        public List<PaymentDocument> GetOnOperation(long operationId)
        {
            var ids = _context.DbSet<Core.Data.CheckupTempRegistrationCarOperation>().Where(x => x.TempRegistrationOperation_Id == operationId).Select(x => (long?)x.Id).ToList();
            ids.Add(operationId);
            return Set.Include(x => x.PaymentDocumentType)
                .Where(x => x.Payment.Any(p => ids.Contains(p.PaidAction.Operation_Id)))
                .OrderBy(x => x.Id).ToList();
        }
    }
}
