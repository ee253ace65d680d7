using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>A fee charged for an operation, and the payments that settle it.</summary>
    public class PaidAction : DomainObject
    {
        public PaidAction()
        {
        }

        /// <summary>A fee of the given type, price and budget code for the operation of that id.</summary>
        public PaidAction(decimal price, long paidActionTypeId, string kbk, long operationId)
        {
            Price = price;
            PaidActionType_Id = paidActionTypeId;
            KBK = kbk;
            Operation_Id = operationId;
        }

        /// <summary>As the four-argument form, with the operation and the fee type objects.</summary>
        public PaidAction(decimal price, long paidActionTypeId, string kbk, long operationId, Operation operation, PaidActionType paidActionType)
            : this(price, paidActionTypeId, kbk, operationId)
        {
            Operation = operation;
            PaidActionType = paidActionType;
        }

        public decimal? Price { get; set; }

        public string KBK { get; set; }

        public long? PaidActionType_Id { get; set; }

        public virtual PaidActionType PaidActionType { get; set; }

        public long? Operation_Id { get; set; }

        public virtual Operation Operation { get; set; }

        public virtual ICollection<Payment> Payment { get; set; } = new List<Payment>();

        /// <summary>The fee type (same object as PaidActionType).</summary>
        [NotMapped]
        public PaidActionType InternalPaidActionType
        {
            get { return PaidActionType; }
        }
    }
}
