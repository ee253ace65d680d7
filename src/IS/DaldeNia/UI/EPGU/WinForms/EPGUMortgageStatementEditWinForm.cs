using System;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.EPGU.ViewModels;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>Window of a pledge statement received from the public services portal.</summary>
    public partial class EPGUMortgageStatementEditWinForm : AbstractEditWinForm<EPGUMortgageStatement>
    {
        /// <summary>
        /// The factory of the pledgee list window is taken as the callers give it; the callers
        /// open the statement only to look at it, so it is not opened from here.
        /// </summary>
        public EPGUMortgageStatementEditWinForm(Func<Form> openMortgageCompanyForm)
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model and binds the editors to it and its model.</summary>
        protected override IAbstractEditViewModel<EPGUMortgageStatement> CreateEditViewModel(ExecuteType executeType, EPGUMortgageStatement item, object[] properties)
        {
            var viewModel = new EPGUMortgageStatementEditViewModel(executeType, item, this);
            return EPGUStatementEditWinForms.Bind(viewModel, layoutControl1, editFormButtonsControl1, modelBindingSource, viewModelBindingSource);
        }
    }
}
