/*
 * Holds one link between a car constraint and a constraint type, together with the removal state
 * of that link, as a plain data object. Each link is kept both as a nullable id and as a
 * navigation object. The two [NotMapped] properties only read through those objects for a grid, so
 * they show nothing until the objects are set. Nothing here ties IsRemoved to the removal date,
 * reason or inspector.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A constraint type laid on a car by a constraint, and its removal.</summary>
    public class CarConstraintCarConstraintType : DomainObject
    {
        public CarConstraintCarConstraintType()
        {
        }

        /// <summary>
        /// Sets each id and its object side by side without checking them against each other, so
        /// the caller must keep each pair referring to the same record.
        /// </summary>
        public CarConstraintCarConstraintType(long carConstraintId, long carConstraintTypeId, bool isRemoved, DateTime? removalDate,
            string removalReason, long? inspectorId, CarConstraint carConstraint, CarConstraintType carConstraintType, Inspector inspector)
        {
            CarConstraint_Id = carConstraintId;
            CarConstraintType_Id = carConstraintTypeId;
            IsRemoved = isRemoved;
            RemovalDate = removalDate;
            RemovalReason = removalReason;
            Inspector_Id = inspectorId;
            CarConstraint = carConstraint;
            CarConstraintType = carConstraintType;
            Inspector = inspector;
        }

        public bool IsRemoved { get; set; }
        public DateTime? RemovalDate { get; set; }
        public string RemovalReason { get; set; }
        public long? Inspector_Id { get; set; }

        public virtual Inspector Inspector { get; set; }

        public long? CarConstraint_Id { get; set; }

        public virtual CarConstraint CarConstraint { get; set; }

        public long? CarConstraintType_Id { get; set; }

        public virtual CarConstraintType CarConstraintType { get; set; }

        /// <summary>Name of the constraint type (grid column).</summary>
        [NotMapped]
        public string Name
        {
            get { return CarConstraintType?.Name; }
        }

        /// <summary>Name of the inspector who removed the type (grid column).</summary>
        [NotMapped]
        public string InspectorText
        {
            get { return Inspector?.FullName; }
        }
    }
}
