using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A constraint laid on a car (arrest, ban on registration actions, ...): one constraint type,
    /// or several in CarConstraintCarConstraintType, and its removals.
    /// </summary>
    public class CarConstraint : DomainObject
    {
        public long? Car_Id { get; set; }

        public virtual Car Car { get; set; }

        /// <summary>The single constraint type; null when the types are listed in CarConstraintCarConstraintType.</summary>
        public long? CarConstraintType_Id { get; set; }

        public virtual CarConstraintType CarConstraintType { get; set; }

        public DateTime? ConstraintDate { get; set; }

        public string ConstraintReason { get; set; }

        /// <summary>The organisation that laid the constraint, and its document.</summary>
        public string OrganisationName { get; set; }

        public string DocumentType { get; set; }

        public string DocumentNumber { get; set; }

        /// <summary>Code of the constraint in the external register (20063 arrest, 20064 ban on deregistration).</summary>
        public long? IdCarConstraint2 { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }

        public long? Inspector_Id { get; set; }

        public virtual Inspector Inspector { get; set; }

        public virtual ICollection<CarConstraintCarConstraintType> CarConstraintCarConstraintType { get; set; } = new List<CarConstraintCarConstraintType>();

        public virtual ICollection<CarConstraintRemoval> CarConstraintRemoval { get; set; } = new List<CarConstraintRemoval>();

        /// <summary>The latest removal of the constraint, null while it is in force.</summary>
        [NotMapped]
        public CarConstraintRemoval CurrentRemoval
        {
            get
            {
                return CarConstraintRemoval?.OrderBy(x => x.RemovalDate).ThenBy(x => x.Id).LastOrDefault();
            }
        }
    }
}
