using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class CarViewDAO : AbstractDAO<CarView>
    {
        public CarViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The car's latest registration, null for a car never registered; not kept in the unit of
        /// work (the printed forms write the edited data into it, and a view is not saved).
        /// </summary>
        public CarView GetByCarId(long carId)
        {
            return Set.AsNoTracking().Where(x => x.Car_Id == carId).OrderByDescending(x => x.Id).FirstOrDefault();
        }

        /// <summary>The registered cars whose PSM, issued or presented, is the given one ("АА 000123").</summary>
        public List<CarView> GetByPsmOnRegistration(string psmSerieNumber)
        {
            return Set.Where(x => x.IsActive == true && (x.PSMSerieNumber == psmSerieNumber || x.DiscardPsm == psmSerieNumber)).ToList();
        }

        /// <summary>The plate, PSM and SVR blanks that the car's latest registration issued last.</summary>
        public CarSpecialProduction GetCarSpecialProduction(long carId)
        {
            return GetCarSpecialProduction(GetByCarId(carId));
        }

        /// <summary>
        /// The plate, PSM and SVR blanks that the registration's operations (up to the car's next
        /// registration) issued last, with their blocks and subtypes.
        /// </summary>
        public CarSpecialProduction GetCarSpecialProduction(CarView carView)
        {
            var carOperations = _context.DbSet<CarOperation>().Where(x => x.Car_Id == carView.Car_Id);
            long next = carOperations.Where(x => x.Id > carView.Id && x.OperationType_Id == PlatformOperationTypeConsts.CarRegistrationOperation)
                .Min(x => (long?)x.Id) ?? long.MaxValue;
            var operations = carOperations.Where(x => x.Id >= carView.Id && x.Id < next).Select(x => (long?)x.Id);
            var blanks = _context.DbSet<OperationSpecialDocument>().Include("SpecialDocument.SpecialDocumentBlock.Subtype")
                .Where(x => x.SpecialDocument_Id != null && operations.Contains(x.Operation_Id)).OrderBy(x => x.Id).ToList();
            return new CarSpecialProduction
            {
                Grz = blanks.LastOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Grz),
                Psm = blanks.LastOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Psm),
                Svr = blanks.LastOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Svr)
            };
        }

        /// <summary>The registered car with the plate ("region series number"); message tells when several are.</summary>
        public CarView GetByGRZOnRegistration(string grz, ref string message)
        {
            var cars = Set.Where(x => x.IsActive == true && x.IssuedGrz == grz).ToList();
            if (cars.Count > 1)
                message = string.Format("На учете состоит несколько машин с ГРЗ {0}.", grz);
            return cars.FirstOrDefault();
        }

        /// <summary>The registered car with the work (factory) number; message tells when several are.</summary>
        public CarView GetByWorkNumber(string workNumber, ref string message)
        {
            var cars = Set.Where(x => x.IsActive == true && x.WorkNumber == workNumber).ToList();
            if (cars.Count > 1)
                message = string.Format("На учете состоит несколько машин с заводским номером {0}.", workNumber);
            return cars.FirstOrDefault();
        }
    }
}
