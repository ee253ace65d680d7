/*
 * A plain data object with no logic: every link (constraint, inspectorate, inspector) is held both
 * as a nullable id and as a navigation object, and nothing keeps the two in step.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>Removal of a car constraint: when, why and by whom.</summary>
    public class CarConstraintRemoval : DomainObject
    {
        public long? CarConstraint_Id { get; set; }

        public virtual CarConstraint CarConstraint { get; set; }

        public DateTime? RemovalDate { get; set; }

        public string RemovalReason { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }

        public long? Inspector_Id { get; set; }

        public virtual Inspector Inspector { get; set; }
    }
}
