using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.EPGU
{
    public class EPGUCarCheckupStatementDAO : AbstractDAO<EPGUCarCheckupStatement>
    {
        public EPGUCarCheckupStatementDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The statement of the EPGU id, null if there is none.</summary>
        public EPGUCarCheckupStatement GetByPguId(string pguId)
        {
            return Set.FirstOrDefault(x => x.PguId == pguId);
        }
    }
}
