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
    }
}
