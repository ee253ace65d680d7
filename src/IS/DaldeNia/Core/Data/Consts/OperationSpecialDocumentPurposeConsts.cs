namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Ids of the purposes a blank is issued for within an operation (rows of
    /// OperationSpecialDocumentPurpose): the pledge parties and the numbered aggregates.
    /// </summary>
    public static class OperationSpecialDocumentPurposeConsts
    {
        public const long Person = 1;

        public const long Mortgagee = 2;

        public const long Work = 3;

        public const long Engine = 4;

        public const long Transmission = 5;

        public const long MainAxle = 6;

        public const long OtherAxles = 7;

        public const long Other = 8;
    }
}
