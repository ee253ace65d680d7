using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// The queries of the car, check-up and inspection reports. Each counts the stored registrations
    /// and check-ups of the office asked for (all offices when null) as of the date or in the period
    /// given, whole days included.
    /// </summary>
    public class CarReportDAO : AbstractDAO<CarReportView>
    {
        private static readonly string[] OwnerTypes = { "ВСЕ", "АПК", "ФЛ", "ЮЛ" };

        public CarReportDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The check-ups of registered and temporarily registered cars made in the period, by date.</summary>
        public List<CheckupReportView> ReportCheckup(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate)
        {
            var registered = _context.DbSet<CheckupRegisteredCarOperation>().In(inspectorate_Id, beginDate, endDate).Select(x => x.Id);
            var temporary = _context.DbSet<CheckupTempRegistrationCarOperation>().In(inspectorate_Id, beginDate, endDate).Select(x => x.Id);
            return _context.DbSet<CheckupReportView>().AsNoTracking().Where(x => registered.Contains(x.Id) || temporary.Contains(x.Id))
                .OrderBy(x => x.OperationDate).ThenBy(x => x.Id).ToList();
        }

        /// <summary>
        /// One row per owner of the cars registered on the date, with the numbers by kind; with
        /// byInspectorate one row per owner and registering office.
        /// </summary>
        public List<CarReportView> ReportCarByOwner(long? inspectorate_Id, DateTime? reportDate, bool byInspectorate)
        {
            var cars = ReportFacts.RegisteredOn(_context, reportDate, inspectorate_Id);
            return OwnerRows(cars.GroupBy(x => new { x.Car.Person_Id, Office = byInspectorate ? x.Inspectorate_Id : null }),
                g => g.Key.Office ?? g.Min(x => x.Inspectorate_Id), null);
        }

        /// <summary>
        /// The check-up plan: one row per owner, office and next check-up date of the cars
        /// registered on the date that are subject to check-ups, by office and date.
        /// </summary>
        public List<CarReportView> ReportPlanCheckup(long? inspectorate_Id, DateTime? reportDate)
        {
            var cars = ReportFacts.RegisteredOn(_context, reportDate, inspectorate_Id).Where(x => !x.IsNotCheckUp && x.Car.NextCheckupDate != null);
            return OwnerRows(cars.GroupBy(x => new { x.Car.Person_Id, x.Inspectorate_Id, x.Car.NextCheckupDate.Value.Date }),
                g => g.Key.Inspectorate_Id, g => g.Key.Date);
        }

        /// <summary>
        /// Four rows per office (OwnerType "АПК", "КФХ", "ФЛ", "ЮЛ", the owner kinds the report writes)
        /// with the cars registered on the date (no agro-industrial or farm owners are known to the
        /// stored data: those count 0).
        /// </summary>
        public List<CarReportView> ReportCarByGroupOwner(long? inspectorate_Id, DateTime? reportDate)
        {
            return OfficeRows(ReportFacts.RegisteredOn(_context, reportDate, inspectorate_Id), inspectorate_Id, new[] { "АПК", "КФХ", "ФЛ", "ЮЛ" }, Offices()).ToList();
        }

        /// <summary>
        /// One row per office with the cars registered on the date and their owners, in all and by
        /// owner group (no agro-industrial or farm owners are known to the stored data: those count 0).
        /// </summary>
        public List<CarInspectorateApkReportView> ReportCarByInspectorateAndGroupOwner(long? inspectorate_Id, DateTime? reportDate)
        {
            var cars = ReportFacts.RegisteredOn(_context, reportDate, inspectorate_Id);
            return ReportFacts.Offices(_context, inspectorate_Id, Current.RegionCode).Select(office =>
            {
                var own = cars.Where(x => x.Inspectorate_Id == office.Id).ToList();
                Func<Func<CarFact, bool>, int> owners = f => own.Where(f).Select(x => x.Car.Person_Id).Distinct().Count();
                return new CarInspectorateApkReportView
                {
                    Id = office.Id,
                    InspectorateCode = office.Code,
                    InspectorateName = office.Name,
                    TotalCount = own.Count,
                    PhysicalTotalCount = own.Count(x => !x.IsJuridical),
                    JuridicalTotalCount = own.Count(x => x.IsJuridical),
                    PersonCount = owners(x => true),
                    PhysicalPersonCount = owners(x => !x.IsJuridical),
                    JuridicalPersonCount = owners(x => x.IsJuridical)
                };
            }).ToList();
        }

        /// <summary>
        /// Four rows per office (OwnerType "ВСЕ", "АПК", "ФЛ", "ЮЛ") with the cars registered on the
        /// date, then the four totals ("ИТОГО", "ИТОГО АПК", "ИТОГО ФЛ", "ИТОГО ЮЛ"). The stored
        /// data knows no agro-industrial (АПК) owners, so those rows count 0.
        /// </summary>
        public List<CarReportView> ReportCarByInspectorateAndGroupOwnerDetailed(long? inspectorate_Id, DateTime? reportDate)
        {
            var cars = ReportFacts.RegisteredOn(_context, reportDate, inspectorate_Id);
            var offices = Offices();
            var result = OfficeRows(cars, inspectorate_Id, OwnerTypes, offices).ToList();
            result.AddRange(OwnerTypes.Select(t => Row(OfType(cars, t), null, offices, null, t == "ВСЕ" ? "ИТОГО" : "ИТОГО " + t)));
            return result;
        }

        /// <summary>One row per registering office and address object (town, village, district) of the owners of the cars registered on the date.</summary>
        public List<CarReportView> ReportCarByAddress(long? inspectorate_Id, DateTime? reportDate)
        {
            var cars = ReportFacts.RegisteredOn(_context, reportDate, inspectorate_Id);
            var places = AddressObjects(cars);
            var offices = Offices();
            return cars.GroupBy(x => new { x.Inspectorate_Id, Place = places[x.Car.Person_Id ?? 0] }).Select(g =>
            {
                var row = Row(g, g.Key.Inspectorate_Id, offices, null, null);
                row.AddressObjectName = g.Key.Place;
                return row;
            }).OrderBy(x => x.InspectorateCode).ThenBy(x => x.AddressObjectName).ToList();
        }

        /// <summary>One row per office with the cars it registered that stood registered on the date.</summary>
        public List<CarReportView> ReportCarByInspectorate(long? inspectorate_Id, DateTime? reportDate)
        {
            return ByOffice(ReportFacts.RegisteredOn(_context, reportDate, inspectorate_Id), inspectorate_Id);
        }

        /// <summary>One row per office with the cars it registered in the period.</summary>
        public List<CarReportView> ReportCarRegistration(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate)
        {
            return ByOffice(Registrations(inspectorate_Id, beginDate, endDate), inspectorate_Id);
        }

        /// <summary>One row per registering office with its cars deregistered in the period.</summary>
        public List<CarReportView> ReportCarDeregistration(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate)
        {
            return ByOffice(Deregistrations(inspectorate_Id, beginDate, endDate), inspectorate_Id);
        }

        /// <summary>One row per month of the period with the cars registered in it by kind.</summary>
        public List<CarOperationDiagramView> ReportCarRegistrationDiagram(long? inspectorate_Id, DateTime beginDate, DateTime endDate)
        {
            return CarDiagram(Registrations(inspectorate_Id, beginDate, endDate), x => x.Car.RegistrationDate, beginDate, endDate);
        }

        /// <summary>One row per month of the period with the cars deregistered in it by kind.</summary>
        public List<CarOperationDiagramView> ReportCarDeregistrationDiagram(long? inspectorate_Id, DateTime beginDate, DateTime endDate)
        {
            return CarDiagram(Deregistrations(inspectorate_Id, beginDate, endDate), x => x.Car.DeregistrationDate, beginDate, endDate);
        }

        /// <summary>One row per month of the period with the check-ups made in it, passed, failed and failed by the faulty unit.</summary>
        public List<CheckupDiagramView> ReportCheckupDiagram(long? inspectorate_Id, DateTime beginDate, DateTime endDate)
        {
            var checkups = ReportFacts.Checkups(_context, inspectorate_Id, beginDate, endDate);
            return Months(beginDate, endDate).Select(m =>
            {
                var k = checkups.Where(x => x.OperationDate.Value.Year == m.Year && x.OperationDate.Value.Month == m.Month).ToList();
                Func<long, int> result = r => k.Count(x => x.CheckupResult_Id == r);
                return new CheckupDiagramView
                {
                    Id = m.Year * 100 + m.Month,
                    CurrentMonth = m,
                    TotalCount = k.Count,
                    PassedCount = k.Count(x => x.IsPassed),
                    NotPassedCount = k.Count(x => !x.IsPassed),
                    BreaksCount = result(9),
                    EngineCount = result(10),
                    LightsCount = result(11),
                    WheelsCount = result(12),
                    OtherCount = result(14)
                };
            }).ToList();
        }

        /// <summary>
        /// The form KCH-1: a row for all cars (PositionNumber 3) and one per top mark group (3 + its
        /// id) with the cars registered at the end of the period and the check-ups made in it.
        /// </summary>
        public List<ReportKCH1View> ReportKCH1(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate)
        {
            var cars = ReportFacts.RegisteredOn(_context, endDate, inspectorate_Id);
            var checkups = ReportFacts.Checkups(_context, inspectorate_Id, beginDate, endDate);
            var groups = new List<long> { 0 };
            groups.AddRange(_context.DbSet<MarkGroup>().Where(x => x.ParentMarkGroup_Id == null).OrderBy(x => x.Id).Select(x => x.Id));
            return groups.Select(id =>
            {
                var c = cars.Where(x => id == 0 || x.MarkGroup_Id == id).ToList();
                var k = checkups.Where(x => id == 0 || x.MarkGroup_Id == id).ToList();
                Func<long, int> result = r => k.Count(x => x.CheckupResult_Id == r);
                return new ReportKCH1View
                {
                    Id = id,
                    PositionNumber = (int)id + 3,
                    PersonCount = c.Select(x => x.Car.Person_Id).Distinct().Count(),
                    Row1 = c.Count,
                    Row2 = c.Count(x => !x.IsNotCheckUp),
                    Row3 = k.Count,
                    Row4 = k.Count(x => x.IsPassed),
                    Row5 = k.Count(x => !x.IsPassed),
                    Row6 = result(9),
                    Row7 = result(10),
                    Row8 = result(11),
                    Row9 = result(12),
                    Row10 = result(14)
                };
            }).ToList();
        }

        /// <summary>The short form KCH-1: the rows of <see cref="ReportKCH1"/>.</summary>
        public List<ReportKCH1View> ReportKCH1New(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate)
        {
            return ReportKCH1(inspectorate_Id, beginDate, endDate);
        }

        /// <summary>The detailed form KCH-1: the rows of <see cref="ReportKCH1"/>.</summary>
        public List<ReportKCH1View> ReportKCH1NewDetailed(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate)
        {
            return ReportKCH1(inspectorate_Id, beginDate, endDate);
        }

        /// <summary>
        /// PersonCount: the owners of the cars of the mark group (all cars for 0) registered at the
        /// end of the period; with repeatable, only those of them checked in the period and before it.
        /// </summary>
        public ReportKCH1View ReportKCH1NewSubPerson(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate, int markGroupId, bool repeatable)
        {
            return repeatable
                ? ReportKCH1NewDetailedSubPerson(inspectorate_Id, beginDate, endDate, markGroupId, false, true)
                : new ReportKCH1View { Id = markGroupId, PositionNumber = markGroupId + 3, PersonCount = Owners(inspectorate_Id, endDate, markGroupId).Count };
        }

        /// <summary>
        /// PersonCount: of the owners of the cars of the mark group (all cars for 0) registered at
        /// the end of the period, those checked in the period for the first time (isNew), those
        /// checked in the period and before it (isRepeatable), or those not checked in it (neither).
        /// </summary>
        public ReportKCH1View ReportKCH1NewDetailedSubPerson(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate, int markGroupId, bool isNew, bool isRepeatable)
        {
            var owners = Owners(inspectorate_Id, endDate, markGroupId);
            var checkedIn = new HashSet<long?>(ReportFacts.Checkups(_context, inspectorate_Id, beginDate, endDate).Select(x => x.Person_Id));
            var checkedBefore = new HashSet<long?>(beginDate == null ? new List<long?>()
                : ReportFacts.Checkups(_context, inspectorate_Id, null, beginDate.Value.AddDays(-1)).Select(x => x.Person_Id));
            var count = owners.Count(x => isNew ? checkedIn.Contains(x) && !checkedBefore.Contains(x)
                : isRepeatable ? checkedIn.Contains(x) && checkedBefore.Contains(x) : !checkedIn.Contains(x));
            return new ReportKCH1View { Id = markGroupId, PositionNumber = markGroupId + 3, PersonCount = count };
        }

        /// <summary>
        /// The consolidated check-up report of the period: a row per office of the current region
        /// (TempNumber 0), with withDetails followed by a row per inspector who made check-ups there
        /// (TempNumber 1, 2, ...). isFL counts only private (physical) owners; isApk counts
        /// agro-industrial owners, whom the stored data does not know, so its counts are 0.
        /// </summary>
        public List<ReportKCH1ConsolidatedView> ReportKCH1Consolidated(DateTime? beginDate, DateTime? endDate, bool isApk, bool isFL, bool withDetails)
        {
            return Consolidated(beginDate, endDate, isApk, isFL, true, withDetails);
        }

        /// <summary>Variant 3 of the consolidated report: the office rows of <see cref="ReportKCH1Consolidated"/>.</summary>
        public List<ReportKCH1ConsolidatedView> GetReportKCH1ConsolidatedVar3(DateTime? beginDate, DateTime? endDate, bool isApk, bool isFL)
        {
            return Consolidated(beginDate, endDate, isApk, isFL, true, false);
        }

        /// <summary>Variant 3 of the consolidated report: the inspector rows of <see cref="ReportKCH1Consolidated"/>, without office rows.</summary>
        public List<ReportKCH1ConsolidatedView> GetReportKCH1ConsolidatedVar3Details(DateTime? beginDate, DateTime? endDate, bool isApk, bool isFL)
        {
            return Consolidated(beginDate, endDate, isApk, isFL, false, true);
        }

        /// <summary>The registered cars whose data last changed in the period, by plate.</summary>
        public List<SupervisionCarRegisterView> ReportSupervisionCar(DateTime beginDate, DateTime endDate)
        {
            DateTime from = beginDate.Date, to = endDate.Date.AddDays(1);
            return _context.DbSet<SupervisionCarRegisterView>().AsNoTracking().Where(x => x.LastDateEdit >= from && x.LastDateEdit < to)
                .OrderBy(x => x.IssuedGrz).ToList();
        }

        /// <summary>The owners of registered cars with an operation in the period, one row each, by name.</summary>
        public List<SupervisionCarRegisterView> ReportSupervisionPerson(DateTime beginDate, DateTime endDate)
        {
            DateTime from = beginDate.Date, to = endDate.Date.AddDays(1);
            return _context.DbSet<SupervisionCarRegisterView>().AsNoTracking().Where(x => x.LastDateEditPerson >= from && x.LastDateEditPerson < to)
                .OrderBy(x => x.Name).ToList().GroupBy(x => new { x.Name, x.INN, x.Addresperson }).Select(g => g.First()).ToList();
        }

        /// <summary>
        /// The transport tax of the cars the office registered, for the months of the period each of
        /// them stood registered (the months and the sum are those of the period), by owner.
        /// </summary>
        public List<ReportTransportTaxView> ReportTransportTax(long? inspectorate_Id, DateTime beginDate, DateTime endDate)
        {
            DateTime first = new DateTime(beginDate.Year, beginDate.Month, 1), last = new DateTime(endDate.Year, endDate.Month, 1);
            var rows = (from v in _context.DbSet<ReportTransportTaxView>().AsNoTracking()
                        join o in _context.DbSet<CarOperation>() on v.Id equals o.Id
                        where v.BeginDate <= last && v.EndDate >= first && (inspectorate_Id == null || o.Inspectorate_Id == inspectorate_Id)
                        orderby v.OwnerName, v.RegistrationDate
                        select v).ToList();
            foreach (var row in rows)
            {
                row.BeginDate = row.BeginDate < first ? first : row.BeginDate;
                row.EndDate = row.EndDate > last ? last : row.EndDate;
                row.Months = (row.EndDate.Year - row.BeginDate.Year) * 12 + row.EndDate.Month - row.BeginDate.Month + 1;
                var sum = row.EnginePower * row.TaxRate * row.Months / 12;
                row.TaxSum = sum == null ? null : (decimal?)Math.Round(sum.Value, 2, MidpointRounding.AwayFromZero);
            }
            return rows;
        }

        private List<CarFact> Registrations(long? inspectorateId, DateTime? beginDate, DateTime? endDate)
        {
            DateTime? from = beginDate?.Date, to = endDate?.Date.AddDays(1);
            return ReportFacts.Cars(_context, v => v.RegistrationDate != null && (from == null || v.RegistrationDate >= from)
                && (to == null || v.RegistrationDate < to), inspectorateId);
        }

        private List<CarFact> Deregistrations(long? inspectorateId, DateTime? beginDate, DateTime? endDate)
        {
            DateTime? from = beginDate?.Date, to = endDate?.Date.AddDays(1);
            return ReportFacts.Cars(_context, v => v.DeregistrationDate != null && (from == null || v.DeregistrationDate >= from)
                && (to == null || v.DeregistrationDate < to), inspectorateId);
        }

        /// <summary>The first days of the months from the begin date's to the end date's.</summary>
        private static IEnumerable<DateTime> Months(DateTime beginDate, DateTime endDate)
        {
            for (var month = new DateTime(beginDate.Year, beginDate.Month, 1); month <= endDate; month = month.AddMonths(1))
                yield return month;
        }

        private static List<CarOperationDiagramView> CarDiagram(List<CarFact> cars, Func<CarFact, DateTime?> date, DateTime beginDate, DateTime endDate)
        {
            return Months(beginDate, endDate).Select(m =>
            {
                var row = ReportFacts.Count(cars.Where(x => date(x).Value.Year == m.Year && date(x).Value.Month == m.Month));
                return new CarOperationDiagramView
                {
                    Id = m.Year * 100 + m.Month,
                    CurrentMonth = m,
                    TotalCount = row.TotalCount,
                    TrailerCount = row.TrailerCount,
                    CarCount = row.CarCount,
                    TractorCount = row.TractorCount,
                    RoadBuildingCount = row.RoadBuildingCount,
                    OtherCount = row.OtherCount,
                    AgriculturalCount = row.AgriculturalCount
                };
            }).ToList();
        }

        private Dictionary<long, Inspectorate> Offices()
        {
            return _context.DbSet<Inspectorate>().ToDictionary(x => x.Id);
        }

        /// <summary>The rows of each office of the report (the inspectorate's, or the region's for null), one an owner type.</summary>
        private IEnumerable<CarReportView> OfficeRows(List<CarFact> cars, long? inspectorate_Id, string[] ownerTypes, Dictionary<long, Inspectorate> offices)
        {
            return ReportFacts.Offices(_context, inspectorate_Id, Current.RegionCode).SelectMany(office => ownerTypes
                .Select(t => Row(OfType(cars.Where(x => x.Inspectorate_Id == office.Id), t), office.Id, offices, null, t)));
        }

        /// <summary>A row counting the cars, for the office (none when null), with the owner group and type given.</summary>
        private static CarReportView Row(IEnumerable<CarFact> cars, long? officeId, Dictionary<long, Inspectorate> offices, string personGroupName, string ownerType)
        {
            var row = ReportFacts.Count(cars);
            Inspectorate office = officeId == null ? null : offices[officeId.Value];
            row.Id = officeId ?? 0;
            row.Inspectorate_Id = officeId;
            row.InspectorateCode = office?.Code;
            row.InspectorateName = office?.Name;
            row.PersonGroupName = personGroupName;
            row.OwnerType = ownerType;
            return row;
        }

        private List<CarReportView> ByOffice(List<CarFact> cars, long? inspectorateId)
        {
            var offices = Offices();
            return ReportFacts.Offices(_context, inspectorateId, Current.RegionCode)
                .Select(office => Row(cars.Where(x => x.Inspectorate_Id == office.Id), office.Id, offices, null, null)).ToList();
        }

        private static IEnumerable<CarFact> OfType(IEnumerable<CarFact> cars, string ownerType)
        {
            return cars.Where(x => ownerType == "ВСЕ" || ownerType == "ФЛ" && !x.IsJuridical || ownerType == "ЮЛ" && x.IsJuridical);
        }

        /// <summary>
        /// One row per group of the cars of one owner (Id = Person.Id) with the owner's data, the
        /// office the key gives and the next check-up date (the key's, else the earliest).
        /// </summary>
        private List<CarReportView> OwnerRows<TKey>(IEnumerable<IGrouping<TKey, CarFact>> groups, Func<IGrouping<TKey, CarFact>, long?> office,
            Func<IGrouping<TKey, CarFact>, DateTime?> nextCheckupDate)
        {
            var list = groups.ToList();
            var places = AddressObjects(list.SelectMany(g => g));
            var offices = Offices();
            return list.Select(g =>
            {
                var owner = g.First();
                var row = Row(g, office(g), offices, owner.Car.PersonGroupName, owner.IsJuridical ? "ЮЛ" : "ФЛ");
                row.Id = owner.Car.Person_Id ?? 0;
                row.Name = owner.Car.PersonName;
                row.Address = owner.Car.PersonAddress;
                row.AddressObjectName = places[row.Id];
                row.PhoneNumber = owner.Car.PersonPhoneNumber;
                row.NextCheckupDate = nextCheckupDate == null ? g.Min(x => x.Car.NextCheckupDate) : nextCheckupDate(g);
                return row;
            }).OrderBy(x => x.InspectorateCode).ThenBy(x => x.Name).ThenBy(x => x.NextCheckupDate).ToList();
        }

        /// <summary>The address object of each owner of the cars: the town, else the village, the district or the region of the address.</summary>
        private Dictionary<long, string> AddressObjects(IEnumerable<CarFact> cars)
        {
            var ids = cars.Select(x => x.Car.Person_Id ?? 0).Distinct().ToList();
            var places = _context.DbSet<Person>().Where(x => ids.Contains(x.Id))
                .Select(x => new { x.Id, x.Address.City, x.Address.Village, x.Address.RegionDistrict, Region = x.Address.Region.Name }).ToList()
                .ToDictionary(x => x.Id, x => new[] { x.City, x.Village, x.RegionDistrict, x.Region }.FirstOrDefault(s => !string.IsNullOrWhiteSpace(s)));
            return ids.ToDictionary(x => x, x => places.ContainsKey(x) ? places[x] : null);
        }

        /// <summary>The owners of the cars of the mark group (all for 0) registered by the office at the end of the day.</summary>
        private List<long?> Owners(long? inspectorateId, DateTime? date, int markGroupId)
        {
            return ReportFacts.RegisteredOn(_context, date, inspectorateId).Where(x => markGroupId == 0 || x.MarkGroup_Id == markGroupId)
                .Select(x => x.Car.Person_Id).Distinct().ToList();
        }

        private List<ReportKCH1ConsolidatedView> Consolidated(DateTime? beginDate, DateTime? endDate, bool isApk, bool isFL, bool officeRows, bool inspectorRows)
        {
            var checkups = ReportFacts.Checkups(_context, null, beginDate, endDate).Where(x => !isApk && (!isFL || !x.IsJuridical)).ToList();
            var inspectors = _context.DbSet<Inspector>().ToDictionary(x => x.Id, x => x.FullName);
            var result = new List<ReportKCH1ConsolidatedView>();
            foreach (var office in ReportFacts.Offices(_context, null, Current.RegionCode))
            {
                var own = checkups.Where(x => x.Inspectorate_Id == office.Id).ToList();
                if (officeRows)
                    result.Add(ConsolidatedRow(office.Id, office, null, 0, own));
                if (inspectorRows)
                {
                    int number = 0;
                    foreach (var g in own.Where(x => x.Inspector_Id != null).GroupBy(x => x.Inspector_Id.Value).OrderBy(g => inspectors[g.Key]))
                        result.Add(ConsolidatedRow(-g.Key, office, inspectors[g.Key], ++number, g));
                }
            }
            return result;
        }

        /// <summary>
        /// A row of the consolidated report: the check-ups of all cars (RowTotal), of self-propelled
        /// ones (RowSam), of trailers (RowS) and of categories 1 to 9 (Row1 to Row9), each done,
        /// passed, not passed and with a certificate issued (columns 1 to 4).
        /// </summary>
        private static ReportKCH1ConsolidatedView ConsolidatedRow(long id, Inspectorate office, string personName, int number, IEnumerable<CheckupFact> checkups)
        {
            var row = new ReportKCH1ConsolidatedView { Id = id, InspectorateCode = office.Code, InspectorateName = office.Name, PersonName = personName, TempNumber = number };
            var blocks = new Dictionary<string, Func<CheckupFact, bool>> { { "RowTotal", x => true }, { "RowSam", x => !x.IsTrailer }, { "RowS", x => x.IsTrailer } };
            for (long category = 1; category <= 9; category++)
            {
                var c = category;
                blocks.Add("Row" + c, x => x.Category_Id == c);
            }
            var columns = new Func<CheckupFact, bool>[] { x => true, x => x.IsPassed, x => !x.IsPassed, x => x.HasCertificate };
            foreach (var block in blocks)
                for (int column = 0; column < columns.Length; column++)
                    typeof(ReportKCH1ConsolidatedView).GetProperty(block.Key + (column + 1))
                        .SetValue(row, checkups.Count(x => block.Value(x) && columns[column](x)));
            return row;
        }
    }
}
