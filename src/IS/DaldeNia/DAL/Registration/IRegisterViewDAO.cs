using System;
using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;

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
}
