/*
 * Checks a car's identifying numbers against unreturned stolen cars and against other active
 * registrations, and reads a car's mark. CheckNumbers builds two deferred queries and narrows both
 * by the field named in propertyName. It runs them only once a usable value is known. A theft
 * match takes precedence over a registration match, and message is filled only when something is
 * found.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarDAO : AbstractDAO<Car>
    {
        public CarDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// Looks up the car's VIN, presented PSM or presented SVR (by the name of the property
        /// edited) among the stolen cars and the other registered cars: returns the stolen car
        /// (Stealing) or the registration (CarView) found, null if none, and gives the message to
        /// show ("... Открыть ...?").
        /// </summary>
        public object CheckNumbers(Car car, string propertyName, ref string message)
        {
            // Only thefts with no return date count. Core.Data.Stealing is qualified because
            // Stealing alone would name the DAL.Stealing namespace here.
            var stealing = _context.DbSet<Core.Data.Stealing>().Where(x => x.DateReturn == null);
            long carId = car.Id;
            // Registration rows of the car being checked are excluded, so a car never matches
            // itself.
            var registered = _context.DbSet<CarView>().Where(x => x.IsActive == true && x.Car_Id != carId);
            string what;
            if (propertyName == nameof(Car.VIN))
            {
                string vin = car.VIN;
                // When Car.IsNotAggregateNumber holds for the VIN, no lookup runs and message
                // stays unchanged.
                if (Car.IsNotAggregateNumber(vin))
                    return null;
                what = "VIN " + vin;
                stealing = stealing.Where(x => x.VIN == vin);
                registered = registered.Where(x => x.VIN == vin);
            }
            else if (propertyName == nameof(Car.DiscardPsmSerie) || propertyName == nameof(Car.DiscardPsmNumber))
            {
                string serie = car.DiscardPsmSerie;
                int? number = car.DiscardPsmNumber;
                // Both serie and number are needed. If either is missing, null is returned before
                // any query and message is left untouched.
                if (string.IsNullOrWhiteSpace(serie) || number == null)
                    return null;
                // The number is padded to six digits, so serie AB with number 42 reads "ПСМ AB
                // 000042".
                what = string.Format("ПСМ {0} {1:000000}", serie, number);
                stealing = stealing.Where(x => x.PsmSerie == serie && x.PsmNumber == number);
                registered = registered.Where(x => x.PsmSerie == serie && x.PsmNumber == number);
            }
            else if (propertyName == nameof(Car.DiscardSvrSerie) || propertyName == nameof(Car.DiscardSvrNumber))
            {
                string serie = car.DiscardSvrSerie;
                int? number = car.DiscardSvrNumber;
                if (string.IsNullOrWhiteSpace(serie) || number == null)
                    return null;
                what = string.Format("СВР {0} {1:000000}", serie, number);
                stealing = stealing.Where(x => x.SvrSerie == serie && x.SvrNumber == number);
                registered = registered.Where(x => x.SvrSerie == serie && x.SvrNumber == number);
            }
            else
                return null;
            // Theft is checked first and returned as a Stealing object, so a car that is both
            // stolen and registered elsewhere reports only the theft.
            var stolen = stealing.FirstOrDefault();
            if (stolen != null)
            {
                message = string.Format("Машина с {0} числится в угоне. Открыть сведения об угоне?", what);
                return stolen;
            }
            // Returns the CarView found, or null when nothing matches; message is set only when a
            // row is found.
            var view = registered.FirstOrDefault();
            if (view != null)
                message = string.Format("Машина с {0} состоит на учете (владелец {1}). Открыть карточку машины?", what, view.PersonName);
            return view;
        }

        /// <summary>The mark of the car.</summary>
        public Mark GetMarkByCarId(long carId)
        {
            // Projects the Mark inside the query, so only the mark is fetched; the result is null
            // when no car has this id.
            return Set.Where(x => x.Id == carId).Select(x => x.Mark).FirstOrDefault();
        }
    }
}
