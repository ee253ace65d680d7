namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Ids of payment groups (rows of PaymentGroup). The code compares payment groups with 2 and 3
    /// as well; the twin code paths read SpipdTAxPayment where others read 2 and SpipdPayment
    /// where others read 3.
    /// </summary>
    public static class PaymentGroupConsts
    {
        public const long SpipdTAxPayment = 2;

        public const long SpipdPayment = 3;
    }
}
