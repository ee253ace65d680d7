/*
 * Finds the deregistration that follows a car's most recent registration, taking the registration
 * date as the maximum OperationDate of its registration-type CarOperation rows.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarDeregistrationOperationDAO : AbstractDAO<CarDeregistrationOperation>
    {
        public CarDeregistrationOperationDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The deregistration that ended the car's latest registration, null while the car is
        /// registered.
        /// </summary>
        public CarDeregistrationOperation GetByCarId(long carId)
        {
            var registered = _context.DbSet<CarOperation>()
                .Where(x => x.Car_Id == carId && x.OperationType_Id == PlatformOperationTypeConsts.CarRegistrationOperation).Max(x => x.OperationDate);
            // Returns the earliest deregistration dated on or after that registration, with
            // same-date ties broken by lower Id, or null if there is none. When registered is
            // null, every deregistration of the car qualifies.
            return Set.Where(x => x.Car_Id == carId && (registered == null || x.OperationDate >= registered))
                .OrderBy(x => x.OperationDate).ThenBy(x => x.Id).FirstOrDefault();
        }
    }
}
