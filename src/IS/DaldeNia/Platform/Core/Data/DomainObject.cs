namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Base of every stored entity: a numeric key. A new object has Id 0 until it is saved (or
    /// until the code gives it one).
    /// </summary>
    public abstract class DomainObject
    {
        public long Id { get; set; }
    }
}
