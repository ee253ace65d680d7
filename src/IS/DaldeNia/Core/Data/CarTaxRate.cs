using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A transport tax rate for an engine power range of a car type.</summary>
    public class CarTaxRate : DomainObject
    {
        public long CarType_Id { get; set; }

        public virtual CarType CarType { get; set; }

        public decimal? Low { get; set; }

        public decimal? High { get; set; }

        public decimal? TaxRate { get; set; }
    }
}
