using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class TempRegistrationViewDAO : AbstractDAO<TempRegistrationView>, IRegisterViewDAO<TempRegistrationView>
    {
        public TempRegistrationViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The temporary registrations of the owner of the number (not other inspectorates'
        /// checkups): those still in force at the date (not taken off, or taken off later), or the
        /// archive (taken off by the date).
        /// </summary>
        public List<TempRegistrationView> GetByPersonNumber(long personNumber, bool isArchive, DateTime date)
        {
            var personIds = _context.DbSet<Person>().Where(x => x.Number == personNumber).Select(x => x.Id);
            var query = Set.AsNoTracking().Where(x => personIds.Contains(x.Person_Id.Value) && x.IsCheckup != true);
            query = isArchive
                ? query.Where(x => x.DeregistrationDate != null && x.DeregistrationDate <= date)
                : query.Where(x => x.DeregistrationDate == null || x.DeregistrationDate > date);
            return query.OrderBy(x => x.GRZNumber).ThenBy(x => x.Id).ToList();
        }

        /// <summary>
        /// The temporary registrations (not other inspectorates' checkups) made by the inspectorate
        /// (by all for null) from startDate to the end of endDate (either open).
        /// </summary>
        public List<TempRegistrationView> Get(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate)
        {
            long? inspectorateId = inspectorate == null ? (long?)null : inspectorate.Id;
            DateTime? start = startDate.HasValue ? startDate.Value.Date : (DateTime?)null;
            DateTime? end = endDate.HasValue ? endDate.Value.Date.AddDays(1) : (DateTime?)null;
            return Set.AsNoTracking().Where(x => x.IsCheckup != true
                    && (inspectorateId == null || x.Inspectorate_Id == inspectorateId)
                    && (start == null || x.OperationDate >= start)
                    && (end == null || x.OperationDate < end))
                .OrderBy(x => x.GRZNumber).ThenBy(x => x.Id).ToList();
        }
    }
}
