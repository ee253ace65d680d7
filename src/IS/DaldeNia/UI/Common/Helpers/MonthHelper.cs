namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>Month names with a capital letter.</summary>
    public static class MonthHelper
    {
        private static readonly string[] Months =
        {
            "Январь", "Февраль", "Март", "Апрель", "Май", "Июнь",
            "Июль", "Август", "Сентябрь", "Октябрь", "Ноябрь", "Декабрь"
        };

        private static readonly string[] MonthsGenitive =
        {
            "Января", "Февраля", "Марта", "Апреля", "Мая", "Июня",
            "Июля", "Августа", "Сентября", "Октября", "Ноября", "Декабря"
        };

        /// <summary>The month (1 to 12) in the nominative: 3 gives "Март".</summary>
        public static string GetMonth(int month)
        {
            return Months[month - 1];
        }

        /// <summary>The month (1 to 12) in the genitive: 3 gives "Марта".</summary>
        public static string GetMonthGenitive(int month)
        {
            return MonthsGenitive[month - 1];
        }
    }
}
