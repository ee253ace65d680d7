using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A special document (blank, plate, ...) reported stolen; the number checks of the
    /// registration windows find it and open its record.
    /// </summary>
    public class StealingSpecialDocument : DomainObject
    {
    }
}
