namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>Group of fees (state duty, services), see PaymentGroupConsts.</summary>
    public class PaymentGroup : DomainObject
    {
        public string Name { get; set; }
    }
}
