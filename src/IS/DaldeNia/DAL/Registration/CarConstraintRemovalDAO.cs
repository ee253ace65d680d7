using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarConstraintRemovalDAO : AbstractDAO<CarConstraintRemoval>
    {
        public CarConstraintRemovalDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>A new removal, added to the unit of work (the next SaveChanges stores it).</summary>
        public CarConstraintRemoval Create()
        {
            return Set.Add(Set.Create());
        }

        /// <summary>Takes the removal out of the unit of work (the next SaveChanges deletes it).</summary>
        public void Delete(CarConstraintRemoval removal)
        {
            Set.Remove(removal);
        }
    }
}
