using IS.DaldeNia.UI.Registration;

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
        public BaseCheckupPrintDisplayFormSettings GetPrintDisplayFormSettings()
        {
            return new BaseCheckupPrintDisplayFormSettings();
        }
    }

    /// <summary>
    /// Print settings of the check-up windows. These base settings use none of the regional
    /// forms (the check-up blanks are printed in their common form).
    /// </summary>
    public class BaseCheckupPrintDisplayFormSettings
    {
        /// <summary>The declaration of a group check-up in the form of the YaNAO region.</summary>
        public DisplayFormOption PrintCheckupMoreCarOperationCommandYANAO { get; } = new DisplayFormOption();

        /// <summary>The declaration of one machine's check-up in the form of the YaNAO region.</summary>
        public DisplayFormOption PrintCheckupForOneCarOperationCommandYANAO { get; } = new DisplayFormOption();

        /// <summary>The group check-up act in the regional form (Daldenor).</summary>
        public DisplayFormOption PrintCheckupForOneCarOperationCommandDaldenor { get; } = new DisplayFormOption();
    }
}
