using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// Edit window: opened on an item as a dialog over the main window; it closes when its view
    /// model has saved (handing the saved item to the caller) or is cancelled.
    /// </summary>
    public class AbstractEditWinForm<T> : AbstractWinForm, IExecutableForm<T>, IEditView
    {
        public IAbstractEditViewModel<T> ViewModel { get; private set; }

        /// <summary>The window's page control, where it has one.</summary>
        protected virtual DevExpress.XtraTab.XtraTabControl TabControl
        {
            get { return null; }
        }

        /// <summary>Makes the view model of the window (by default the one its DataFormView names).</summary>
        protected virtual IAbstractEditViewModel<T> CreateEditViewModel(ExecuteType executeType, T item, object[] properties)
        {
            return (IAbstractEditViewModel<T>)DataFormViewAttribute.CreateViewModel(this, executeType, item, this);
        }

        public void Execute(ExecuteType executeType, T item, AfterExecuteAction<T> afterExecute = null, params object[] properties)
        {
            ViewModel = CreateEditViewModel(executeType, item, properties);
            ViewModel.ExecutionFinished += saved =>
            {
                DialogResult = DialogResult.OK;
                afterExecute?.Invoke(saved);
                Close();
            };
            ViewModel.Cancelled += Close;
            StartPosition = FormStartPosition.CenterParent;
            // Disposed on closing, on the UI thread (not later by the garbage collector's thread).
            using (this)
                ShowDialog(MdiManager.MainForm);
        }
    }
}
