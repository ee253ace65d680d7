using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A standard special note for the car's documents.</summary>
    public class CarSpecialNote : DomainObject
    {
        public string Name { get; set; }
    }
}
