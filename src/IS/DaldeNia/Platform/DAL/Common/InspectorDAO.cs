using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    public partial class InspectorDAO : AbstractDAO<Inspector>
    {
        public InspectorDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The inspector alone (without the inspectorate), read as stored and not kept in the unit of work.</summary>
        public Inspector GetByIdWithoutItems(long id)
        {
            return Set.AsNoTracking().Single(x => x.Id == id);
        }

        /// <summary>The inspectors of the inspectorate given.</summary>
        public List<Inspector> GetByInspectorateId(long inspectorateId)
        {
            return Set.Where(x => x.Inspectorate_Id == inspectorateId).ToList();
        }
    }
}
