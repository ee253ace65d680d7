using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarConstraintCarConstraintTypeDAO : AbstractDAO<CarConstraintCarConstraintType>
    {
        public CarConstraintCarConstraintTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>A new constraint type of a constraint, added to the unit of work (the next SaveChanges stores it).</summary>
        public CarConstraintCarConstraintType Create()
        {
            return Set.Add(Set.Create());
        }

        /// <summary>The constraint types of the constraint, by id.</summary>
        public List<CarConstraintCarConstraintType> Get(long carConstraintId)
        {
            return Set.Where(x => x.CarConstraint_Id == carConstraintId).OrderBy(x => x.Id).ToList();
        }

        /// <summary>The entries of the type in the constraint.</summary>
        public List<CarConstraintCarConstraintType> GetByConstraintAndType(long constraintId, long constraintTypeId)
        {
            return Set.Where(x => x.CarConstraint_Id == constraintId && x.CarConstraintType_Id == constraintTypeId).ToList();
        }

        /// <summary>
        /// The types of the constraint that its removal took off (removed on the removal's date);
        /// the removal's constraint as stored (a removal marked deleted has lost its CarConstraint_Id).
        /// </summary>
        public List<CarConstraintCarConstraintType> GetAllRemovedByConstraintRmoval(CarConstraintRemoval removal)
        {
            var constraintId = _context.Entry(removal).Property(x => x.CarConstraint_Id).OriginalValue;
            var date = removal.RemovalDate;
            return Set.Where(x => x.CarConstraint_Id == constraintId && x.IsRemoved && x.RemovalDate == date).ToList();
        }
    }
}
