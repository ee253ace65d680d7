using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the work on line (programs set up) for the work reports: one row per inspectorate
    /// (Id = Inspectorate.Id). The stored data has no source for the work on line, so the count is 0.
    /// </summary>
    public class WorkOnLineView : DomainObject
    {
        public long? Inspectorate_Id { get; set; }
        public int CountValue { get; set; }
    }
}
