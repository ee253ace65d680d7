using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A region of Russia with its code.</summary>
    public class Region : DomainObject
    {
        public string Name { get; set; }

        public int? Code { get; set; }

        public bool? IsActive { get; set; }
    }
}
