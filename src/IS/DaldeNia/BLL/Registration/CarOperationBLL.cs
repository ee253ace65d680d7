using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.BLL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Registration
{
    /// <summary>The rules of the operations on registered cars.</summary>
    public class CarOperationBLL
    {
        private readonly UnitOfWorkBase _context;

        /// <summary>
        /// Works on the unit of work given (the user's rights and the region options are read
        /// through it where a rule needs them).
        /// </summary>
        public CarOperationBLL(IEnumerable<UserRight> userRights, UnitOfWorkBase context, RegionOptionDAO regionOptionDAO = null)
        {
            _context = context;
        }

        /// <summary>The car's latest operation (up to the date, all when null) with its type: its current data; null when none.</summary>
        /// <summary>The car operation of the id, null if there is none.</summary>
        public CarOperation GetById(long id)
        {
            return _context.DbSet<CarOperation>().Find(id);
        }

        /// <summary>The car's last operation that issued a PSM (passport of the machine); null if none did.</summary>
        public CarOperation GetLastCarOperationWithPsmIssue(long carId)
        {
            return GetLastCarOperationWithIssue(carId, Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Psm);
        }

        /// <summary>The car's last operation that issued an SVR (registration certificate); null if none did.</summary>
        public CarOperation GetLastCarOperationWithSvrIssue(long carId)
        {
            return GetLastCarOperationWithIssue(carId, Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Svr);
        }

        private CarOperation GetLastCarOperationWithIssue(long carId, long specialDocumentTypeId)
        {
            var documents = _context.DbSet<OperationSpecialDocument>();
            return _context.DbSet<CarOperation>()
                .Where(x => x.Car_Id == carId && documents.Any(d => d.Operation_Id == x.Id && d.SpecialDocumentType_Id == specialDocumentTypeId))
                .OrderByDescending(x => x.Id).FirstOrDefault();
        }

        public CarOperation GetActiveOperation(Car car, DateTime? date)
        {
            return _context.DbSet<CarOperation>().Include(x => x.OperationType).Where(x => x.Car_Id == car.Id && (date == null || x.OperationDate <= date))
                .OrderByDescending(x => x.Id).FirstOrDefault();
        }

        /// <summary>
        /// The car's operation before the given one (the latest, for a new one): it carries the
        /// car's data as of the new operation, its plate, PSM and SVR among them (each saved
        /// operation keeps the ones it issued and copies the others on).
        /// </summary>
        public CarOperation GetParentWithActualGrzPsmSvrData(CarOperation operation)
        {
            long id = operation.Id;
            return _context.DbSet<CarOperation>().Where(x => x.Car_Id == operation.Car_Id && (id == 0 || x.Id < id))
                .OrderByDescending(x => x.Id).FirstOrDefault();
        }

        /// <summary>The operation may not be dated before its parent operation.</summary>
        public ValidateResult CheckDateOperation(CarOperation operation, CarOperation parent)
        {
            if (parent?.OperationDate != null && operation.OperationDate?.Date < parent.OperationDate.Value.Date)
                return Invalid(string.Format("Дата операции не может быть раньше даты предыдущей операции ({0:dd.MM.yyyy}).", parent.OperationDate), operation);
            return new ValidateResult { IsValidate = true };
        }

        /// <summary>
        /// Checks the operation before it is saved: the date is given and not before the parent
        /// operation's (none when null), and the entities of the unit of work pass their checks.
        /// </summary>
        public ValidateResult IsValidate(CarOperation operation, CarOperation parent)
        {
            if (operation.OperationDate == null)
                return Invalid("Не указана дата операции.", operation);
            var errors = _context.Validate().ToList();
            if (errors.Count > 0)
                return new ValidateResult
                {
                    Message = string.Join(Environment.NewLine, errors.SelectMany(x => x.ValidationErrors).Select(x => x.ErrorMessage)),
                    ValidateContext = errors.Select(x => x.Entry.Entity).OfType<DomainObject>().ToList()
                };
            return CheckDateOperation(operation, parent);
        }

        private static ValidateResult Invalid(string message, DomainObject item)
        {
            return new ValidateResult { Message = message, ValidateContext = new List<DomainObject> { item } };
        }
    }
}
