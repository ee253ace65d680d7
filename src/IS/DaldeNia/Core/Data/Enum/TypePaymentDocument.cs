namespace IS.DaldeNia.Core.Data.Enum
{
    /// <summary>Kind of payment document the payment document form is opened for.</summary>
    public enum TypePaymentDocument
    {
        Payment,
        PaymentOrder,
    }
}
