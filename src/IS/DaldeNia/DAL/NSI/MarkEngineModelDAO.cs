using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class MarkEngineModelDAO : AbstractDAO<MarkEngineModel>
    {
        public MarkEngineModelDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The make's engine models, the default one first, then by name; none without a make.</summary>
        public List<MarkEngineModel> Get(Mark mark)
        {
            if (mark == null)
                return new List<MarkEngineModel>();
            return Set.Where(x => x.Mark_Id == mark.Id).OrderByDescending(x => x.IsDefault).ThenBy(x => x.Name).ToList();
        }
    }
}
