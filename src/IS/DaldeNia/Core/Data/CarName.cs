using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A kind of machine (tractor, excavator...), in a mark group.</summary>
    public class CarName : DomainObject
    {
        public string Name { get; set; }

        public long MarkGroup_Id { get; set; }

        public virtual MarkGroup MarkGroup { get; set; }
    }
}
