using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A kind of numbered unit (engine, transmission, axle, frame, VIN).</summary>
    public class AggregateType : DomainObject
    {
        public string Name { get; set; }
    }
}
