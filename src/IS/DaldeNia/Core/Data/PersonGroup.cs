using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A group of owners (physical persons, juridical persons, ...). A group whose PersonGroupType
    /// is the ParentPersonGroupType of another group is that group's parent.
    /// </summary>
    public class PersonGroup : DomainObject
    {
        public string Name { get; set; }

        public long PersonGroupType { get; set; }

        public long? ParentPersonGroupType { get; set; }
    }
}
