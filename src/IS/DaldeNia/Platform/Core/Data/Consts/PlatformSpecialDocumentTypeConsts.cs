namespace IS.DaldeNia.Platform.Core.Data.Consts
{
    /// <summary>Ids of the special document (blank) types: rows of SpecialDocumentType.</summary>
    public static class PlatformSpecialDocumentTypeConsts
    {
        /// <summary>Check-up certificate (талон / свидетельство о прохождении ТО).</summary>
        public const long Checkup = 1;

        /// <summary>Act of technical inspection.</summary>
        public const long ActCheckup = 2;

        /// <summary>Laminating bag.</summary>
        public const long LaminatingBag = 3;

        /// <summary>State registration plate (ГРЗ); the forms' tool tips test 4.</summary>
        public const long Grz = 4;

        /// <summary>Blank issued for a numbered aggregate.</summary>
        public const long Aggregate = 5;

        /// <summary>Pledge certificate for one car.</summary>
        public const long MortgageOneCar = 6;

        /// <summary>Pledge certificate for a group of cars.</summary>
        public const long MortgageGroup = 7;

        /// <summary>Transit plate.</summary>
        public const long Transit = 8;

        /// <summary>Certificate of a part-time worker, taken in place of a check-up act.</summary>
        public const long CertificatePartTimeWorker = 9;

        /// <summary>Registration certificate (СВР); the forms' tool tips test 11.</summary>
        public const long Svr = 11;

        /// <summary>Passport of a self-propelled machine (ПСМ); the forms' tool tips test 18.</summary>
        public const long Psm = 18;
    }
}
