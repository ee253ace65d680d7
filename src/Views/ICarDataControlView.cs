/*
 * Extends ICarDataView with the forms that a car data view model opens for further operations.
 * These cover constraints and their removal, mortgage and leasing removal, theft, checkups and
 * their print forms, transit, lookup by GRZ and administrative violations. Each form is a property
 * typed to the record it edits. The interface also gives a person selection form, a settable
 * selected tab index and a call that opens a car's history.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ICarDataControlView : ICarDataView
    {
        IExecutableForm<CarConstraintRemoval> CarConstraintRemovalEditForm { get; }

        IExecutableForm<CarConstraint> CarConstraintEditForm { get; }

        IExecutableForm<MortgageRemoval> MortgageRemovalEditForm { get; }

        IExecutableForm<LeasingRemoval> LeasingRemovalEditForm { get; }

        IExecutableForm<Core.Data.Stealing> StealingEditForm { get; }

        /// <summary>
        /// Five properties here (this one and the four print forms) share the
        /// CheckupRegisteredCarOperation type, so only the property read decides which form opens.
        /// </summary>
        IExecutableForm<CheckupRegisteredCarOperation> CheckupOnGroupEditForm { get; }

        IExecutableForm<CheckupTempRegistrationCarOperation> CheckupTempRegistrationEditForm { get; }

        IExecutableForm<CheckupRegisteredCarOperation> PrintActOnMoreCarEditForm { get; }

        IExecutableForm<CheckupRegisteredCarOperation> PrintCheckupOnMoreCarOperationBelgorodEditForm { get; }

        IExecutableForm<CheckupRegisteredCarOperation> PrintCheckupOnMoreCarOperationYANAOEditForm { get; }

        IExecutableForm<CheckupRegisteredCarOperation> PrintDeclarationCheckupOnMoreCarEditForm { get; }

        IExecutableDataForm<PersonView> SelectPersonDataForm { get; }

        /// <summary>
        /// The index has a setter, so the view model can switch the current tab as well as read it.
        /// </summary>
        int SelectedTabIndex { get; set; }

        IExecutableForm<TransitIssuance> TransitEditForm { get; }

        /// <summary>
        /// issueYear is nullable, so a caller may ask for a history without a year.
        /// </summary>
        void OpenCarHistory(string workNumber, int? issueYear);

        IExecutableForm<Car> GetByGRZEditForm { get; }

        /// <summary>
        /// Unlike the checkup forms above, this form is typed to TempRegistrationOperation.
        /// </summary>
        IExecutableForm<TempRegistrationOperation> CheckupForOtherInspectorate { get; }

        IExecutableForm<Core.Data.AdministrativeViolation> AdministrativeViolationEditForm { get; }
    }
}
