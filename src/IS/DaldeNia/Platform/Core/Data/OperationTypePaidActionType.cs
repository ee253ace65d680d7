namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>A fee (paid action type) charged for operations of the operation type.</summary>
    public class OperationTypePaidActionType : DomainObject
    {
        public long OperationType_Id { get; set; }

        public virtual OperationType OperationType { get; set; }

        public long PaidActionType_Id { get; set; }

        public virtual PaidActionType PaidActionType { get; set; }
    }
}
