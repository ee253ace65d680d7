using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A ready-made note for a check-up result: picked in the check-up window, its text goes into
    /// the check-up act.
    /// </summary>
    public class CheckupResultForNote : DomainObject
    {
        public string Name { get; set; }

        public string TextForAct { get; set; }

        public long? CheckupResult_Id { get; set; }

        public virtual CheckupResult CheckupResult { get; set; }
    }
}
