/*
 * Reports whether a car is under arrest: true only when IsInConstraint has a value, that value is
 * true and ConstraintTypeName equals "Арест".
 */
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    public class ConstraintCarChecker
    {
        public bool HasArrest(CarView carView)
        {
            if (carView.IsInConstraint.HasValue)
            {
                if (carView.IsInConstraint.Value)
                {
                    return carView.ConstraintTypeName == "Арест";
                }
            }

            return false;
        }
    }
}
