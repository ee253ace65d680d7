namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A discount chosen for an operation: the percents of the state duty (GP) and of the
    /// service fees (SB) to charge; null means the full price.
    /// </summary>
    public class PercentDiscount
    {
        public int? PercentDiscountGP { get; set; }

        public int? PercentDiscountSB { get; set; }
    }
}
