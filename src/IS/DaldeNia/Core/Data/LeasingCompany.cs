using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A leasing company (lessor) of the leasing dictionary, kept per inspectorate; removed by deactivation.</summary>
    public class LeasingCompany : DomainObject
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public bool IsActive { get; set; }

        public long Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
