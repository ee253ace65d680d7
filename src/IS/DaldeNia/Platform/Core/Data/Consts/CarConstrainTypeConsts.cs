namespace IS.DaldeNia.Platform.Core.Data.Consts
{
    /// <summary>Ids of the system constraint types (rows of the reference data file).</summary>
    public static class CarConstrainTypeConsts
    {
        public const long Arrest = 1;
        public const long Defect = 2;
        public const long Other = 3;
        public const long Registration = 4;
        public const long Deregistration = 5;
        public const long Checkup = 6;

        /// <summary>The name of a system constraint type, as the reference data gives it.</summary>
        public static string GetConstraintName(long id)
        {
            switch (id)
            {
                case Arrest: return "Арест";
                case Defect: return "Неисправность";
                case Other: return "Прочее";
                case Registration: return "Запрет регистрационных действий";
                case Deregistration: return "Запрет снятия с учета";
                case Checkup: return "Запрет прохождения технического осмотра";
                default: return null;
            }
        }
    }
}
