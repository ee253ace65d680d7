using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>Short read model of an owner (Id = Person.Id): number, name and address, for payment documents.</summary>
    public class AllPersonView : DomainObject
    {
        public long Number { get; set; }

        public string FullName { get; set; }

        public string Address { get; set; }
    }
}
