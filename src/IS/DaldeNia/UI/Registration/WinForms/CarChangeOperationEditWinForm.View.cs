/*
 * Part of the change-operation edit form. It shows or hides a loading window, appends progress
 * lines to it, and asks the user before deleting entered data.
 */
using System.Windows;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarChangeOperationEditWinForm
    {
        private LoadWinForm _loadForm;

        public void VisibleLoadForm(bool visible)
        {
            // Any open loading window is closed first, so repeated calls never leave two open.
            // Passing false leaves the field null, and later AddLine calls are then skipped.
            _loadForm?.Close();
            _loadForm = visible ? LoadWinForm.Open() : null;
        }

        public void SetLoadTexttWithNewLine(string text)
        {
            _loadForm?.AddLine(text);
        }

        public bool DeleteMessage()
        {
            return ShowMessage("Удалить введённые данные?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }
    }
}
