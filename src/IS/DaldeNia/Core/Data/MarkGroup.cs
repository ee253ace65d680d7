using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A group of makes (self-propelled, trailer...); groups form a tree.</summary>
    public class MarkGroup : DomainObject
    {
        public string Name { get; set; }

        public long? ParentMarkGroup_Id { get; set; }

        public virtual MarkGroup ParentMarkGroup { get; set; }
    }
}
