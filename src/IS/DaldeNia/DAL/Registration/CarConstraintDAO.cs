using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarConstraintDAO : AbstractDAO<CarConstraint>
    {
        public CarConstraintDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>A new constraint, added to the unit of work (the next SaveChanges stores it).</summary>
        public CarConstraint Create()
        {
            return Set.Add(Set.Create());
        }

        /// <summary>
        /// The constraints laid on the same date for the same reason with the given single type
        /// (null or 0: those without a single type), as laid on several cars at once.
        /// </summary>
        public List<CarConstraint> GetByDateAndReasonAndTypeId(DateTime constraintDate, string constraintReason, long? carConstraintTypeId)
        {
            var typeId = carConstraintTypeId > 0 ? carConstraintTypeId : null;
            var day = constraintDate.Date;
            var next = day.AddDays(1);
            return Set.Where(x => x.ConstraintDate >= day && x.ConstraintDate < next && x.ConstraintReason == constraintReason
                                  && x.CarConstraintType_Id == typeId)
                      .OrderBy(x => x.Id).ToList();
        }

        /// <summary>The car's constraints as stored now (saved by other windows too), by id.</summary>
        public List<CarConstraint> Get(long carId)
        {
            LoadWithParts();
            return Set.Where(x => x.Car_Id == carId).OrderBy(x => x.Id).ToList();
        }

        /// <summary>Deletes the constraint with its types and removals as stored now, and commits.</summary>
        public new void DeleteAndCommit(long id)
        {
            LoadWithParts();
            var types = _context.DbSet<CarConstraintCarConstraintType>();
            types.RemoveRange(types.Where(x => x.CarConstraint_Id == id).ToList());
            var removals = _context.DbSet<CarConstraintRemoval>();
            removals.RemoveRange(removals.Where(x => x.CarConstraint_Id == id).ToList());
            base.DeleteAndCommit(id);
        }

        /// <summary>Forgets the constraints read so far with their types and removals (other windows change and delete them).</summary>
        private void LoadWithParts()
        {
            Load();
            new CarConstraintCarConstraintTypeDAO(_context).Load();
            new CarConstraintRemovalDAO(_context).Load();
        }

        /// <summary>
        /// The car's constraints laid by the date (now for null) with a type still in force: its
        /// single type while it is not removed, or one of its listed types.
        /// </summary>
        public List<CarConstraint> Get(long carId, DateTime? date)
        {
            var at = date ?? DateTime.Now;
            return Set.Where(x => x.Car_Id == carId && (x.ConstraintDate == null || x.ConstraintDate <= at)
                && (x.CarConstraintCarConstraintType.Any(t => !t.IsRemoved) || x.CarConstraintType_Id != null && !x.CarConstraintRemoval.Any()))
                .OrderBy(x => x.Id).ToList();
        }

        /// <summary>The car's constraints, by id.</summary>
        public List<CarConstraint> GetByCarId(long carId)
        {
            return Get(carId);
        }

        /// <summary>The latest removal of the constraint, null when it was never removed.</summary>
        public CarConstraintRemoval GetCurrentRemoval(CarConstraint constraint)
        {
            var id = constraint.Id;
            return _context.DbSet<CarConstraintRemoval>().Where(x => x.CarConstraint_Id == id).OrderByDescending(x => x.Id).FirstOrDefault();
        }
    }
}
