using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>The part of a payment document spent on a fee (paid action).</summary>
    public class Payment : DomainObject
    {
        public decimal? Price { get; set; }

        public long? PaidAction_Id { get; set; }

        public virtual PaidAction PaidAction { get; set; }

        public long? PaymentDocument_Id { get; set; }

        public virtual PaymentDocument PaymentDocument { get; set; }
    }
}
