using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A region option: a setting of the office, read by its number.</summary>
    public class RegionOption : DomainObject
    {
        public string ValueData { get; set; }
    }
}
