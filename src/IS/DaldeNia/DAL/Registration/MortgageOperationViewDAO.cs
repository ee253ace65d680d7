/*
 * Reads pledge-register rows for one inspectorate or for all of them, within an optional date
 * range, as untracked entities.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The rows of the pledge register.</summary>
    public class MortgageOperationViewDAO : AbstractDAO<MortgageOperationView>, IRegisterViewDAO<MortgageOperationView>
    {
        public MortgageOperationViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The pledges made by the inspectorate (by all for null) in the period.</summary>
        public List<MortgageOperationView> Get(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate)
        {
            // A null inspectorate turns off the inspectorate filter rather than matching rows that
            // have no inspectorate.
            long? inspectorateId = inspectorate == null ? (long?)null : inspectorate.Id;
            DateTime? start = startDate.HasValue ? startDate.Value.Date : (DateTime?)null;
            // start is truncated to midnight. end moves to midnight after endDate and is compared
            // with <, so the whole end day is included whatever its time part.
            DateTime? end = endDate.HasValue ? endDate.Value.Date.AddDays(1) : (DateTime?)null;
            // AsNoTracking returns entities the context does not track, so changes made to them
            // are not saved through it.
            return Set.AsNoTracking()
                .Where(x => (inspectorateId == null || x.Inspectorate_Id == inspectorateId)
                    && (start == null || x.OperationDate >= start) && (end == null || x.OperationDate < end))
                .ToList();
        }
    }
}
