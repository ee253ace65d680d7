using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>Base of the program's windows: messages to the user through MdiManager.</summary>
    public class AbstractWinForm : Form, IView
    {
        public MessageBoxResult ShowMessage(string message)
        {
            return MdiManager.ShowMessage(message, Text, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
        {
            return MdiManager.ShowMessage(message, Text, button, image);
        }

        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return MdiManager.ShowMessage(message, caption, button, image);
        }
    }
}
