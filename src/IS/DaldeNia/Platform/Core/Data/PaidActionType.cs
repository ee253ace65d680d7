namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>A fee of an action: its price, budget classification code and payment group.</summary>
    public class PaidActionType : DomainObject
    {
        public string Name { get; set; }

        public decimal? Price { get; set; }

        /// <summary>Budget classification code the fee is paid to.</summary>
        public string KBK { get; set; }

        public bool IsActive { get; set; }

        public long? ActionType_Id { get; set; }

        public virtual ActionType ActionType { get; set; }

        public long? PaymentGroup_Id { get; set; }

        public virtual PaymentGroup PaymentGroup { get; set; }
    }
}
