namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>Ids of the top mark groups (rows of MarkGroup).</summary>
    public static class MarkGroupConsts
    {
        public const long Main = 1;

        public const long SelfPropelled = 2;

        public const long Trailer = 3;

        public const long SemiTrailer = 4;

        public const long Tractor = 5;
    }
}
