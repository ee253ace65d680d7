using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A mortgagee (pledge holder) of the mortgage dictionary, kept per inspectorate; removed by deactivation.</summary>
    public class MortgageCompany : DomainObject
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public bool IsActive { get; set; }

        public long Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
