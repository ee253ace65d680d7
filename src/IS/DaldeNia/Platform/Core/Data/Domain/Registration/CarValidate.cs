using System;

namespace IS.DaldeNia.Platform.Core.Data.Domain.Registration
{
    /// <summary>Unit numbers (engine, transmission, axles, works number) as the printed forms show them.</summary>
    public static class CarValidate
    {
        /// <summary>The text the views show for a unit number that is not given (e.g. in AllAxleNumbersText).</summary>
        public const string EmptyNumber = "ОТСУТСТВУЕТ";

        /// <summary>The number as it is; "Номер отсутствует" when it is blank or EmptyNumber.</summary>
        public static string CheckAggregateNumber(string number)
        {
            return string.IsNullOrWhiteSpace(number) || string.Equals(number.Trim(), EmptyNumber, StringComparison.OrdinalIgnoreCase)
                ? "Номер отсутствует"
                : number;
        }
    }
}
