using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>An insurance company issuing OSAGO policies, kept per inspectorate.</summary>
    public class InsuranceCompany : DomainObject
    {
        public string Name { get; set; }

        public long Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
