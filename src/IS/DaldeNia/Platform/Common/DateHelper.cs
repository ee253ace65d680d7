using System;
using System.Globalization;

namespace IS.DaldeNia.Platform.Common
{
    /// <summary>Dates as the printed forms write them, and day and month bounds.</summary>
    public static class DateHelper
    {
        private static readonly string[] MonthsGenitive =
        {
            "января", "февраля", "марта", "апреля", "мая", "июня",
            "июля", "августа", "сентября", "октября", "ноября", "декабря"
        };

        /// <summary>The date as "dd.MM.yyyy" (e.g. "05.01.2026"); empty for null.</summary>
        public static string GetDate(DateTime? date)
        {
            return date.HasValue ? date.Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>The month (1 to 12) in words, in the genitive and lower case: 1 gives "января".</summary>
        public static string GetStringMonth(int month)
        {
            return MonthsGenitive[month - 1];
        }

        /// <summary>The month of the date in words as GetStringMonth(int) gives it; null for null.</summary>
        public static string GetStringMonth(DateTime? date)
        {
            return date.HasValue ? GetStringMonth(date.Value.Month) : null;
        }

        /// <summary>The date in words, e.g. "« 5 » января 2026 г."; empty for null.</summary>
        public static string GetFormatStringDate(DateTime? date)
        {
            return date.HasValue ? string.Format("« {0} » {1} {2} г.", date.Value.Day, GetStringMonth(date.Value.Month), date.Value.Year) : string.Empty;
        }

        /// <summary>The number of calendar months the period touches, both ends included: January to March gives 3.</summary>
        public static int TotalMonth(DateTime beginDate, DateTime endDate)
        {
            return (endDate.Year - beginDate.Year) * 12 + endDate.Month - beginDate.Month + 1;
        }

        /// <summary>Midnight at the start of the date's day; null for null.</summary>
        public static DateTime? StartOfDay(DateTime? date)
        {
            return date?.Date;
        }

        /// <summary>The last moment (one tick before midnight) of the date's day; null for null.</summary>
        public static DateTime? EndOfDay(DateTime? date)
        {
            return date?.Date.AddDays(1).AddTicks(-1);
        }
    

        /// <summary>The first day of the date's month (at midnight).</summary>
        public static DateTime GetStartMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>
        /// The last day of the date's month a year on, at the date's time of day: 15.03.2024 and
        /// 31.03.2024 both give 31.03.2025, 29.02.2024 gives 28.02.2025.
        /// </summary>
        public static DateTime EndOfMonthAYearOn(DateTime date)
        {
            var yearOn = date.AddYears(1);
            return yearOn.AddDays(DateTime.DaysInMonth(yearOn.Year, yearOn.Month) - yearOn.Day);
        }
}
}
