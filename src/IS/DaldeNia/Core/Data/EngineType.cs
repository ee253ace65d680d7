using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A kind of engine.</summary>
    public class EngineType : DomainObject
    {
        public string Name { get; set; }
    }
}
