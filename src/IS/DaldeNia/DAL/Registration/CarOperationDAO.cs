using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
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
        /// The number plate last recorded for the car ("0001 АА 31"): that of its latest operation
        /// that issued a plate blank, reissued a plate or holds one; null when none did.
        /// </summary>
        public string GetGrzByCarId(long carId)
        {
            var blanks = Blanks(carId, PlatformSpecialDocumentTypeConsts.Grz);
            foreach (var operation in Set.Where(x => x.Car_Id == carId).OrderByDescending(x => x.OperationDate).ThenByDescending(x => x.Id).ToList())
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
    }
}
