using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.EPGU
{
    public class EPGUMortgageStatementDAO : AbstractDAO<EPGUMortgageStatement>
    {
        public EPGUMortgageStatementDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The statement of the EPGU id, null if there is none.</summary>
        public EPGUMortgageStatement GetByPguId(string pguId)
        {
            return Set.FirstOrDefault(x => x.PguId == pguId);
        }
    }
}
