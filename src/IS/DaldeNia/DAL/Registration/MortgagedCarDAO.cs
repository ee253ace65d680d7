using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class MortgagedCarDAO : AbstractDAO<MortgagedCar>
    {
        public MortgagedCarDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>A new pledged car, added to the unit of work (the next SaveChanges stores it).</summary>
        public MortgagedCar Create()
        {
            return Set.Add(Set.Create());
        }
    }
}
