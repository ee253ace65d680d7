namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>Numbers of the region options read by name (rows of RegionOption).</summary>
    public static class RegionOptionConsts
    {
        public const long REGOPTS_ALLOW_ENG_SYMBOL_IN_GRZ_NOTE = 290;

        public const long REGOPTS_REGDOC_ALLOW_USEREMPTYPSMISSUEDATE = 291;

        public const long REGOPTS_REGDOCUMENT_CLOSENOCHECKSTOLENPSM = 292;
    }
}
