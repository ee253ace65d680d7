namespace IS.DaldeNia.BLL.Common
{
    /// <summary>Texts put on the printed blanks.</summary>
    public static class CheckTextBLL
    {
        /// <summary>
        /// The name signing a blank in place of the inspector: the head of the inspectorate when
        /// the setting asks for it, otherwise null (the inspector signs).
        /// </summary>
        public static string GetBossNameForPrint(bool isPrintBossName, string bossName)
        {
            return isPrintBossName ? bossName : null;
        }
    }
}
