using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The checkups of cars of other inspectorates: temporary registrations made for a checkup (IsCheckup).</summary>
    public class CheckupOtherInspectorateViewDAO : AbstractDAO<TempRegistrationView>
    {
        public CheckupOtherInspectorateViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The other inspectorates' cars checked up for the owner of the number.</summary>
        public List<TempRegistrationView> GetByPersonNumber(long personNumber)
        {
            var personIds = _context.DbSet<Person>().Where(x => x.Number == personNumber).Select(x => x.Id);
            return Set.AsNoTracking().Where(x => personIds.Contains(x.Person_Id.Value) && x.IsCheckup == true)
                .OrderBy(x => x.GRZNumber).ThenBy(x => x.Id).ToList();
        }

        /// <summary>
        /// The other inspectorates' cars checked up by the inspectorate (by all for null), recorded
        /// from startDate to the end of endDate (either open).
        /// </summary>
        public List<TempRegistrationView> Get(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate)
        {
            long? inspectorateId = inspectorate == null ? (long?)null : inspectorate.Id;
            DateTime? start = startDate.HasValue ? startDate.Value.Date : (DateTime?)null;
            DateTime? end = endDate.HasValue ? endDate.Value.Date.AddDays(1) : (DateTime?)null;
            return Set.AsNoTracking().Where(x => x.IsCheckup == true
                    && (inspectorateId == null || x.Inspectorate_Id == inspectorateId)
                    && (start == null || x.OperationDate >= start)
                    && (end == null || x.OperationDate < end))
                .OrderBy(x => x.GRZNumber).ThenBy(x => x.Id).ToList();
        }
    }
}
