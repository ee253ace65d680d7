using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using System.Linq.Expressions;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarOperationDAO : AbstractDAO<CarOperation>
    {
        public CarOperationDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The car operation itself, kept in the unit of work (so that a record referring to it is
        /// saved with it), without reading its lists.
        /// </summary>
        public CarOperation GetByIdWithoutItems(long id)
        {
            return GetById(id);
        }

        /// <summary>
        /// The number plate last recorded for the car ("0001 АА 31"): that of its latest operation
        /// that issued a plate blank, reissued a plate or holds one; null when none did.
        /// </summary>
        public string GetGrzByCarId(long carId)
        {
            return LastGrz(carId, null);
        }

        /// <summary>
        /// The number plate the car held as of the operation (the plate an operation after it
        /// replaces), found as GetGrzByCarId finds it among the operations up to this one; null
        /// when none.
        /// </summary>
        public string GetPreGrz(CarOperation operation)
        {
            return operation?.Car_Id == null ? null : LastGrz(operation.Car_Id.Value, operation.Id);
        }

        /// <summary>
        /// All operations on the car: its car operations and its deregistrations, by date (the
        /// car operations are CarOperation, the others CarDeregistrationOperation).
        /// </summary>
        public List<Platform.Core.Data.Operation> GetCarOperations(long carId)
        {
            var operations = Set.Where(x => x.Car_Id == carId).ToList<Platform.Core.Data.Operation>();
            operations.AddRange(_context.DbSet<CarDeregistrationOperation>().Where(x => x.Car_Id == carId));
            return operations.OrderBy(x => x.OperationDate).ThenBy(x => x.Id).ToList();
        }

        /// <summary>The dates of the car's operations other than registrations since its last deregistration.</summary>
        public List<DateTime?> GetChangeOperationDateList(long carId)
        {
            var deregistered = _context.DbSet<CarDeregistrationOperation>().Where(x => x.Car_Id == carId).Max(x => x.OperationDate);
            return Set.Where(x => x.Car_Id == carId && x.OperationType_Id != PlatformOperationTypeConsts.CarRegistrationOperation
                                  && (deregistered == null || x.OperationDate > deregistered))
                .Select(x => x.OperationDate).ToList();
        }

        /// <summary>
        /// The category that the operation's engine power gives (kW, or horsepower converted):
        /// B up to 77.2 kW, C up to 154.5 kW, D above; null without a power.
        /// </summary>
        public long? GetCategory(CarOperation operation)
        {
            var power = operation.EnginePowerKW ?? operation.GetKW();
            if (power == null || power == 0)
                return null;
            string code = power <= 77.2m ? "B" : power <= 154.5m ? "C" : "D";
            return _context.DbSet<Category>().Where(x => x.Code == code).Select(x => (long?)x.Id).FirstOrDefault();
        }

        /// <summary>
        /// A deregistered car (its last registration, CarView) with the work number, null if
        /// there is none or the car is registered again.
        /// </summary>
        public CarView CheckWorkNumberOnArchive(string workNumber)
        {
            if (Car.IsNotAggregateNumber(workNumber))
                return null;
            return Archive().FirstOrDefault(x => x.WorkNumber == workNumber);
        }

        /// <summary>
        /// A deregistered car (its last registration, CarView) whose issued or presented PSM is
        /// the given one, null if there is none or the car is registered again.
        /// </summary>
        public CarView CheckPsmOnArchive(string serie, int? number)
        {
            if (string.IsNullOrWhiteSpace(serie) || number == null)
                return null;
            return Archive().FirstOrDefault(x => (x.PsmSerie == serie && x.PsmNumber == number)
                                                 || (x.DiscardPsmSerie == serie && x.DiscardPsmNumber == number));
        }

        /// <summary>
        /// Looks up the operation's unit number (WorkNumber, EngineNumber, TransmissionNumber,
        /// MainAxleNumber or OtherAxleNumbers, by the name of the property edited) among the
        /// registered cars other than the operation's own and, with withStealing, first among
        /// the stolen cars: returns the stolen car (Stealing) or the registration (CarView)
        /// found, null if none, and gives the message to show ("... Открыть ...?").
        /// </summary>
        public object CheckNumbers(CarOperation operation, string propertyName, out string message, bool withStealing)
        {
            message = null;
            string label;
            if (!AggregateLabels.TryGetValue(propertyName, out label))
                return null;
            var number = (string)typeof(CarOperation).GetProperty(propertyName).GetValue(operation);
            if (Car.IsNotAggregateNumber(number))
                return null;
            if (withStealing && typeof(Core.Data.Stealing).GetProperty(propertyName) != null)
            {
                var stolen = _context.DbSet<Core.Data.Stealing>().Where(x => x.DateReturn == null).FirstOrDefault(Equal<Core.Data.Stealing>(propertyName, number));
                if (stolen != null)
                {
                    message = string.Format("Машина с {0} {1} числится в угоне. Открыть сведения об угоне?", label, number);
                    return stolen;
                }
            }
            long? carId = operation.Car_Id ?? operation.Car?.Id;
            var view = _context.DbSet<CarView>().Where(x => x.IsActive == true && x.Car_Id != carId).FirstOrDefault(Equal<CarView>(propertyName, number));
            if (view != null)
                message = string.Format("Машина с {0} {1} состоит на учете (владелец {2}). Открыть карточку машины?", label, number, view.PersonName);
            return view;
        }

        /// <summary>The entities of the unit of work that fail their checks (the model's data annotations).</summary>
        /// <summary>The car of the car operation given.</summary>
        public long GetCarIdByCarOperationId(long carOperationId)
        {
            return Set.Where(x => x.Id == carOperationId).Select(x => x.Car_Id).First().Value;
        }

        /// <summary>
        /// The last operation of the car that issued the SVR given (with its inspector and
        /// inspectorate), null when there is none.
        /// </summary>
        public CarOperation GetLastSvrRegistartionOperation(long carId, string svrSerie, int svrNumber)
        {
            return Set.Include(x => x.Inspector.Inspectorate)
                .Where(x => x.Car_Id == carId && x.SvrSerie == svrSerie && x.SvrNumber == svrNumber)
                .OrderByDescending(x => x.OperationDate).ThenByDescending(x => x.Id).FirstOrDefault();
        }

        public IEnumerable<DbEntityValidationResult> Validate()
        {
            return _context.Validate();
        }

        /// <summary>
        /// Saves a car operation (change, duplicate, ...): a new one (isNew) is made by the
        /// inspector given; see SaveRegistrationOperation for what else is stored. The message
        /// tells of the numbers given, empty when none.
        /// </summary>
        public void Save(CarOperation operation, long inspectorId, bool isNew, ref string message, long? personNumber,
            long? paymentDocument_Id, long? charge_Id, long? oldCharge_Id)
        {
            if (isNew)
                operation.Inspector_Id = inspectorId;
            message = Store(operation, personNumber, paymentDocument_Id);
        }

        /// <summary>
        /// Saves a registration in one go: the operation with its car, documents, blanks, plates
        /// and fees. The blanks issued are written into the operation's plate, PSM and SVR fields
        /// (a plate reissued without a blank from ReissueGRZ); an owner without a number gets
        /// personNumber and a car without a register number (0) the next one; the fees not paid yet
        /// are paid from the payment document given. isExecute marks the completion of a
        /// registration saved before for later completion, stored the same way; the state-payment
        /// charges (charge_Id, oldCharge_Id) belong to that outside system and are not stored here.
        /// The message tells of the numbers given, empty when none.
        /// </summary>
        public void SaveRegistrationOperation(CarOperation operation, bool isExecute, out string message, long? personNumber,
            long? paymentDocument_Id, long? charge_Id, long? oldCharge_Id)
        {
            message = Store(operation, personNumber, paymentDocument_Id);
        }

        private string Store(CarOperation operation, long? personNumber, long? paymentDocumentId)
        {
            operation.Inspector_Id = operation.Inspector_Id ?? Current.Inspector_Id;
            operation.Inspectorate_Id = operation.Inspectorate_Id ?? Current.Inspectorate_Id;
            ApplyIssuedDocuments(operation);
            if (_context.Entry(operation).State == EntityState.Detached)
                Set.Add(operation);
            var notes = new List<string>();
            var person = operation.Person ?? _context.DbSet<Person>().Find(operation.Person_Id);
            if (person != null && person.Number == null && personNumber != null)
            {
                person.Number = personNumber;
                notes.Add("Владельцу присвоен номер " + personNumber + ".");
            }
            var car = operation.Car;
            if (car != null && (car.Number ?? 0) == 0)
            {
                car.Number = (_context.DbSet<Car>().Max(x => x.Number) ?? 0) + 1;
                notes.Add("Машине присвоен номер " + car.Number + ".");
            }
            if (paymentDocumentId != null)
            {
                var document = _context.DbSet<PaymentDocument>().Find(paymentDocumentId.Value);
                foreach (var paidAction in operation.PaidAction.Where(x => x.Payment.Count == 0))
                {
                    paidAction.Payment.Add(new Core.Data.Payment { PaymentDocument = document, PaymentDocument_Id = document.Id, Price = paidAction.Price });
                    document.Rest -= paidAction.Price;
                }
            }
            _context.SaveChanges();
            return string.Join(Environment.NewLine, notes);
        }

        /// <summary>Writes the plate, PSM and SVR blanks the operation issues into its own fields.</summary>
        private void ApplyIssuedDocuments(CarOperation operation)
        {
            Func<long, Platform.Core.Data.SpecialDocument> issued = type => operation.OperationSpecialDocument
                .LastOrDefault(x => x.SpecialDocumentType_Id == type && x.SpecialDocument != null)?.SpecialDocument;
            string office = _context.DbSet<Inspectorate>().Find(operation.Inspectorate_Id)?.LongPrintName;
            var grz = issued(PlatformSpecialDocumentTypeConsts.Grz);
            if (grz != null)
            {
                long? subtypeId = grz.SpecialDocumentBlock?.Subtype_Id;
                var subtype = subtypeId == null ? null : _context.DbSet<Subtype>().Find(subtypeId.Value);
                operation.GrzSerie = grz.Serie;
                operation.GrzNumber = grz.Number;
                operation.GrzCode = subtype?.Code;
                operation.SubtypeTypeGRZ = subtype?.SubtypeType;
            }
            else if (!string.IsNullOrWhiteSpace(operation.ReissueGRZ))
            {
                operation.GrzSerie = operation.ReissueGRZSerie;
                operation.GrzNumber = operation.ReissueGRZNumber;
                operation.GrzCode = operation.ReissueGRZCode;
            }
            var psm = issued(PlatformSpecialDocumentTypeConsts.Psm);
            if (psm != null)
            {
                operation.PsmSerie = psm.Serie;
                operation.PsmNumber = psm.Number;
                operation.PsmIssue = office;
                operation.PsmIssueDate = operation.OperationDate;
            }
            var svr = issued(PlatformSpecialDocumentTypeConsts.Svr);
            if (svr != null)
            {
                operation.SvrSerie = svr.Serie;
                operation.SvrNumber = svr.Number;
                operation.SvrIssue = office;
                operation.SvrIssueDate = operation.OperationDate;
            }
        }

        /// <summary>The last registrations of deregistered cars that are not registered again.</summary>
        private IQueryable<CarView> Archive()
        {
            var views = _context.DbSet<CarView>();
            return views.Where(x => x.IsArchive == true && !views.Any(v => v.Car_Id == x.Car_Id && v.IsActive == true))
                .OrderByDescending(x => x.Id);
        }

        /// <summary>The words naming each unit number in the messages.</summary>
        private static readonly Dictionary<string, string> AggregateLabels = new Dictionary<string, string>
        {
            { nameof(CarOperation.WorkNumber), "заводским номером" },
            { nameof(CarOperation.EngineNumber), "номером двигателя" },
            { nameof(CarOperation.TransmissionNumber), "номером КПП" },
            { nameof(CarOperation.MainAxleNumber), "номером осн. моста" },
            { nameof(CarOperation.OtherAxleNumbers), "номером доп. моста" }
        };

        /// <summary>The condition "x.property == value" for a query, the value passed as a parameter.</summary>
        private static Expression<Func<T, bool>> Equal<T>(string property, string value)
        {
            var x = Expression.Parameter(typeof(T), "x");
            var parameter = Expression.Property(Expression.Constant(new { value }), "value");
            return Expression.Lambda<Func<T, bool>>(Expression.Equal(Expression.Property(x, property), parameter), x);
        }

        /// <summary>
        /// The plate of the car's latest operation (up to the operation given, all when null) that
        /// issued a plate blank, reissued a plate or holds one; null when none did.
        /// </summary>
        private string LastGrz(long carId, long? lastOperationId)
        {
            var blanks = Blanks(carId, PlatformSpecialDocumentTypeConsts.Grz);
            var operations = Set.Where(x => x.Car_Id == carId).OrderByDescending(x => x.OperationDate).ThenByDescending(x => x.Id).ToList();
            foreach (var operation in operations.SkipWhile(x => lastOperationId != null && x.Id != lastOperationId))
            {
                var blank = blanks.LastOrDefault(x => x.Operation_Id == operation.Id);
                if (blank != null)
                    return Grz(blank.SpecialDocument.Number, blank.SpecialDocument.Serie, blank.SpecialDocument.SpecialDocumentBlock?.Subtype?.Code);
                if (!string.IsNullOrEmpty(operation.ReissueGRZ))
                    return operation.ReissueGRZ;
                if (operation.GrzNumber != null)
                    return Grz(operation.GrzNumber, operation.GrzSerie, operation.GrzCode);
            }
            return null;
        }

        /// <summary>The registration certificates (СВР) the car's operations record, one per operation, by date.</summary>
        public List<PsmSvr> GetCarPsmSvr(long carId)
        {
            var blanks = Blanks(carId, PlatformSpecialDocumentTypeConsts.Svr);
            return Set.Where(x => x.Car_Id == carId).OrderBy(x => x.OperationDate).ThenBy(x => x.Id).ToList().Select(x =>
            {
                var blank = blanks.LastOrDefault(d => d.Operation_Id == x.Id);
                return new PsmSvr
                {
                    OperationId = x.Id,
                    OperationDate = x.OperationDate,
                    SvrSerie = blank != null ? blank.SpecialDocument.Serie : x.SvrSerie,
                    SvrNumber = blank != null ? blank.SpecialDocument.Number : x.SvrNumber
                };
            }).ToList();
        }

        /// <summary>The car operations of the office (all offices when null) in the period that reissued a number plate, by date.</summary>
        public List<ReportReissueGRZ> GetReissueGRZOperation(long? inspectorate_Id, DateTime beginDate, DateTime endDate)
        {
            var juridical = _context.DbSet<JuridicalPerson>();
            var rows = Set.In(inspectorate_Id, beginDate, endDate).Where(x => x.ReissueGRZ != null && x.ReissueGRZ != "")
                .OrderBy(x => x.OperationDate).ThenBy(x => x.Id)
                .Select(x => new
                {
                    x.OperationDate, x.Inspectorate.Code, x.Inspector.FullName, OperationTypeName = x.OperationType.Name, x.Person_Id,
                    x.GrzNumber, x.GrzSerie, x.GrzCode, x.SvrSerie, x.SvrNumber, x.ReissueGRZ,
                    IsJuridical = juridical.Any(j => j.Id == x.Person_Id)
                }).ToList();
            var ids = rows.Select(x => x.Person_Id).Distinct().ToList();
            var names = _context.DbSet<PersonView>().Where(x => ids.Contains(x.Id)).ToDictionary(x => x.Id, x => x.Name);
            var groups = _context.DbSet<PersonGroup>().ToDictionary(x => x.Id, x => x.Name);
            return rows.Select(x => new ReportReissueGRZ
            {
                OperationDate = x.OperationDate.Value,
                InspectorateCode = x.Code,
                InspectorFullName = x.FullName,
                CarNumber = Grz(x.GrzNumber, x.GrzSerie, x.GrzCode),
                OperationTypeName = x.OperationTypeName,
                SvrSerieNumber = x.SvrNumber == null ? null : string.Join(" ", new[] { x.SvrSerie, x.SvrNumber.Value.ToString("000000") }.Where(s => !string.IsNullOrEmpty(s))),
                PersonName = x.Person_Id == null ? null : names[x.Person_Id.Value],
                PersonGroupName = x.Person_Id == null ? null : groups[x.IsJuridical ? 2 : 1],
                ReissueGRZ = x.ReissueGRZ
            }).ToList();
        }

        /// <summary>
        /// One row per owner of the cars the office (all offices when null) had registered at the end
        /// of the year, of the owner group given (all when null): the cars and trailers, those of
        /// them presented for a check-up in that year and those that passed one, by owner name.
        /// </summary>
        public List<ReportCheckupByOwner> CheckupByOwnerOnYear(long? inspectorate_Id, int year, long? personType)
        {
            var cars = ReportFacts.RegisteredOn(_context, new DateTime(year, 12, 31), inspectorate_Id)
                .Where(x => personType == null || x.Car.PersonGroup_Id == personType).ToList();
            var checkups = ReportFacts.Checkups(_context, null, new DateTime(year, 1, 1), new DateTime(year, 12, 31)).Where(x => x.Car_Id != null).ToList();
            var presented = new HashSet<long?>(checkups.Select(x => x.Car_Id));
            var passed = new HashSet<long?>(checkups.Where(x => x.IsPassed).Select(x => x.Car_Id));
            return cars.GroupBy(x => x.Car.Person_Id).Select(g =>
            {
                var owner = g.First().Car;
                Func<bool, Func<CarFact, bool>, int> count = (trailer, f) => g.Count(x => x.IsTrailer == trailer && f(x));
                return new ReportCheckupByOwner
                {
                    PersonNumber = owner.PersonNumber,
                    PersonName = owner.PersonName,
                    PersonGroupName = owner.PersonGroupName,
                    PersonInn = owner.Inn,
                    PersonAddress = owner.PersonAddress,
                    CountCar = count(false, x => true),
                    CountTrailer = count(true, x => true),
                    PresentCountCar = count(false, x => presented.Contains(x.Car.Car_Id)),
                    PresentCountTrailer = count(true, x => presented.Contains(x.Car.Car_Id)),
                    HasCheckupCountCar = count(false, x => passed.Contains(x.Car.Car_Id)),
                    HasCheckupCountTrailer = count(true, x => passed.Contains(x.Car.Car_Id))
                };
            }).OrderBy(x => x.PersonName).ToList();
        }

        /// <summary>The blanks of the type the car's operations issued, with their blocks and subtypes, by id.</summary>
        private List<OperationSpecialDocument> Blanks(long carId, long specialDocumentTypeId)
        {
            var operations = Set.Where(x => x.Car_Id == carId).Select(x => (long?)x.Id);
            return _context.DbSet<OperationSpecialDocument>().Include("SpecialDocument.SpecialDocumentBlock.Subtype")
                .Where(x => x.SpecialDocumentType_Id == specialDocumentTypeId && operations.Contains(x.Operation_Id)).OrderBy(x => x.Id).ToList();
        }

        /// <summary>A number plate as printed: the number of four digits, the series and the region code of two ("0001 АА 31").</summary>
        private static string Grz(int? number, string serie, int? code)
        {
            return string.Join(" ", new[] { number?.ToString("0000"), serie, code?.ToString("00") }.Where(s => !string.IsNullOrEmpty(s)));
        }
    

        /// <summary>
        /// The full name of the person's empowered representative (surname, first name, middle
        /// name); null when the person is unknown, empty when no representative is recorded.
        /// </summary>
        public string GetFullEmpoweredName(long personId)
        {
            var person = _context.DbSet<Person>().Find(personId);
            if (person == null)
                return null;
            return string.Join(" ", new[] { person.EmpoweredSurname, person.EmpoweredFirstname, person.EmpoweredMiddlename }
                .Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()));
        }

        /// <summary>
        /// Deletes a registration with what it issued and recorded (see DeleteOperationAndCommit).
        /// Only the car's last operation may go: a registration that later operations stand on
        /// is refused with an ApplicationException (delete those first).
        /// </summary>
        public void DeleteRegistrationOperation(CarOperation operation)
        {
            var id = operation.Id;
            var carId = operation.Car_Id ?? GetCarIdByCarOperationId(id);
            if (_context.DbSet<Platform.Core.Data.Operation>().OfType<CarOperation>().Any(x => x.Car_Id == carId && x.Id > id)
                || _context.DbSet<CarDeregistrationOperation>().Any(x => x.Car_Id == carId && x.Id > id))
                throw new ApplicationException("После регистрации по машине проведены другие операции: удалите сначала их.");
            DeleteOperationAndCommit(id);
        }

        /// <summary>Deletes a change (or duplicate, aggregate removal, re-registration) with what it issued and recorded.</summary>
        public void DeleteChangeOperation(CarOperation operation)
        {
            DeleteOperationAndCommit(operation.Id);
        }

        /// <summary>
        /// Deletes the operation of the id with its fees and their payments (the payment documents
        /// stay, the payments' sums given back to their rest), the blanks it issued (back to stock),
        /// its surrendered-blank records, its submitted and aggregate documents and its tax-office
        /// export records, and commits.
        /// </summary>
        public void DeleteOperationAndCommit(long id)
        {
            DeleteOperation(id);
            _context.SaveChanges();
        }

        /// <summary>Marks the operation of the id deleted with what DeleteOperationAndCommit takes with it; the next SaveChanges removes them.</summary>
        public void DeleteOperation(long id)
        {
            var payments = _context.DbSet<Core.Data.Payment>();
            var removed = payments.Include(x => x.PaymentDocument).Where(x => x.PaidAction.Operation_Id == id).ToList();
            // The rest as stored now: a document this unit of work holds unchanged may have been paid from since it was read.
            foreach (var document in removed.Select(x => x.PaymentDocument).Where(x => x != null).Distinct())
                if (_context.Entry(document).State == EntityState.Unchanged)
                    _context.Entry(document).Reload();
            foreach (var payment in removed.Where(x => x.PaymentDocument != null))
                payment.PaymentDocument.Rest += payment.Price;
            payments.RemoveRange(removed);
            var paidActions = _context.DbSet<PaidAction>();
            paidActions.RemoveRange(paidActions.Where(x => x.Operation_Id == id).ToList());
            var documents = _context.DbSet<OperationSpecialDocument>();
            documents.RemoveRange(documents.Where(x => x.Operation_Id == id).ToList());
            var surrendered = _context.DbSet<SurrenderedGrz>();
            surrendered.RemoveRange(surrendered.Where(x => x.Operation_Id == id).ToList());
            var submitted = _context.DbSet<SubmittedDocument>();
            submitted.RemoveRange(submitted.Where(x => x.CarOperation_Id == id || x.CarDeregistrationOperation_Id == id).ToList());
            var aggregates = _context.DbSet<AggregateDocument>();
            aggregates.RemoveRange(aggregates.Where(x => x.CarOperation_Id == id).ToList());
            var exports = _context.DbSet<ImnsExport>();
            exports.RemoveRange(exports.Where(x => x.CarOperation_Id == id || x.CarDeregistrationOperation_Id == id).ToList());
            var operations = _context.DbSet<Platform.Core.Data.Operation>();
            var operation = operations.Find(id);
            if (operation != null)
                operations.Remove(operation);
        }
}
}
