using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A kind of ownership document (contract of sale...).</summary>
    public class OwnershipDocumentType : DomainObject
    {
        public string Name { get; set; }
    }
}
