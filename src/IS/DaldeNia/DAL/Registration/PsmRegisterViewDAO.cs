using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The register of issued passports of self-propelled machines (PSM): the rows of an inspectorate for a period.</summary>
    public class PsmRegisterViewDAO : AbstractDAO<PsmRegisterView>, IRegisterViewDAO<PsmRegisterView>
    {
        public PsmRegisterViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The rows of the operations made by the inspectorate (all inspectorates for null) from
        /// startDate to the end of endDate (either open), in date order.
        /// </summary>
        public List<PsmRegisterView> Get(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate)
        {
            long? inspectorateId = inspectorate == null ? (long?)null : inspectorate.Id;
            DateTime? start = startDate.HasValue ? startDate.Value.Date : (DateTime?)null;
            DateTime? end = endDate.HasValue ? endDate.Value.Date.AddDays(1) : (DateTime?)null;
            return Set.Where(x => (inspectorateId == null || x.Inspectorate_Id == inspectorateId)
                    && (start == null || x.OperationDate >= start)
                    && (end == null || x.OperationDate < end))
                .OrderBy(x => x.OperationDate).ThenBy(x => x.Id).ToList();
        }
    }
}
