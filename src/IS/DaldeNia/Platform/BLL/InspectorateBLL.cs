using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Platform.BLL
{
    /// <summary>The inspectorates as the operations name them.</summary>
    public class InspectorateBLL
    {
        private readonly UnitOfWorkBase _context;

        public InspectorateBLL(IEnumerable<UserRight> userRights, UnitOfWorkBase context)
        {
            _context = context;
        }

        /// <summary>The (long, printed) name of the inspectorate of the id; null for null or an unknown id.</summary>
        public string GetName(long? inspectorateId)
        {
            if (inspectorateId == null)
                return null;
            var inspectorate = _context.DbSet<Inspectorate>().Find(inspectorateId.Value);
            return inspectorate == null ? null : inspectorate.LongPrintName;
        }
    }
}
