using System;
using IS.DaldeNia.Platform.Common;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>Months in words for the dates of the printed forms ("« 5 » января 2026 г.").</summary>
    public static class StringMonth
    {
        /// <summary>The month (1 to 12) in the genitive, lower case: 1 gives "января".</summary>
        public static string GetStringMonth(int month)
        {
            return DateHelper.GetStringMonth(month);
        }

        /// <summary>The month of the date as GetStringMonth(int) gives it; null for null.</summary>
        public static string GetStringMonth(DateTime? date)
        {
            return DateHelper.GetStringMonth(date);
        }
    }
}
