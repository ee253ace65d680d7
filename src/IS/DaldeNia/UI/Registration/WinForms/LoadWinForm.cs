using System;
using System.Drawing;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Small window shown while an operation window's view model loads the operation: it lists the
    /// loading steps, one a line.
    /// </summary>
    public class LoadWinForm : Form
    {
        private readonly Label _text = new Label { Dock = DockStyle.Fill, Padding = new Padding(8), Text = "Загрузка данных..." };

        public LoadWinForm()
        {
            Text = "Загрузка";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(340, 220);
            Controls.Add(_text);
        }

        /// <summary>Shows a new loading window at once (the loading runs on the UI thread).</summary>
        public static LoadWinForm Open()
        {
            var form = new LoadWinForm();
            form.Show();
            form.Refresh();
            return form;
        }

        /// <summary>Adds a loading step as a new line and repaints the window.</summary>
        public void AddLine(string text)
        {
            _text.Text += Environment.NewLine + text;
            Refresh();
        }
    }
}
