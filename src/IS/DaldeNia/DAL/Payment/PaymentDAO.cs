/*
 * Data access for Core.Data.Payment. The name is qualified because Payment alone names this
 * namespace here.
 */
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Payment
{
    public class PaymentDAO : AbstractDAO<Core.Data.Payment>
    {
        public PaymentDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
