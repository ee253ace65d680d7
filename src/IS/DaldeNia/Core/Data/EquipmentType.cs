using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A kind of equipment.</summary>
    public class EquipmentType : DomainObject
    {
        public string Name { get; set; }
    }
}
