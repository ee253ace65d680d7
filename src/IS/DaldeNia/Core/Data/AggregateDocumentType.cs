using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A kind of document on a numbered unit.</summary>
    public class AggregateDocumentType : DomainObject
    {
        public string Name { get; set; }
    }
}
