using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A category of machine (A I, B, C...).</summary>
    public class Category : DomainObject
    {
        public string Code { get; set; }
    }
}
