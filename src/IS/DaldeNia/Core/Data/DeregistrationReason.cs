using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A reason for removing a car from the register.</summary>
    public class DeregistrationReason : DomainObject
    {
        public string Name { get; set; }
    }
}
