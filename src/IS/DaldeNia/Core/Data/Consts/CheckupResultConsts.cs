/*
 * Compile-time ids 1 to 14, with Passed and NotPassed first and the more specific outcomes after
 * them. Being const, the values are copied into code that uses them, so they must stay equal to
 * the reference rows' ids.
 */
namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>Ids of the check-up results (rows of CheckupResult in the reference data).</summary>
    public static class CheckupResultConsts
    {
        public const long Passed = 1;
        public const long NotPassed = 2;
        public const long Unprepared = 3;
        public const long Delay = 4;
        public const long Dismantled = 5;
        public const long NoGostax = 6;
        public const long NoDocuments = 7;
        public const long BadInfo = 8;
        public const long FailureOfTheSteering = 9;
        public const long EngineTrouble = 10;
        public const long TroubleWithLightingDevice = 11;
        public const long TroubleWithWeelssOrTrack = 12;
        public const long NotOffered = 13;
        public const long OtherTrouble = 14;
    }
}
