using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A list of T as a control that a window hosts (a tab of a larger window): messages to the
    /// user through MdiManager under the list's caption.
    /// </summary>
    public class AbstractDataWinControl<T> : UserControl, IView
    {
        /// <summary>The caption of the list.</summary>
        protected new virtual string Text
        {
            get { return base.Text; }
        }

        /// <summary>The grids of the control; they show their rows again when the control is shown.</summary>
        protected virtual List<DataGridControl> ListDataGridControls
        {
            get { return new List<DataGridControl>(); }
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                foreach (var grid in ListDataGridControls)
                    grid?.RefreshDataSource();
        }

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
