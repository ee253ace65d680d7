using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>An engine model fitted to a make.</summary>
    public class MarkEngineModel : DomainObject
    {
        public long? Mark_Id { get; set; }

        public virtual Mark Mark { get; set; }

        public long? EngineModel_Id { get; set; }

        public virtual EngineModel EngineModel { get; set; }

        public string Name { get; set; }

        public bool IsDefault { get; set; }

        /// <summary>The name, as the registration dialog lists the model.</summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
