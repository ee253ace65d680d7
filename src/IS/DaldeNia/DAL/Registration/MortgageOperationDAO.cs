using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class MortgageOperationDAO : AbstractDAO<MortgageOperation>
    {
        public MortgageOperationDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
