namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>Ids of the physical person types (rows of PhysicalPersonType).</summary>
    public static class PhysicalPersonTypeConsts
    {
        public const long PrivatePerson = 1;
        public const long IP = 2;
    }
}
