using System;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>Helpers of the export to the tax service.</summary>
    public static class ImnsHelper
    {
        /// <summary>
        /// A data error of the export: with the log on it is added as a line of the log text and
        /// the export goes on, otherwise it is thrown and stops the export.
        /// </summary>
        public static void LogOrShowException(bool isLogTxt, string message, ref string filePart)
        {
            if (!isLogTxt)
                throw new ApplicationException(message);
            filePart += Environment.NewLine + message;
        }
    }
}
