namespace IS.DaldeNia.Core.Configuration.Checkup
{
    /// <summary>Gives the print settings of the check-up windows for a region.</summary>
    public class CheckupPrintFromSettingsFactory
    {
        private readonly int _regionCode;

        public CheckupPrintFromSettingsFactory(int regionCode)
        {
            _regionCode = regionCode;
        }

        /// <summary>The settings of the region; no region has settings of its own yet, so each gets the base ones.</summary>
        public BaseCheckupPrintFormDisplaySettings GetPrintDisplayFormSettings()
        {
            return new BaseCheckupPrintFormDisplaySettings();
        }
    }
}
