using System;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>Checks on the rows of the owner's cars.</summary>
    public static class CarViewHelper
    {
        /// <summary>
        /// Whether the car (a CarView row) was on the register at some time between the start of
        /// dateFrom and the end of dateTo (a null bound is open): registered by the end and not
        /// deregistered before the start. False for anything that is not a CarView.
        /// </summary>
        public static bool IsInIntervalTime(DateTime? dateFrom, DateTime? dateTo, object item)
        {
            var car = item as CarView;
            if (car == null)
                return false;
            if (dateTo.HasValue && car.RegistrationDate >= dateTo.Value.Date.AddDays(1))
                return false;
            if (dateFrom.HasValue && car.DeregistrationDate.HasValue && car.DeregistrationDate < dateFrom.Value.Date)
                return false;
            return true;
        }
    }
}
