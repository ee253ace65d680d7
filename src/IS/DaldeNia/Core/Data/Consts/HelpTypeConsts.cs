namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Help pages that HelpWinForm.Execute opens: names of the help documents.
    /// </summary>
    public static class HelpTypeConsts
    {
        /// <summary>Help on registering a machine taken on lease.</summary>
        public const string RegistrationLeasingHelp = @"Справка\Регистрация машин, переданных в лизинг.rtf";
    }
}
