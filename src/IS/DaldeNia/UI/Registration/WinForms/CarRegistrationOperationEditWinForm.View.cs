/*
 * Holds the view-side members of the car registration operation edit form. A loading window can be
 * opened and closed and collects lines of progress text. A Yes/No prompt confirms dropping the
 * data entered. A small nested control shows any view model it is given as plain text. At most one
 * loading window is open at a time, and text sent while none is open is dropped.
 */
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarRegistrationOperationEditWinForm
    {
        /// <summary>The view model made by CreateEditViewModel (a CarRegistrationOperationEditViewModel).</summary>
        private AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView> _viewModel;

        /// <summary>The car's last operation; the designer keeps it hidden and out of the layout.</summary>
        private LastOperationViewControl lastOperationViewControl = new LastOperationViewControl();

        /// <summary>
        /// Null whenever no loading window is shown, which SetLoadTexttWithNewLine relies on to do
        /// nothing.
        /// </summary>
        private LoadWinForm _loadForm;

        public void VisibleLoadForm(bool visible)
        {
            // Any open window is closed first, so calling with true twice replaces the window
            // rather than leaving two open.
            _loadForm?.Close();
            // Passing false leaves the field null, so later progress lines are ignored until a
            // window is opened again.
            _loadForm = visible ? LoadWinForm.Open() : null;
        }

        public void SetLoadTexttWithNewLine(string text)
        {
            _loadForm?.AddLine(text);
        }

        public bool DeleteMessage()
        {
            // True only when the user answers Yes; any other answer keeps the entered data.
            return ShowMessage("Удалить введённые данные?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        /// <summary>Shows its view model (the last operation) as text.</summary>
        private class LastOperationViewControl : UserControl
        {
            private readonly Label _text = new Label { Dock = DockStyle.Fill };
            private object _viewModel;

            public LastOperationViewControl()
            {
                Controls.Add(_text);
            }

            public object ViewModel
            {
                get { return _viewModel; }
                set
                {
                    _viewModel = value;
                    // A null view model clears the label; any other value shows its ToString
                    // result.
                    _text.Text = value?.ToString();
                }
            }
        }
    }
}
