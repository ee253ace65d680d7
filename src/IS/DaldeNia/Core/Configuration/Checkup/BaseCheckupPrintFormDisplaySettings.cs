using IS.DaldeNia.UI.Registration;

namespace IS.DaldeNia.Core.Configuration.Checkup
{
    /// <summary>
    /// Print settings of the check-up windows. These base settings use none of the regional
    /// forms (the check-up blanks are printed in their common form).
    /// </summary>
    public class BaseCheckupPrintFormDisplaySettings
    {
        /// <summary>The group check-up act in the common form.</summary>
        public DisplayFormOption PrintCheckupMoreCarOperationCommand { get; } = new DisplayFormOption { IsUsed = true };

        /// <summary>The check-up act of one machine in the common form.</summary>
        public DisplayFormOption PrintCheckupForOneCarOperationCommand { get; } = new DisplayFormOption { IsUsed = true };

        /// <summary>The declaration of a group check-up in the form of the YaNAO region.</summary>
        public DisplayFormOption PrintCheckupMoreCarOperationCommandYANAO { get; } = new DisplayFormOption();

        /// <summary>The declaration of one machine's check-up in the form of the YaNAO region.</summary>
        public DisplayFormOption PrintCheckupForOneCarOperationCommandYANAO { get; } = new DisplayFormOption();

        /// <summary>The group check-up act in the regional form (Daldenor).</summary>
        public DisplayFormOption PrintCheckupForOneCarOperationCommandDaldenor { get; } = new DisplayFormOption();

        /// <summary>The declaration of a group check-up in the form of the Belgorod region.</summary>
        public DisplayFormOption PrintCheckupMoreCarOperationCommandBelgorod { get; } = new DisplayFormOption();

        /// <summary>The check-up statement of one machine in the form of the Belgorod region.</summary>
        public DisplayFormOption PrintCheckupForOneCarOperationCommandBelgorod { get; } = new DisplayFormOption();
    }
}
