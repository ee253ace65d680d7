using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A constraint type laid on a car by a constraint, and its removal.</summary>
    public class CarConstraintCarConstraintType : DomainObject
    {
        public bool IsRemoved { get; set; }
        public DateTime? RemovalDate { get; set; }
        public string RemovalReason { get; set; }
        public long? Inspector_Id { get; set; }
    }
}
