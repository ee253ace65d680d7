/*
 * Adds the register query to TransitIssuanceViewDAO. It returns transit plate issuances filtered
 * by an optional inspectorate and an optional inclusive date range, read without tracking.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class TransitIssuanceViewDAO : IRegisterViewDAO<TransitIssuanceView>
    {
        /// <summary>The transit plates issued by the inspectorate (by all for null) in the period.</summary>
        public List<TransitIssuanceView> Get(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate)
        {
            // A null inspectorate or a null date leaves that filter out entirely.
            long? inspectorateId = inspectorate == null ? (long?)null : inspectorate.Id;
            DateTime? start = startDate.HasValue ? startDate.Value.Date : (DateTime?)null;
            // endDate becomes midnight of the following day and the query uses <, so any time on
            // the last day still counts.
            DateTime? end = endDate.HasValue ? endDate.Value.Date.AddDays(1) : (DateTime?)null;
            return Set.AsNoTracking()
                .Where(x => (inspectorateId == null || x.Inspectorate_Id == inspectorateId)
                    && (start == null || x.OperationDate >= start) && (end == null || x.OperationDate < end))
                .ToList();
        }
    }
}
