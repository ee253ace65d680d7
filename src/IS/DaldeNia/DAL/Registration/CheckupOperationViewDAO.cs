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
            return Set.Where(x => x.Car_Id == carId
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
            var last = Set.Where(x => (x.Car_Id == carId || (byGrz && x.Grz == grz)) && (date == null || x.OperationDate <= date))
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
    }
}
