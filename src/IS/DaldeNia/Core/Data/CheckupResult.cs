using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Result of a technical check-up (passed, not passed, a kind of trouble, ...): a dictionary
    /// whose rows are named by CheckupResultConsts.
    /// </summary>
    public class CheckupResult : DomainObject
    {
        public string Name { get; set; }
    }
}
