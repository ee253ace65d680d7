using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A kind of activity of an owner (the car register filters the owners by it).</summary>
    public class ActivityType : DomainObject
    {
        public string Name { get; set; }
    }
}
