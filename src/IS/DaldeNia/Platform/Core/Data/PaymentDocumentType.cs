namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>Type of a payment document (receipt, payment order, ...).</summary>
    public class PaymentDocumentType : DomainObject
    {
        public string ShortName { get; set; }
    }
}
