using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>What the grid of a list window needs of it: whether a double click picks a row.</summary>
    public interface IDataWinForm
    {
        bool IsSelecting { get; }
        void SelectCurrent();
    }

    /// <summary>
    /// List window: opened from the menu as a child of the main window, or as a dialog to pick a
    /// row (a double click or Enter picks it and hands it to the caller).
    /// </summary>
    public class AbstractDataWinForm<T> : AbstractWinForm, IExecutableDataForm<T>, IDataWinForm
    {
        private AfterExecuteAction<T> _afterSelect;

        public IAbstractDataViewModel<T> ViewModel { get; private set; }

        /// <summary>Whether the window was opened to pick a row.</summary>
        public bool IsSelecting { get; private set; }

        /// <summary>Makes the view model of the window (by default the one its DataFormView names).</summary>
        protected virtual IAbstractDataViewModel<T> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            return (IAbstractDataViewModel<T>)DataFormViewAttribute.CreateViewModel(this, executeType, this);
        }

        public void Execute(DataFormExecuteType executeType, AfterExecuteAction<T> afterExecute = null, params object[] properties)
        {
            IsSelecting = executeType != DataFormExecuteType.Edit;
            _afterSelect = afterExecute;
            ViewModel = CreateDataViewModel(executeType, properties);
            (ViewModel as IToolBarOnOpenViewModel)?.EnsureToolBar();
            if (IsSelecting)
            {
                KeyPreview = true;
                KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) SelectCurrent(); };
                StartPosition = FormStartPosition.CenterParent;
                using (this)
                    ShowDialog(MdiManager.MainForm);
            }
            else
            {
                MdiParent = MdiManager.MainForm;
                Show();
            }
        }

        /// <summary>Picks the selected row: the caller gets it and the window closes.</summary>
        public void SelectCurrent()
        {
            if (!(ViewModel.SelectedObject is T item)) return;
            DialogResult = DialogResult.OK;
            _afterSelect?.Invoke(item);
            Close();
        }
    }
}
