namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Ids of operation types: rows of OperationType. The code also compares operation types
    /// with plain numbers (5, 8, 14, 25, 33, 34, 97, 98), which are rows of the same table.
    /// </summary>
    public static class PlatformOperationTypeConsts
    {
        public const long CheckupOperation = 1;

        public const long CheckupDuplicateOperation = 2;

        public const long CarRegistrationOperation = 8;

        public const long CarDuplicateOperation = 9;

        public const long CarDeregistrationWriteoffOperation = 15;

        public const long CarAggregateWithoutPsmOperation = 26;

        public const long MortgageOperation = 32;

        public const long TempRegistrationOperation = 40;

        public const long IssueTransit = 50;
    }
}
