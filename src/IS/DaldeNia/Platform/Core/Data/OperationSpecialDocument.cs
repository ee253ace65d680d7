/*
 * Links an operation to a special document, its type and its purpose. Each link is a nullable
 * foreign key paired with a navigation property, so any of them may be absent.
 */
namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>A blank issued or used by an operation, with its type and purpose.</summary>
    public class OperationSpecialDocument : DomainObject, IOperationDocument
    {
        public long? Operation_Id { get; set; }

        public virtual Operation Operation { get; set; }

        public long? SpecialDocument_Id { get; set; }

        public virtual SpecialDocument SpecialDocument { get; set; }

        public long? SpecialDocumentType_Id { get; set; }

        public virtual SpecialDocumentType SpecialDocumentType { get; set; }

        public long? OperationSpecialDocumentPurpose_Id { get; set; }

        public virtual OperationSpecialDocumentPurpose OperationSpecialDocumentPurpose { get; set; }
    }
}
