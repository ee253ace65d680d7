namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>Numbers of the region options read by name (rows of RegionOption).</summary>
    public static class RegionOptionCode
    {
        public const long UseTwoPartConstraint = 227;
    }
}
