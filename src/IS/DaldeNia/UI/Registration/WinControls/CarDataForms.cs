/*
 * Gives the car views one place to get their dialogs from. Every property builds a new window on
 * each read, so two reads give two separate windows and nothing is shared between calls. The
 * return types tie each window to the kind of record it executes on: IExecutableForm for editing,
 * and IExecutableDataForm for the owner selection list. Car history is the exception: it is
 * reached through a static callback rather than through a window.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;

namespace IS.DaldeNia.UI.Registration.WinControls
{
    /// <summary>
    /// The dialogs that the views of the cars open (ICarDataControlView): the owner's cars and the
    /// car register both take them from here, a new window each time.
    /// </summary>
    public static class CarDataForms
    {
        /// <summary>
        /// Each read builds a new window, so a caller that wants the same window twice has to keep
        /// the instance itself.
        /// </summary>
        public static IExecutableForm<CarOperation> CarRegistrationOperationEditForm
        {
            get { return new CarRegistrationOperationEditWinForm(); }
        }

        public static IExecutableForm<CarOperation> CarChangeOperationEditForm
        {
            get { return new CarChangeOperationEditWinForm(); }
        }

        public static IExecutableForm<CarDeregistrationOperation> CarDeregistrationOperationEditForm
        {
            get { return new CarDeregistrationOperationEditWinForm(); }
        }

        public static IExecutableForm<PersonView> PersonOperationEditForm
        {
            get { return new PersonEditWinForm(); }
        }

        /// <summary>
        /// The only data-form entry here: it returns the owner list so that a person can be chosen,
        /// not a single record to edit.
        /// </summary>
        public static IExecutableDataForm<PersonView> SelectPersonDataForm
        {
            get { return new PersonDataWinForm(); }
        }

        public static IExecutableForm<Core.Data.Car> GetByGRZEditForm
        {
            get { return new WinForms.Car.GetByGRZEditWinForm(); }
        }

        public static IExecutableForm<Core.Data.Stealing> StealingEditForm
        {
            // The stealing window gets a factory rather than a window. Each call of that factory
            // builds a new CarInfoWinForm.
            get { return new Stealing.WinForms.StealingEditWinForm(() => new CarInfoWinForm()); }
        }

        public static IExecutableForm<CarConstraintRemoval> CarConstraintRemovalEditForm
        {
            get { return new NSI.WinForms.CarConstraintRemovalEditWinForm(); }
        }

        public static IExecutableForm<CarConstraint> CarConstraintEditForm
        {
            get { return new NSI.WinForms.CarConstraintEditWinForm(); }
        }

        public static IExecutableForm<MortgageRemoval> MortgageRemovalEditForm
        {
            get { return new NSI.WinForms.MortgageRemovalEditWinForm(); }
        }

        public static IExecutableForm<LeasingRemoval> LeasingRemovalEditForm
        {
            get { return new NSI.WinForms.LeasingRemovalEditWinForm(); }
        }

        public static IExecutableForm<CheckupRegisteredCarOperation> CheckupOnGroupEditForm
        {
            get { return new CheckupOnGroupCarDataWinForm(); }
        }

        public static IExecutableForm<CheckupTempRegistrationCarOperation> CheckupTempRegistrationEditForm
        {
            get { return new CheckupTempRegistrationCarOperationEditWinForm(); }
        }

        public static IExecutableForm<CheckupRegisteredCarOperation> PrintActOnMoreCarEditForm
        {
            get { return new ActCheckupOnMoreCarEditWinForm(); }
        }

        /// <summary>The group declarations window: it prints the Belgorod form where the region's settings ask for it.</summary>
        public static IExecutableForm<CheckupRegisteredCarOperation> PrintCheckupOnMoreCarOperationBelgorodEditForm
        {
            get { return new WinForms.Checkup.PrintDeclarationOnMoreCarWinForm(); }
        }

        /// <summary>The group declarations window: it prints the YaNAO form where the region's settings ask for it.</summary>
        public static IExecutableForm<CheckupRegisteredCarOperation> PrintCheckupOnMoreCarOperationYANAOEditForm
        {
            get { return new WinForms.Checkup.PrintDeclarationOnMoreCarWinForm(); }
        }

        /// <summary>
        /// The same window class as the two properties above.
        /// </summary>
        public static IExecutableForm<CheckupRegisteredCarOperation> PrintDeclarationCheckupOnMoreCarEditForm
        {
            get { return new WinForms.Checkup.PrintDeclarationOnMoreCarWinForm(); }
        }

        public static IExecutableForm<TransitIssuance> TransitEditForm
        {
            get { return new TransitIssuanceEditWinForm(); }
        }

        public static IExecutableForm<TempRegistrationOperation> CheckupForOtherInspectorate
        {
            get { return new CheckupOtherInspectorateEditWinForm(); }
        }

        public static IExecutableForm<Core.Data.AdministrativeViolation> AdministrativeViolationEditForm
        {
            get { return new AdministrativeViolation.WinForms.AdministrativeViolationEditWinForm(); }
        }

        /// <summary>The car card, read-only.</summary>
        public static IExecutableForm<CarView> CarEditForm
        {
            get { return new CarInfoWinForm(); }
        }

        public static IExecutableForm<CheckupRegisteredCarOperation> CheckupEditForm
        {
            get { return new CheckupRegisteredCarOperationEditWinForm(); }
        }

        public static IExecutableForm<MortgageOperation> MortgageEditForm
        {
            get { return new MortgageOperationEditWinForm(); }
        }

        public static IExecutableForm<Osago> OsagoEditForm
        {
            get { return new NSI.WinForms.OsagoEditWinForm(); }
        }

        /// <summary>Opens the car history window on the work number (see ShowCarHistoryCallback).</summary>
        public static void OpenCarHistory(string workNumber, int? issueYear)
        {
            // Passes both values on unchanged, including a null issue year.
            Common.ShowCarHistoryCallback.CallbackEventHandler(workNumber, issueYear);
        }
    }
}
