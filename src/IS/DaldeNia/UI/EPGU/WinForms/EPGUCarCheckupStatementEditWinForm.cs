using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.EPGU.ViewModels;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>Window of a check-up statement received from the public services portal.</summary>
    public partial class EPGUCarCheckupStatementEditWinForm : AbstractEditWinForm<EPGUCarCheckupStatement>
    {
        /// <summary>
        /// The factories of the windows that the statement's data lead to (the check-up windows
        /// and registers among them) are taken as the callers give them; the callers open the
        /// statement only to look at it, so none is opened from here.
        /// </summary>
        public EPGUCarCheckupStatementEditWinForm(OpenInsuranceCompanyFormDelegate openInsuranceCompanyForm,
            OpenPrintDeclarationOnMoreCarWinFormDelegate openPrintDeclarationForm, OpenCheckupRegisteredCarOperationEditWinFormDelegate openCheckupRegisteredCarForm,
            OpenCheckupOnGroupCarDataWinFormDelegate openCheckupOnGroupCarForm, OpenCheckupOtherInspectorateEditWinFormDelegate openCheckupOtherInspectorateForm,
            OpenActCheckupOnMoreCarEditWinFormDelegate openActCheckupOnMoreCarForm, OpenCarInfoFormDelegate openCarInfoForm,
            OpenStealingFormDelegate openStealingForm, OpenStealingSpecialDocumentFormDelegate openStealingSpecialDocumentForm,
            OpenRegisterCheckupOperationDataWinFormDelegate openRegisterCheckupForm, OpenRegisterCheckupOtherInspectorateDataWinFormDelegate openRegisterCheckupOtherInspectorateForm)
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model and binds the editors to it and its model.</summary>
        protected override IAbstractEditViewModel<EPGUCarCheckupStatement> CreateEditViewModel(ExecuteType executeType, EPGUCarCheckupStatement item, object[] properties)
        {
            var viewModel = new EPGUCarCheckupStatementEditViewModel(executeType, item, this);
            return EPGUStatementEditWinForms.Bind(viewModel, layoutControl1, editFormButtonsControl1, modelBindingSource, viewModelBindingSource);
        }
    }
}
