namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>A blank as used by an operation: the blank and its type.</summary>
    public interface IOperationDocument
    {
        SpecialDocument SpecialDocument { get; }

        long? SpecialDocumentType_Id { get; }

        SpecialDocumentType SpecialDocumentType { get; }
    }
}
