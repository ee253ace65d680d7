using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>Removal of a pledge (of the whole pledge operation) by an inspectorate.</summary>
    public class MortgageRemoval : DomainObject
    {
        public long? MortgageOperation_Id { get; set; }

        public virtual MortgageOperation MortgageOperation { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
