using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CheckupOperationViewDAO : AbstractDAO<CheckupOperationView>
    {
        public CheckupOperationViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The check-ups of the car: those of the car itself, and those of its plate (grz, as the
        /// view writes it) made while the car was registered (from registrationDate to
        /// deregistrationDate, either open), the latest first.
        /// </summary>
        public List<CheckupOperationView> GetByCarIdOrGRZ(long carId, string grz, string workNumber, long? personNumber,
            DateTime? registrationDate, DateTime? deregistrationDate)
        {
            var byGrz = !string.IsNullOrWhiteSpace(grz);
            return Set.AsNoTracking().Where(x => x.Car_Id == carId
                    || (byGrz && x.Grz == grz
                        && (registrationDate == null || x.OperationDate >= registrationDate)
                        && (deregistrationDate == null || x.OperationDate <= deregistrationDate)))
                .OrderByDescending(x => x.OperationDate).ThenByDescending(x => x.Id).ToList();
        }

        /// <summary>
        /// The last check-up of the car (or of its plate, grz) made before the date given, with its
        /// act and certificate (LastAct, LastCertificate); null when there is none.
        /// </summary>
        public CheckupOperationView GetLastCheckup(long carId, string grz, string workNumber, long? personNumber, DateTime? date)
        {
            var byGrz = !string.IsNullOrWhiteSpace(grz);
            var last = Set.AsNoTracking().Where(x => (x.Car_Id == carId || (byGrz && x.Grz == grz)) && (date == null || x.OperationDate <= date))
                .OrderByDescending(x => x.OperationDate).ThenByDescending(x => x.Id).FirstOrDefault();
            if (last != null)
            {
                var documents = _context.DbSet<OperationSpecialDocument>().Include(x => x.SpecialDocument.SpecialDocumentBlock)
                    .Where(x => x.Operation_Id == last.Id).ToList();
                last.LastAct = documents.FirstOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.ActCheckup
                    || x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.CertificatePartTimeWorker);
                last.LastCertificate = documents.FirstOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup);
            }
            return last;

        }

        /// <summary>
        /// The check-up of a registered car made from the EPGU statement pguId for the car of the
        /// statement epguCarId: the check-up of that statement whose car has the statement car's
        /// VIN or works number; null if there is none.
        /// </summary>
        public CheckupOperationView GetEPGUCheckupDocument(string pguId, long epguCarId)
        {
            var epguCar = _context.DbSet<EPGUCheckupCar>().Find(epguCarId);
            if (epguCar == null)
            {
                return null;
            }
            var checkups = _context.DbSet<CheckupRegisteredCarOperation>()
                .Where(x => x.EPGUStatement_Id == pguId)
                .Select(x => new { x.Id, Vin = x.CarOperation.Car.VIN, x.CarOperation.WorkNumber })
                .ToList();
            var checkup = checkups.FirstOrDefault(x =>
                (!string.IsNullOrEmpty(epguCar.VIN) && x.Vin == epguCar.VIN) ||
                (!string.IsNullOrEmpty(epguCar.WorkNumber) && x.WorkNumber == epguCar.WorkNumber));
            return checkup == null ? null : GetById(checkup.Id);
        }
    

        /// <summary>Deletes the check-up of the row by its kind and commits (as the check-up register does).</summary>
        public void DeleteAndCommitByType(CheckupOperationView item)
        {
            new CheckupOperationRegisterViewDAO(_context).DeleteAndCommitByType(item);
        }
}
}
