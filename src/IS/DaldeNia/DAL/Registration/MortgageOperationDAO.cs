using System.Collections.Generic;
using System.Linq;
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

        /// <summary>The pledges that hold the car.</summary>
        public List<MortgageOperation> Get(long carId)
        {
            return Set.Where(x => x.MortgagedCar.Any(c => c.CarOperation.Car_Id == carId)).OrderBy(x => x.Id).ToList();
        }

        /// <summary>The latest removal of the pledge, null when it is in force.</summary>
        public static MortgageRemoval GetCurrentRemoval(MortgageOperation operation)
        {
            return operation.MortgageRemoval.OrderBy(x => x.Id).LastOrDefault();
        }
    }
}
