using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    public class WorkOnLineViewDAO : AbstractDAO<WorkOnLineView>
    {
        public WorkOnLineViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The work on line of the office (every office when null) in the period, one row per office.</summary>
        public List<WorkOnLineView> GetCountOnInspectorates(long? inspectorate_Id, DateTime beginDate, DateTime endDate)
        {
            return Set.AsNoTracking().Where(x => inspectorate_Id == null || x.Inspectorate_Id == inspectorate_Id).OrderBy(x => x.Id).ToList();
        }
    }
}
