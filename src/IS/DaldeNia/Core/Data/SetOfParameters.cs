using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A saved set of search parameters of the car register, per inspectorate.</summary>
    public class SetOfParameters : DomainObject
    {
        public string Name { get; set; }

        public string Note { get; set; }

        public string Parameters { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
