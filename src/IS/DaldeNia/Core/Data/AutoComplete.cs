using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A value offered by an auto-complete editor: the list is AutoCompleteTypeCode
    /// (AutoCompleteTypeConsts), shared by all inspectors or kept for one (Inspector_Id).
    /// </summary>
    public class AutoComplete : DomainObject
    {
        public string AutoCompleteTypeCode { get; set; }

        public string Value { get; set; }

        public long? Inspector_Id { get; set; }

        public virtual Inspector Inspector { get; set; }
    }
}
