namespace IS.DaldeNia.UI.Registration
{
    /// <summary>Gives the print settings of the car operation windows for a region.</summary>
    public class CarOperationDisplayFormSettingsFactory
    {
        private readonly int _regionCode;

        public CarOperationDisplayFormSettingsFactory(int regionCode)
        {
            _regionCode = regionCode;
        }

        /// <summary>The settings of the region; no region has settings of its own yet, so each gets the base ones.</summary>
        public BaseCarOperationDisplayFormSettings GetDisplayFormSettings()
        {
            return new BaseCarOperationDisplayFormSettings();
        }
    }
}
