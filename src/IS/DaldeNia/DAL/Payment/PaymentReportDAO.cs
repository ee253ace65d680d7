using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.Registration.Views;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Payment
{
    /// <summary>
    /// The queries of the consolidated work reports: one row per office of a region, or for the one
    /// office asked for, by office code.
    /// </summary>
    public class PaymentReportDAO : AbstractDAO<ReportMediumView>
    {
        private static readonly long[] ChangeTypes = { PlatformOperationTypeConsts.CarDuplicateOperation, 25, PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation };

        public PaymentReportDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The short work report of the period: the cars registered at its end, the check-ups
        /// passed and certificates issued, the registrations (first and repeated), deregistrations
        /// (sales, write-offs), pledges, leasings begun and registration certificates issued at
        /// registrations and at changes. No agro-industrial (APK) owners are known: those count 0.
        /// </summary>
        public List<CheckupConsolidationReportShortView> GetConsolidatedReportShort(long? inspectorate_Id, DateTime beginDate, DateTime endDate, int regionCode)
        {
            DateTime from = beginDate.Date, to = endDate.Date.AddDays(1);
            var cars = ReportFacts.RegisteredOn(_context, endDate, inspectorate_Id);
            var checkups = ReportFacts.Checkups(_context, inspectorate_Id, beginDate, endDate);
            var operations = ReportFacts.Operations(_context, inspectorate_Id, beginDate, endDate);
            var deregistrations = Deregistrations(inspectorate_Id, beginDate, endDate);
            var carOperations = _context.DbSet<CarOperation>();
            var registrations = carOperations.In(inspectorate_Id, beginDate, endDate)
                .Where(x => x.OperationType_Id == ReportFacts.Registration || ChangeTypes.Contains(x.OperationType_Id.Value))
                .Select(x => new
                {
                    x.Inspectorate_Id,
                    x.OperationType_Id,
                    IsRepeated = carOperations.Any(e => e.Car_Id == x.Car_Id && e.OperationType_Id == ReportFacts.Registration && e.Id < x.Id),
                    IsNewSvr = x.OperationSpecialDocument.Any(d => d.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Svr)
                        || x.SvrNumber != null && !carOperations.Any(p => p.Car_Id == x.Car_Id && p.Id < x.Id && p.SvrNumber == x.SvrNumber && p.SvrSerie == x.SvrSerie)
                }).ToList();
            return ReportFacts.Offices(_context, inspectorate_Id, regionCode).Select(office =>
            {
                var regs = registrations.Where(x => x.Inspectorate_Id == office.Id).ToList();
                var deregs = deregistrations.Where(x => x.Inspectorate_Id == office.Id).ToList();
                int allCar = cars.Count(x => x.Inspectorate_Id == office.Id);
                int allCheckup = checkups.Count(x => x.Inspectorate_Id == office.Id && x.IsPassed);
                return new CheckupConsolidationReportShortView
                {
                    Id = office.Id,
                    InspectorateName = office.Name,
                    AllCar = allCar,
                    AllAPK = 0,
                    AllCheckup = allCheckup,
                    APKCheckup = 0,
                    AllGaveCheckup = operations.Count(x => x.Inspectorate_Id == office.Id && x.Certificates > 0),
                    APKGaveCheckup = 0,
                    RegistrationCount = regs.Count(x => x.OperationType_Id == ReportFacts.Registration && !x.IsRepeated),
                    ReregistrationCount = regs.Count(x => x.OperationType_Id == ReportFacts.Registration && x.IsRepeated),
                    DeregistrationChangeOwnerCount = deregs.Count(x => x.DeregistrationReason_Id == DeregistrationReasonConsts.Sale),
                    DeregistrationWriteOffCount = deregs.Count(x => x.DeregistrationReason_Id == DeregistrationReasonConsts.WriteOff
                        || x.OperationType_Id == PlatformOperationTypeConsts.CarDeregistrationWriteoffOperation),
                    MorgaggeCount = operations.Count(x => x.Inspectorate_Id == office.Id && (x.OperationType_Id == PlatformOperationTypeConsts.MortgageOperation || x.OperationType_Id == 34)),
                    LeasingCount = cars.Count(x => x.Inspectorate_Id == office.Id && x.Car.LeasingStartDate >= from && x.Car.LeasingStartDate < to),
                    GaveCertificateCount = regs.Count(x => x.OperationType_Id == ReportFacts.Registration && x.IsNewSvr),
                    ChangeCertificateCount = regs.Count(x => x.OperationType_Id != ReportFacts.Registration && x.IsNewSvr),
                    ProccentChechup = allCar == 0 ? 0 : Math.Round(allCheckup * 100m / allCar, 2, MidpointRounding.AwayFromZero),
                    ProccentChechupAPK = 0
                };
            }).ToList();
        }

        /// <summary>
        /// The medium work report: the rows of the read model ReportMediumView, which holds the
        /// figures of the current calendar year and of the year before (it counts new and repeated
        /// registrations itself, in place of the named database function).
        /// </summary>
        public List<ReportMediumView> ReportConsolidatedMedium(long? inspectorate_Id, DateTime beginDate, DateTime endDate, string registrationFunction, int? regionCode)
        {
            return OfficeRows<ReportMediumView>(inspectorate_Id, regionCode ?? Current.RegionCode);
        }

        /// <summary>
        /// The work report of the Khanty-Mansi form for the period: registrations, deregistrations
        /// (and those with transit plates), check-ups and temporary registrations of physical and
        /// juridical owners, registration certificates issued, protocols drawn up, changes of
        /// registration data and aggregate blanks issued.
        /// </summary>
        public List<ReportConsolidatedKHMAO> ReportConsolidatedKHMAO(long? inspectorate_Id, DateTime beginDate, DateTime endDate, int? regionCode)
        {
            var operations = ReportFacts.Operations(_context, inspectorate_Id, beginDate, endDate);
            var deregistrations = Deregistrations(inspectorate_Id, beginDate, endDate);
            var checkups = ReportFacts.Checkups(_context, inspectorate_Id, beginDate, endDate);
            DateTime from = beginDate.Date, to = endDate.Date.AddDays(1);
            var protocols = _context.DbSet<AdministrativeViolation>()
                .Where(x => (inspectorate_Id == null || x.Inspectorate_Id == inspectorate_Id) && x.ProtocolDate >= from && x.ProtocolDate < to)
                .Select(x => x.Inspectorate_Id).ToList();
            return ReportFacts.Offices(_context, inspectorate_Id, regionCode ?? Current.RegionCode).Select(office =>
            {
                var ops = operations.Where(x => x.Inspectorate_Id == office.Id).ToList();
                var deregs = deregistrations.Where(x => x.Inspectorate_Id == office.Id).ToList();
                var checks = checkups.Where(x => x.Inspectorate_Id == office.Id).ToList();
                // Other inspectorates' check-ups are stored as temporary registrations: not counted as one.
                Func<long, bool, int> ofType = (type, juridical) => ops.Count(x => x.OperationType_Id == type && !x.IsCheckup && x.IsJuridical == juridical);
                return new ReportConsolidatedKHMAO
                {
                    InspectorateName = office.Name,
                    RegistrationCountPh = ofType(ReportFacts.Registration, false),
                    RegistrationCountJr = ofType(ReportFacts.Registration, true),
                    DeregistrationCountPh = deregs.Count(x => !x.IsJuridical),
                    DeregistrationCountJr = deregs.Count(x => x.IsJuridical),
                    DeregistrationWithTransitCountPh = deregs.Count(x => !x.IsJuridical && x.HasTransit),
                    DeregistrationWithTransitCountJr = deregs.Count(x => x.IsJuridical && x.HasTransit),
                    CheckupCountPh = checks.Count(x => !x.IsJuridical),
                    CheckupCountJr = checks.Count(x => x.IsJuridical),
                    TempRegistrationCountPh = ofType(PlatformOperationTypeConsts.TempRegistrationOperation, false),
                    TempRegistrationCountJr = ofType(PlatformOperationTypeConsts.TempRegistrationOperation, true),
                    CertificateTotalCount = ops.Sum(x => x.Svrs),
                    ProtocolCount = protocols.Count(x => x == office.Id),
                    PsmDataChangeCount = ops.Count(x => x.OperationType_Id == 25),
                    AggregateCertificateCountPh = ops.Where(x => !x.IsJuridical).Sum(x => x.Aggregates),
                    AggregateCertificateCountJr = ops.Where(x => x.IsJuridical).Sum(x => x.Aggregates)
                };
            }).ToList();
        }

        /// <summary>
        /// The work report of the Yamal-Nenets form: the rows of the read model
        /// ReportConsolidatedJNAOView, which holds the figures of the current calendar year and of
        /// the year before.
        /// </summary>
        public List<ReportConsolidatedJNAOView> ReportConsolidatedJNAO(long? inspectorate_Id, DateTime beginDate, DateTime endDate, int? regionCode)
        {
            return OfficeRows<ReportConsolidatedJNAOView>(inspectorate_Id, regionCode ?? Current.RegionCode);
        }

        /// <summary>
        /// The reference material (Yaroslavl form) of the office, or of the offices of the current
        /// region when null: the rows of the read model ReferenceMaterialView, which holds the
        /// figures of the current calendar year and of the year before.
        /// </summary>
        public List<ReferenceMaterialView> ReportReferenceMaterialYaroslavl(Inspectorate inspectorate, DateTime beginDate, DateTime endDate)
        {
            return OfficeRows<ReferenceMaterialView>(inspectorate?.Id, Current.RegionCode);
        }

        /// <summary>The rows (Id = Inspectorate.Id) of the office, or of the offices of the region when null, by office code.</summary>
        private List<T> OfficeRows<T>(long? inspectorateId, int regionCode) where T : DomainObject
        {
            var ids = ReportFacts.Offices(_context, inspectorateId, regionCode).Select(x => x.Id).ToList();
            var rows = _context.DbSet<T>().AsNoTracking().Where(x => ids.Contains(x.Id)).ToList();
            return ids.Select(id => rows.FirstOrDefault(x => x.Id == id)).Where(x => x != null).ToList();
        }

        /// <summary>
        /// The deregistrations of the office (all offices when null) in the period. One has a transit
        /// plate when the owner was issued one after it (the deregistration window issues it as an
        /// operation of its own) for the car's work number, before the car was registered again.
        /// </summary>
        private List<Deregistration> Deregistrations(long? inspectorateId, DateTime beginDate, DateTime endDate)
        {
            var juridical = _context.DbSet<JuridicalPerson>();
            var transits = _context.DbSet<TransitIssuance>();
            var carOperations = _context.DbSet<CarOperation>();
            return _context.DbSet<CarDeregistrationOperation>().In(inspectorateId, beginDate, endDate).Select(x => new Deregistration
            {
                Inspectorate_Id = x.Inspectorate_Id,
                OperationType_Id = x.OperationType_Id,
                DeregistrationReason_Id = x.DeregistrationReason_Id,
                IsJuridical = juridical.Any(j => j.Id == x.Person_Id),
                HasTransit = transits.Any(t => t.Person_Id == x.Person_Id && t.Id > x.Id
                    && carOperations.Any(o => o.Car_Id == x.Car_Id && o.Id < x.Id && o.WorkNumber == t.WorkNumber)
                    && !carOperations.Any(o => o.Car_Id == x.Car_Id && o.Id > x.Id && o.Id < t.Id))
            }).ToList();
        }

        /// <summary>A deregistration as the work reports count it.</summary>
        private class Deregistration
        {
            public long? Inspectorate_Id { get; set; }
            public long? OperationType_Id { get; set; }
            public long? DeregistrationReason_Id { get; set; }
            public bool IsJuridical { get; set; }
            public bool HasTransit { get; set; }
        }
    }
}
