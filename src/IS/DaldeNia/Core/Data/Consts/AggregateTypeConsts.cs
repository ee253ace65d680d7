/*
 * Because these are const, their values are copied into every caller at compile time, so a changed
 * row id in the table also needs every caller rebuilt.
 */
namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>Ids of the AggregateType rows.</summary>
    public static class AggregateTypeConsts
    {
        public const long Work = 1;

        public const long Engine = 2;

        public const long Transmission = 3;

        public const long MainAxle = 4;

        public const long OtherAxles = 5;

        public const long VIN = 6;
    }
}
