using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A code of the classifier of administrative territories (OKATO) with its name.</summary>
    public class Okato : DomainObject
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
