/*
 * Gives PaymentGroup entities the AbstractDAO access over a UnitOfWorkBase, with no members of its
 * own.
 */
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Payment
{
    public class PaymentGroupDAO : AbstractDAO<PaymentGroup>
    {
        public PaymentGroupDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
