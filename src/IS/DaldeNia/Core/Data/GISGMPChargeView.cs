using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A charge of the state payments information system (GIS GMP) offered for picking in the
    /// payment windows (database view GISGMPChargeView, empty here: the charges come from that
    /// outside system).
    /// </summary>
    public class GISGMPChargeView : DomainObject
    {
    }
}
