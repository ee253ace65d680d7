namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>Ids of the ways data is sent to the tax service (rows of ImnsExportType).</summary>
    public static class ImnsExportTypeConsts
    {
        public const long File = 1;
        public const long FormT = 2;
    }
}
