using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>Type of a constraint on a car (arrest, defect, ...).</summary>
    public class CarConstraintType : DomainObject
    {
        public string Name { get; set; }
    }
}
