using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.EPGU
{
    public class EPGUCarRegistrationStatementDAO : AbstractDAO<EPGUCarRegistrationStatement>
    {
        public EPGUCarRegistrationStatementDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The statement of the EPGU id, null if there is none.</summary>
        public EPGUCarRegistrationStatement GetByPguId(string pguId)
        {
            return Set.FirstOrDefault(x => x.PguId == pguId);
        }
    }
}
