using System;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Forms;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// The name prompt for a saved filter set: its name and note; a set of the same name and note
    /// is overwritten when the user agrees.
    /// </summary>
    public partial class SetOfParametersNameSelectionWinForm : AbstractWinForm
    {
        public SetOfParametersNameSelectionWinForm()
        {
            InitializeComponent();
            ViewModel = new SetOfParametersNameSelectionViewModel();
            viewModelBindingSource.DataSource = ViewModel;
        }

        public SetOfParametersNameSelectionViewModel ViewModel { get; private set; }

        /// <summary>
        /// What the user chose: the name, the note and "F" for a new set or "T" to overwrite the
        /// stored set of that name and note; an empty name when cancelled.
        /// </summary>
        public string[] Result { get; private set; } = Cancelled;

        private static string[] Cancelled
        {
            get { return new[] { string.Empty, string.Empty, "F" }; }
        }

        /// <summary>Shows the prompt and gives what the user chose (see Result).</summary>
        public string[] Execute()
        {
            Result = Cancelled;
            ShowDialog();
            return Result;
        }

        /// <summary>
        /// Takes the name and note typed (the questions asked through IView): false (the prompt stays open) without a name or when the
        /// user does not want the stored set of the name and note overwritten.
        /// </summary>
        public bool Confirm()
        {
            string name = (ViewModel.Name ?? string.Empty).Trim();
            string note = (ViewModel.Note ?? string.Empty).Trim();
            if (name.Length == 0)
            {
                ((IView)this).ShowMessage("Укажите наименование набора параметров.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            string flag = "F";
            if (ViewModel.CheckExists(name, note))
            {
                if (((IView)this).ShowMessage("Набор параметров с таким наименованием и примечанием уже есть. Перезаписать его?",
                        MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return false;
                flag = "T";
            }
            Result = new[] { name, note, flag };
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (Confirm())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
