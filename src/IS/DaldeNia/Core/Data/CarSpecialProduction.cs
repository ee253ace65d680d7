using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// The special production (plate, PSM and SVR blanks) issued for a car and not yet surrendered.
    /// </summary>
    public class CarSpecialProduction
    {
        public OperationSpecialDocument Grz { get; set; }

        public OperationSpecialDocument Psm { get; set; }

        public OperationSpecialDocument Svr { get; set; }
    }
}
