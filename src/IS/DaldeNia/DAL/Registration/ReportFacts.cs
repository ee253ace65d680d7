using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>A registration of a car (a row of CarView) with what the reports count it by.</summary>
    internal class CarFact
    {
        public CarView Car { get; set; }

        /// <summary>The office that registered the car.</summary>
        public long? Inspectorate_Id { get; set; }

        /// <summary>The top mark group of the car's name: the parent group, or the group itself.</summary>
        public long? MarkGroup_Id { get; set; }

        public bool IsNotCheckUp { get; set; }

        /// <summary>The name of the car's name reference (CarName), else the car's own name.</summary>
        public string CarName { get; set; }

        public bool IsJuridical
        {
            get { return Car.PersonGroup_Id == 2; }
        }

        public bool IsTrailer
        {
            get { return MarkGroup_Id == MarkGroupConsts.Trailer || MarkGroup_Id == MarkGroupConsts.SemiTrailer; }
        }

        /// <summary>"Trailer" (mark groups 3 and 4), "Tractor" (5), "Agricultural" (category F), "Car" (2) or "Other".</summary>
        public string Kind
        {
            get
            {
                return IsTrailer ? "Trailer" : MarkGroup_Id == MarkGroupConsts.Tractor ? "Tractor" : Car.Category == "F" ? "Agricultural"
                    : MarkGroup_Id == MarkGroupConsts.SelfPropelled ? "Car" : "Other";
            }
        }
    }

    /// <summary>A check-up of a registered or a temporarily registered car with what the reports count it by.</summary>
    internal class CheckupFact
    {
        public long Id { get; set; }
        /// <summary>The registered car checked, null for a temporarily registered one.</summary>
        public long? Car_Id { get; set; }
        public DateTime? OperationDate { get; set; }
        public long? Inspectorate_Id { get; set; }
        public long? Inspector_Id { get; set; }
        public long? Person_Id { get; set; }
        public long? CheckupResult_Id { get; set; }
        public long? MarkGroup_Id { get; set; }
        public long? Category_Id { get; set; }
        public bool HasCertificate { get; set; }
        public bool IsJuridical { get; set; }

        public bool IsPassed
        {
            get { return CheckupResult_Id == CheckupResultConsts.Passed; }
        }

        public bool IsTrailer
        {
            get { return MarkGroup_Id == MarkGroupConsts.Trailer || MarkGroup_Id == MarkGroupConsts.SemiTrailer; }
        }
    }

    /// <summary>An operation with its owner's kind and the blanks it issued, as the work reports count it.</summary>
    internal class OperationFact
    {
        public long? Inspectorate_Id { get; set; }
        public long? OperationType_Id { get; set; }
        public bool IsJuridical { get; set; }
        /// <summary>An other inspectorate's check-up, stored as a temporary registration.</summary>
        public bool IsCheckup { get; set; }
        public int Certificates { get; set; }
        public int Svrs { get; set; }
        public int Aggregates { get; set; }
        public int Transits { get; set; }
    }

    /// <summary>
    /// The stored facts the report queries count: registrations of cars in force on a date or made
    /// in a period, and check-ups made in a period, of one office or of all.
    /// </summary>
    internal static class ReportFacts
    {
        /// <summary>Operation type of a registration.</summary>
        public const long Registration = 8;

        /// <summary>
        /// The operations of the office (any office when null) made from the first to the last day
        /// of the period, each end open when null.
        /// </summary>
        public static IQueryable<T> In<T>(this IQueryable<T> query, long? inspectorateId, DateTime? begin, DateTime? end) where T : Platform.Core.Data.Operation
        {
            if (inspectorateId != null)
                query = query.Where(x => x.Inspectorate_Id == inspectorateId);
            if (begin != null)
            {
                var from = begin.Value.Date;
                query = query.Where(x => x.OperationDate >= from);
            }
            if (end != null)
            {
                var to = end.Value.Date.AddDays(1);
                query = query.Where(x => x.OperationDate < to);
            }
            return query;
        }

        /// <summary>The registrations (rows of CarView) chosen by the filter, made by the office (any when null).</summary>
        public static List<CarFact> Cars(UnitOfWorkBase context, Expression<Func<CarView, bool>> filter, long? inspectorateId)
        {
            return (from v in context.DbSet<CarView>().AsNoTracking().Where(filter)
                    join o in context.DbSet<CarOperation>() on v.Id equals o.Id
                    join c in context.DbSet<Car>() on v.Car_Id equals (long?)c.Id
                    from g in context.DbSet<MarkGroup>().Where(g => g.Id == v.MarkGroup_Id).DefaultIfEmpty()
                    where inspectorateId == null || o.Inspectorate_Id == inspectorateId
                    select new CarFact
                    {
                        Car = v,
                        Inspectorate_Id = o.Inspectorate_Id,
                        MarkGroup_Id = g.ParentMarkGroup_Id ?? v.MarkGroup_Id,
                        IsNotCheckUp = c.IsNotCheckUp,
                        CarName = c.Mark.CarName.Name ?? (c.Name == "" ? null : c.Name)
                    })
                .ToList();
        }

        /// <summary>
        /// The cars registered by the office (any when null) at the end of the day (today when
        /// null): the last registration of each car made by then, not deregistered by then.
        /// </summary>
        public static List<CarFact> RegisteredOn(UnitOfWorkBase context, DateTime? date, long? inspectorateId)
        {
            var end = (date ?? DateTime.Today).Date.AddDays(1);
            var registrations = context.DbSet<CarOperation>().Where(x => x.OperationType_Id == Registration);
            return Cars(context, v => v.RegistrationDate < end && (v.DeregistrationDate == null || v.DeregistrationDate >= end)
                && !registrations.Any(n => n.Car_Id == v.Car_Id && n.Id > v.Id && n.OperationDate < end), inspectorateId);
        }

        /// <summary>The check-ups of registered and of temporarily registered cars made by the office (any when null) in the period.</summary>
        public static List<CheckupFact> Checkups(UnitOfWorkBase context, long? inspectorateId, DateTime? begin, DateTime? end)
        {
            var registered = context.DbSet<CheckupRegisteredCarOperation>().In(inspectorateId, begin, end).Select(x => new CheckupFact
            {
                Id = x.Id,
                Car_Id = x.CarOperation.Car_Id,
                OperationDate = x.OperationDate,
                Inspectorate_Id = x.Inspectorate_Id,
                Inspector_Id = x.Inspector_Id,
                Person_Id = x.Person_Id,
                CheckupResult_Id = x.CheckupResult_Id,
                MarkGroup_Id = x.CarOperation.Car.Mark.CarName.MarkGroup.ParentMarkGroup_Id ?? (long?)x.CarOperation.Car.Mark.CarName.MarkGroup_Id,
                Category_Id = x.CarOperation.Category_Id,
                HasCertificate = x.OperationSpecialDocument.Any(d => d.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup)
            }).ToList();
            var temporary = context.DbSet<CheckupTempRegistrationCarOperation>().In(inspectorateId, begin, end).Select(x => new CheckupFact
            {
                Id = x.Id,
                OperationDate = x.OperationDate,
                Inspectorate_Id = x.Inspectorate_Id,
                Inspector_Id = x.Inspector_Id,
                Person_Id = x.Person_Id ?? x.TempRegistrationOperation.Person_Id,
                CheckupResult_Id = x.CheckupResult_Id,
                MarkGroup_Id = x.TempRegistrationOperation.MarkGroup.ParentMarkGroup_Id ?? x.TempRegistrationOperation.MarkGroup_Id,
                Category_Id = x.TempRegistrationOperation.Category_Id,
                HasCertificate = x.OperationSpecialDocument.Any(d => d.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup)
            }).ToList();
            var all = registered.Concat(temporary).OrderBy(x => x.OperationDate).ThenBy(x => x.Id).ToList();
            var ids = all.Where(x => x.Person_Id != null).Select(x => x.Person_Id.Value).Distinct().ToList();
            var juridical = new HashSet<long>(context.DbSet<JuridicalPerson>().Where(x => ids.Contains(x.Id)).Select(x => x.Id));
            foreach (var checkup in all)
                checkup.IsJuridical = checkup.Person_Id != null && juridical.Contains(checkup.Person_Id.Value);
            return all;
        }

        /// <summary>
        /// The operations of any kind made by the office (any when null) in the period, with the
        /// check-up certificates, registration certificates (СВР), aggregate blanks and transit
        /// plates each issued.
        /// </summary>
        public static List<OperationFact> Operations(UnitOfWorkBase context, long? inspectorateId, DateTime? begin, DateTime? end)
        {
            var juridical = context.DbSet<JuridicalPerson>();
            return context.DbSet<Platform.Core.Data.Operation>().In(inspectorateId, begin, end).Select(x => new OperationFact
            {
                Inspectorate_Id = x.Inspectorate_Id,
                OperationType_Id = x.OperationType_Id,
                IsJuridical = juridical.Any(j => j.Id == x.Person_Id),
                IsCheckup = (x as TempRegistrationOperation).IsCheckup == true,
                Certificates = x.OperationSpecialDocument.Count(d => d.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup),
                Svrs = x.OperationSpecialDocument.Count(d => d.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Svr),
                Aggregates = x.OperationSpecialDocument.Count(d => d.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Aggregate),
                Transits = x.OperationSpecialDocument.Count(d => d.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Transit)
            }).ToList();
        }

        /// <summary>The offices a report has rows for: the given one, else those of the region, by code.</summary>
        public static List<Inspectorate> Offices(UnitOfWorkBase context, long? inspectorateId, int regionCode)
        {
            var offices = inspectorateId == null
                ? context.DbSet<Inspectorate>().Where(x => x.RegionCode == regionCode)
                : context.DbSet<Inspectorate>().Where(x => x.Id == inspectorateId);
            return offices.OrderBy(x => x.Code).ToList();
        }

        /// <summary>
        /// A report row counting the registrations by kind (the kinds without a source in the stored
        /// data, such as mini tractors or road-building machines, count 0).
        /// </summary>
        public static CarReportView Count(IEnumerable<CarFact> cars)
        {
            var list = cars.ToList();
            Func<string, int> kind = k => list.Count(x => x.Kind == k);
            Func<string, int> tractors = mover => list.Count(x => x.Kind == "Tractor" && x.Car.MoverType != null
                && x.Car.MoverType.StartsWith(mover, StringComparison.OrdinalIgnoreCase));
            return new CarReportView
            {
                PersonCount = list.Select(x => x.Car.Person_Id).Distinct().Count(),
                TotalCount = list.Count,
                TrailerCount = kind("Trailer"),
                CarCount = kind("Car"),
                TractorCount = kind("Tractor"),
                TractorTractorWheeledCount = tractors("колес"),
                TractorTractorCaterpillarCount = tractors("гусен"),
                AgriculturalCount = kind("Agricultural"),
                AgriculturalOtherCombineCount = kind("Agricultural"),
                OtherCount = kind("Other"),
                OtherOtherCount = kind("Other")
            };
        }
    }
}
