using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.EPGU.ViewModels;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>Window of a registration statement received from the public services portal.</summary>
    public partial class EPGUCarRegistrationStatementEditWinForm : AbstractEditWinForm<EPGUCarRegistrationStatement>
    {
        /// <summary>
        /// The factories of the windows that the statement's data lead to are taken as the callers
        /// give them; the callers open the statement only to look at it, so none is opened from here.
        /// </summary>
        public EPGUCarRegistrationStatementEditWinForm(OpenInsuranceCompanyFormDelegate openInsuranceCompanyForm,
            OpenLeasingCompanyFormDelegate openLeasingCompanyForm, OpenCarInfoFormDelegate openCarInfoForm,
            OpenStealingFormDelegate openStealingForm, OpenStealingSpecialDocumentFormDelegate openStealingSpecialDocumentForm)
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model and binds the editors to it and its model.</summary>
        protected override IAbstractEditViewModel<EPGUCarRegistrationStatement> CreateEditViewModel(ExecuteType executeType, EPGUCarRegistrationStatement item, object[] properties)
        {
            var viewModel = new EPGUCarRegistrationStatementEditViewModel(executeType, item, this);
            return EPGUStatementEditWinForms.Bind(viewModel, layoutControl1, editFormButtonsControl1, modelBindingSource, viewModelBindingSource);
        }
    }
}
