using IS.DaldeNia.Platform.Core.Data.Enum;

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

        /// <summary>The base settings with the forms named after the region switched on (Belgorod, YaNAO).</summary>
        public BaseCheckupPrintFormDisplaySettings GetPrintDisplayFormSettings()
        {
            var settings = new BaseCheckupPrintFormDisplaySettings();
            settings.PrintCheckupMoreCarOperationCommandBelgorod.IsUsed = settings.PrintCheckupForOneCarOperationCommandBelgorod.IsUsed =
                _regionCode == (int)RussianRegion.БЕЛГОРОДСКАЯ_ОБЛАСТЬ;
            settings.PrintCheckupMoreCarOperationCommandYANAO.IsUsed = settings.PrintCheckupForOneCarOperationCommandYANAO.IsUsed =
                _regionCode == (int)RussianRegion.ЯМАЛО_НЕНЕЦКИЙ_АВТОНОМНЫЙ_ОКРУГ;
            return settings;
        }
    }
}
