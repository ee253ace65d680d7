using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.Reports;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarByOkatoWithFailedCheckupReportDAO : AbstractDAO<CarView>
    {
        public CarByOkatoWithFailedCheckupReportDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The cars subject to check-ups the office (all offices when null) had registered at the end
        /// of the period that passed no check-up in it, by owner. The stored addresses hold no OKTMO
        /// code, so okatoCode selects no narrower list.
        /// </summary>
        public List<ReportCarByOkato> GetReport(long? inspectorate_Id, DateTime? startDate, DateTime? endDate, string okatoCode)
        {
            var passed = new HashSet<long?>(ReportFacts.Checkups(_context, null, startDate, endDate).Where(x => x.IsPassed).Select(x => x.Car_Id));
            return ReportFacts.RegisteredOn(_context, endDate, inspectorate_Id).Where(x => !x.IsNotCheckUp && !passed.Contains(x.Car.Car_Id))
                .Select(CarByOkatoPhysicalReportDAO.ToRow).OrderBy(x => x.PersonName).ThenBy(x => x.Address).ThenBy(x => x.RegistrationDate).ToList();
        }
    }
}
