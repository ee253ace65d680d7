using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>An inspector of an inspectorate: the program's user.</summary>
    public class Inspector : DomainObject
    {
        public string FullName { get; set; }
        public long Inspectorate_Id { get; set; }
        public Inspectorate Inspectorate { get; set; }
    }
}
