using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data.Domain.Reports;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI.CarReferences
{
    public class CarNameReportDAO : AbstractDAO<CarNameReportView>
    {
        public CarNameReportDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// One row per machine name and issue year (Id = the row's number) with the number of cars the office (all
        /// offices when null) had registered at the end of the day, of owners of the group and of
        /// the activity type given (any when empty).
        /// </summary>
        public List<CarNameReportView> GetReport(long? inspectorate_Id, DateTime? reportDate, string personGroupName, string activityTypeName)
        {
            var rows = ReportFacts.RegisteredOn(_context, reportDate, inspectorate_Id)
                .Where(x => (string.IsNullOrEmpty(personGroupName) || x.Car.PersonGroupName == personGroupName)
                    && (string.IsNullOrEmpty(activityTypeName) || x.Car.ActivityTypeName == activityTypeName))
                .GroupBy(x => new { x.CarName, x.Car.IssueYear })
                .Select(g => new CarNameReportView
                {
                    CarName = g.Key.CarName,
                    Years = g.Key.IssueYear,
                    Count = g.Count()
                })
                .OrderBy(x => x.CarName).ThenBy(x => x.Years).ToList();
            for (int i = 0; i < rows.Count; i++)
                rows[i].Id = i + 1;
            return rows;
        }
    }
}
