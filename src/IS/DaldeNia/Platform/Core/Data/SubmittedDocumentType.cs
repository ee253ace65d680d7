namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>Type of a document submitted for an operation (its name is copied into the document).</summary>
    public class SubmittedDocumentType : DomainObject
    {
        public string Name { get; set; }
    }
}
