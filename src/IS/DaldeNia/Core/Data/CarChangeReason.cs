using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A reason for a change of car data.</summary>
    public class CarChangeReason : DomainObject
    {
        public string Name { get; set; }
    }
}
