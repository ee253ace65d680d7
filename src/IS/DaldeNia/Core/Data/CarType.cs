using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A car type of the transport tax.</summary>
    public class CarType : DomainObject
    {
        public string Name { get; set; }
    }
}
