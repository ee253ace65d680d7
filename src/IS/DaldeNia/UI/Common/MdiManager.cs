using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>
    /// Access to the program's main MDI window from view models and windows: messages, the wait
    /// cursor, the progress bar of the status line and the look of mandatory fields.
    /// </summary>
    public static class MdiManager
    {
        /// <summary>Background of an editor that must be filled.</summary>
        public static readonly System.Drawing.Color MandatoryColor = System.Drawing.Color.FromArgb(255, 255, 225);

        private static Form _mainForm;

        /// <summary>The main window; set by the program's start (null once it is closed: no owner for the windows opened then).</summary>
        public static Form MainForm
        {
            get { return _mainForm != null && !_mainForm.IsDisposed ? _mainForm : null; }
            set { _mainForm = value; }
        }

        /// <summary>The progress bar of the main window's status line.</summary>
        public static ToolStripProgressBar ProgressBar { get; set; }

        public static MessageBoxResult ShowMessage(string message)
        {
            return ShowMessage(message, "Сообщение", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static MessageBoxResult ShowMessage(string message, Exception ex)
        {
            return ShowMessage(message + Environment.NewLine + ex.Message, "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>When set, answers the messages in place of the message box (the tests set it).</summary>
        public static Func<string, MessageBoxButton, MessageBoxResult> Answer { get; set; }

        public static MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            if (Answer != null)
                return Answer(message, button);
            var owner = MainForm != null && !MainForm.IsDisposed ? MainForm : null;
            var result = System.Windows.Forms.MessageBox.Show(owner, message, caption, (MessageBoxButtons)(int)button, (MessageBoxIcon)(int)image);
            return (MessageBoxResult)(int)result;
        }

        public static void SetWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (MainForm != null) MainForm.UseWaitCursor = true;
        }

        public static void SetDefaultCursor()
        {
            Cursor.Current = Cursors.Default;
            if (MainForm != null) MainForm.UseWaitCursor = false;
        }

        public static void ShowProgress()
        {
            if (ProgressBar == null) return;
            ProgressBar.Value = 0;
            ProgressBar.Visible = true;
        }

        public static void SetProgress(int percent)
        {
            if (ProgressBar == null) return;
            ProgressBar.Value = Math.Max(0, Math.Min(100, percent));
            System.Windows.Forms.Application.DoEvents();
        }

        public static void HideProgress()
        {
            if (ProgressBar != null) ProgressBar.Visible = false;
        }

        /// <summary>Marks an editor as one that must be filled.</summary>
        public static void SetMandatory(Control control)
        {
            control.BackColor = MandatoryColor;
        }
    }
}
