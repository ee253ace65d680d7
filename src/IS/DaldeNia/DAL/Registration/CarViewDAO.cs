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

        /// <summary>All the registrations of the owner of the number (all of them, not only the first rows).</summary>
        public List<CarView> Get(long personNumber, bool isArchive)
        {
            return Get(personNumber, isArchive, null, null, -1);
        }

        /// <summary>
        /// The registrations of the owner of the number (of the inspectorate's owner, any for null),
        /// on the register or, with isArchive, deregistered; the first top rows by the order of
        /// registration (all of them for -1).
        /// </summary>
        public List<CarView> Get(long? personNumber, bool isArchive, long? inspectorateId, int top = -1)
        {
            return Get(personNumber, isArchive, null, inspectorateId, top);
        }

        /// <summary>
        /// As Get(personNumber, isArchive, inspectorateId, top), only the cars whose plate (issued
        /// or current, spaces left out) holds the text grz (every car for an empty text).
        /// </summary>
        public List<CarView> Get(long? personNumber, bool isArchive, string grz, long? inspectorateId, int top)
        {
            var personIds = _context.DbSet<Person>().Where(p => p.Number == personNumber && (inspectorateId == null || p.Inspectorate_Id == inspectorateId))
                .Select(p => p.Id).ToList();
            var text = string.IsNullOrWhiteSpace(grz) ? null : grz.Replace(" ", string.Empty).ToUpper();
            IEnumerable<CarView> rows = Set.AsNoTracking().Where(x => x.PersonNumber == personNumber).ToList()
                .Where(x => (x.IsArchive == true) == isArchive && x.Person_Id != null && personIds.Contains(x.Person_Id.Value))
                .OrderBy(x => x.Id);
            if (text != null)
                rows = rows.Where(x => (x.IssuedGrz ?? string.Empty).Replace(" ", string.Empty).ToUpper().Contains(text)
                    || (x.GrzSerieNumber ?? string.Empty).Replace(" ", string.Empty).ToUpper().Contains(text));
            if (top >= 0)
                rows = rows.Take(top);
            return rows.ToList();
        }

        /// <summary>
        /// The registrations of the owner of the number (of the inspectorate's owner, any for null)
        /// made by the end of dateTo and not ended before dateFrom (a null bound is open); with
        /// onlyActive only those still on the register.
        /// </summary>
        public List<CarView> GetByPersonNumber(long? inspectorateId, long personNumber, System.DateTime? dateTo, bool onlyActive, System.DateTime? dateFrom)
        {
            var end = dateTo.HasValue ? dateTo.Value.Date.AddDays(1) : (System.DateTime?)null;
            var start = dateFrom.HasValue ? dateFrom.Value.Date : (System.DateTime?)null;
            return Get(personNumber, false, inspectorateId, -1).Concat(onlyActive ? new List<CarView>() : Get(personNumber, true, inspectorateId, -1))
                .Where(x => (end == null || x.RegistrationDate < end)
                    && (start == null || x.DeregistrationDate == null || x.DeregistrationDate >= start))
                .OrderBy(x => x.Id).ToList();
        }

        /// <summary>
        /// The registrations of the owner of the number (registered or deregistered) with an
        /// operation (registration, change, deregistration) from the start of dateFrom to the end
        /// of dateTo (a null bound is open); none for a null number.
        /// </summary>
        public List<CarView> GetCarsWithOperations(long? personNumber, System.DateTime? dateFrom, System.DateTime? dateTo)
        {
            if (personNumber == null)
                return new List<CarView>();
            var start = dateFrom.HasValue ? dateFrom.Value.Date : (System.DateTime?)null;
            var end = dateTo.HasValue ? dateTo.Value.Date.AddDays(1) : (System.DateTime?)null;
            System.Func<System.DateTime?, bool> within = d => d != null && (start == null || d >= start) && (end == null || d < end);
            return Get(personNumber.Value, false, null, -1).Concat(Get(personNumber.Value, true, null, -1))
                .Where(x => within(x.RegistrationDate) || within(x.ChangeDate) || within(x.DeregistrationDate))
                .OrderBy(x => x.Id).ToList();
        }

        /// <summary>
        /// The car's row of the id: of the registration of that id, else the car's latest
        /// registration when the id is that of another operation of the car (a change, a
        /// deregistration); null when neither is found.
        /// </summary>
        public new CarView GetById(long id)
        {
            var row = Set.AsNoTracking().FirstOrDefault(x => x.Id == id);
            if (row != null)
                return row;
            long? carId = _context.DbSet<Platform.Core.Data.Operation>().OfType<CarOperation>().Where(x => x.Id == id).Select(x => x.Car_Id).FirstOrDefault()
                ?? _context.DbSet<CarDeregistrationOperation>().Where(x => x.Id == id).Select(x => x.Car_Id).FirstOrDefault();
            return carId == null ? null : GetByCarId(carId.Value);
        }
    

        /// <summary>
        /// The car register: the registrations of the inspectorate (every one for null) that the
        /// filter selects, the first top rows (all of them for a negative top).
        /// selectType: 1 the cars on the register, 2 the archive (deregistered), any other both; the
        /// state is that at the end of searchOnDate where one is given, else the present one; the
        /// archive holds only the latest registration of each car unless loadFullArchive.
        /// Registrations made after reportDate are left out. The texts (an empty one selects all)
        /// are looked for inside the values, spaces and case left aside; the person number is
        /// matched whole; the lists (makes, persons by id, activity types, person groups) select
        /// their rows where not empty; the ranges (dates by day, power in h.p., issue year) are
        /// open at a null bound. The addresses here carry no OKATO code, so okatoCode selects no
        /// narrower list.
        /// </summary>
        public List<CarView> Get(long? inspectorateId, System.DateTime? reportDate, string mark, List<long> markList, List<long> personList,
            List<long> activityTypeIds, List<long> personGroupIds, int selectType,
            System.DateTime? registrationDateFrom, System.DateTime? registrationDateTo,
            System.DateTime? deregistrationDateFrom, System.DateTime? deregistrationDateTo,
            System.DateTime? svrDateFrom, System.DateTime? svrDateTo, System.DateTime? checkupDateFrom, System.DateTime? checkupDateTo,
            string grz, string svr, string psm, string color, string engineModel, string vin, string engineNumber, string workNumber,
            string transmissionNumber, string mainAxleNumber, string personName, string personNumber, string inn, string ogrn,
            int? enginePowerFrom, int? enginePowerTo, int? issueYearFrom, int? issueYearTo, bool loadFullArchive,
            string kpp, string okatoCode, string activityTypeName, System.DateTime? searchOnDate, int top)
        {
            IQueryable<CarView> query = Set.AsNoTracking();
            if (inspectorateId != null)
            {
                var code = _context.DbSet<Inspectorate>().Where(x => x.Id == inspectorateId).Select(x => x.Code).FirstOrDefault();
                var codeText = code.HasValue ? code.Value.ToString() : string.Empty;
                query = query.Where(x => x.InspectorateCode == codeText);
            }
            if (searchOnDate == null)
            {
                if (selectType == 1)
                    query = query.Where(x => x.IsArchive != true);
                else if (selectType == 2)
                    query = query.Where(x => x.IsArchive == true);
            }
            var rows = query.ToList().AsEnumerable();

            var onDate = searchOnDate.HasValue ? searchOnDate.Value.Date.AddDays(1) : (System.DateTime?)null;
            System.Func<CarView, bool> isArchive = x => onDate == null ? x.IsArchive == true : x.DeregistrationDate != null && x.DeregistrationDate < onDate;
            if (onDate != null)
            {
                rows = rows.Where(x => x.RegistrationDate < onDate);
                if (selectType == 1)
                    rows = rows.Where(x => !isArchive(x));
                else if (selectType == 2)
                    rows = rows.Where(x => isArchive(x));
            }
            if (!loadFullArchive)
            {
                var all = rows.ToList();
                var carIds = all.Where(isArchive).Select(x => x.Car_Id).Distinct().ToList();
                var latest = new HashSet<long>(Set.Where(x => carIds.Contains(x.Car_Id) && (onDate == null || x.RegistrationDate < onDate))
                    .GroupBy(x => x.Car_Id).Select(g => g.Max(x => x.Id)).ToList());
                rows = all.Where(x => !isArchive(x) || latest.Contains(x.Id));
            }
            if (reportDate != null)
            {
                var end = reportDate.Value.Date.AddDays(1);
                rows = rows.Where(x => x.RegistrationDate == null || x.RegistrationDate < end);
            }

            if (markList != null && markList.Count > 0)
            {
                var names = _context.DbSet<Mark>().Where(x => markList.Contains(x.Id)).Select(x => x.Name).ToList();
                rows = rows.Where(x => names.Contains(x.Mark));
            }
            if (personList != null && personList.Count > 0)
                rows = rows.Where(x => x.Person_Id != null && personList.Contains(x.Person_Id.Value));
            if (activityTypeIds != null && activityTypeIds.Count > 0)
            {
                var names = _context.DbSet<ActivityType>().Where(x => activityTypeIds.Contains(x.Id)).Select(x => x.Name).ToList();
                rows = rows.Where(x => names.Contains(x.ActivityTypeName));
            }
            if (personGroupIds != null && personGroupIds.Count > 0)
                rows = rows.Where(x => x.PersonGroup_Id != null && personGroupIds.Contains(x.PersonGroup_Id.Value));

            rows = rows.Where(x => Within(x.RegistrationDate, registrationDateFrom, registrationDateTo)
                && Within(x.DeregistrationDate, deregistrationDateFrom, deregistrationDateTo)
                && Within(x.SvrIssueDate, svrDateFrom, svrDateTo)
                && Within(x.CheckupDate, checkupDateFrom, checkupDateTo)
                && (enginePowerFrom == null || x.EnginePowerLS >= enginePowerFrom)
                && (enginePowerTo == null || x.EnginePowerLS <= enginePowerTo)
                && (issueYearFrom == null || x.IssueYear >= issueYearFrom)
                && (issueYearTo == null || x.IssueYear <= issueYearTo));

            rows = rows.Where(x => Has(mark, x.Mark)
                && Has(grz, x.IssuedGrz, x.GrzSerieNumber)
                && Has(svr, x.IssuedSvr, x.CurrentSvr)
                && Has(psm, x.IssuedPsm, x.CurrentPsm, x.PSMSerieNumber)
                && Has(color, x.Color)
                && Has(engineModel, x.EngineModel)
                && Has(vin, x.VIN)
                && Has(engineNumber, x.EngineNumber)
                && Has(workNumber, x.WorkNumber)
                && Has(transmissionNumber, x.TransmissionNumber)
                && Has(mainAxleNumber, x.MainAxleNumber, x.OtherAxleNumbers)
                && Has(personName, x.PersonName)
                && Has(inn, x.Inn)
                && Has(ogrn, x.Ogrn)
                && Has(kpp, x.Kpp)
                && Has(activityTypeName, x.ActivityTypeName)
                && (string.IsNullOrWhiteSpace(personNumber) || (x.PersonNumber.HasValue && x.PersonNumber.Value.ToString() == personNumber.Trim())));

            rows = rows.OrderBy(x => x.Id);
            if (top >= 0)
                rows = rows.Take(top);
            return rows.ToList();
        }

        /// <summary>Whether the date is within the days from and to (a null bound is open; a null date is within open bounds only).</summary>
        private static bool Within(System.DateTime? date, System.DateTime? from, System.DateTime? to)
        {
            if (from == null && to == null)
                return true;
            return date != null && (from == null || date >= from.Value.Date) && (to == null || date < to.Value.Date.AddDays(1));
        }

        /// <summary>Whether one of the values holds the text (an empty text is in every value), spaces and case left aside.</summary>
        private static bool Has(string text, params string[] values)
        {
            if (string.IsNullOrWhiteSpace(text))
                return true;
            var part = text.Replace(" ", string.Empty).ToUpper();
            return values.Any(v => v != null && v.Replace(" ", string.Empty).ToUpper().Contains(part));
        }
    }
}
