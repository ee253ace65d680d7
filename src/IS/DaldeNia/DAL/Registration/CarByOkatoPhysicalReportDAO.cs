using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.Reports;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarByOkatoPhysicalReportDAO : AbstractDAO<CarView>
    {
        public CarByOkatoPhysicalReportDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The cars of private (physical) owners the office (all offices when null) had registered
        /// at the end of the day, by owner. The stored addresses hold no OKTMO code, so okatoCode
        /// selects no narrower list.
        /// </summary>
        public List<ReportCarByOkato> GetReport(long? inspectorate_Id, DateTime? endDate, string okatoCode)
        {
            return ReportFacts.RegisteredOn(_context, endDate, inspectorate_Id).Where(x => !x.IsJuridical).Select(x => ToRow(x))
                .OrderBy(x => x.PersonName).ThenBy(x => x.Address).ThenBy(x => x.RegistrationDate).ToList();
        }

        /// <summary>The report row of a registered car.</summary>
        internal static ReportCarByOkato ToRow(CarFact car)
        {
            return new ReportCarByOkato
            {
                PersonName = car.Car.PersonName,
                Address = car.Car.PersonAddress,
                RegistrationDate = car.Car.RegistrationDate,
                CarName = string.Join(" ", new[] { car.CarName, car.Car.Mark }.Where(s => !string.IsNullOrEmpty(s))),
                IssueYear = car.Car.IssueYear,
                FactoryNumber = car.Car.WorkNumber,
                EngineNumber = car.Car.EngineNumber,
                Svr = car.Car.CurrentSvr,
                Psm = car.Car.CurrentPsm,
                Grz = car.Car.GrzSerieNumber
            };
        }
    }
}
