using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>Kind of a physical person owner: a private person or a sole trader (ИП).</summary>
    public class PhysicalPersonType : DomainObject
    {
        public string Name { get; set; }
    }
}
