namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>Ids of the system deregistration reasons (rows of DeregistrationReason).</summary>
    public static class DeregistrationReasonConsts
    {
        public const long Sale = 1;

        public const long WriteOff = 2;

        public const long Stealing = 3;

        public const long Other = 4;
    }
}
