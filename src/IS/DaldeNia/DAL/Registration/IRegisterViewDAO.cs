using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>A DAO of register rows: the rows of an inspectorate for a period.</summary>
    public interface IRegisterViewDAO<TRow>
    {
        /// <summary>
        /// The rows of the inspectorate (all inspectorates for null) from startDate to the end of
        /// endDate (either open), in date order.
        /// </summary>
        List<TRow> Get(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate);
    }

    /// <summary>A DAO of register rows that carry their operation's inspectorate and date.</summary>
    public abstract class RegisterViewDAO<TRow> : AbstractDAO<TRow>, IRegisterViewDAO<TRow>
        where TRow : DomainObject, IRegisterRow
    {
        protected RegisterViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The rows of the operations made by the inspectorate (all inspectorates for null) from
        /// startDate to the end of endDate (either open), in date order.
        /// </summary>
        public List<TRow> Get(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate)
        {
            long? inspectorateId = inspectorate == null ? (long?)null : inspectorate.Id;
            DateTime? start = startDate.HasValue ? startDate.Value.Date : (DateTime?)null;
            DateTime? end = endDate.HasValue ? endDate.Value.Date.AddDays(1) : (DateTime?)null;
            return Set.AsNoTracking().Where(x => (inspectorateId == null || x.Inspectorate_Id == inspectorateId)
                    && (start == null || x.OperationDate >= start)
                    && (end == null || x.OperationDate < end))
                .OrderBy(x => x.OperationDate).ThenBy(x => x.Id).ToList();
        }
    }
}
