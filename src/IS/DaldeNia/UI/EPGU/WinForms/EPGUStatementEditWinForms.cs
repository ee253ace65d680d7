using System.Windows.Forms;
using DevExpress.XtraLayout;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.EPGU.WinForms
{
    /// <summary>What the windows of the statements from the public services portal share.</summary>
    public static class EPGUStatementEditWinForms
    {
        /// <summary>
        /// Binds a statement window to its view model: the editors to the statement, the buttons
        /// to the view model, the layout read-only when the statement is only looked at.
        /// </summary>
        public static IAbstractEditViewModel<T> Bind<T>(IAbstractEditViewModel<T> viewModel, LayoutControl layoutControl,
            EditFormButtonsControl buttons, BindingSource modelBindingSource, BindingSource viewModelBindingSource)
        {
            layoutControl.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            buttons.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            viewModelBindingSource.DataSource = viewModel;
            return viewModel;
        }
    }
}
