using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A registration office (inspectorate) of a region.</summary>
    public class Inspectorate : DomainObject
    {
        public string Name { get; set; }
        public int RegionCode { get; set; }
    }
}
