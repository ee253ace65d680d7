namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// What a blank is issued for within an operation (pledge party, numbered aggregate), see
    /// OperationSpecialDocumentPurposeConsts.
    /// </summary>
    public class OperationSpecialDocumentPurpose : DomainObject
    {
        public string Name { get; set; }
    }
}
