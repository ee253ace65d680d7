using System;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Registration
{
    /// <summary>
    /// The program's main window: an MDI parent with the menu that opens the module's lists,
    /// registers and reports, and a status line with the progress bar of MdiManager.
    /// </summary>
    public class MainWinForm : Form
    {
        public MenuStrip MainMenu { get; }
        public ToolStripProgressBar ProgressBar { get; }

        public MainWinForm()
        {
            Text = "Регистрация самоходных машин";
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
            Width = 1024;
            Height = 700;

            MainMenu = new MenuStrip();
            var file = new ToolStripMenuItem("Файл");
            file.DropDownItems.Add(new ToolStripMenuItem("Выход", null, (s, e) => Close()));
            MainMenu.Items.Add(file);
            MainMenuStrip = MainMenu;

            var status = new StatusStrip();
            ProgressBar = new ToolStripProgressBar { Visible = false, Minimum = 0, Maximum = 100 };
            status.Items.Add(ProgressBar);

            Controls.Add(status);
            Controls.Add(MainMenu);
        }

        /// <summary>Opens a window as a child of the main window.</summary>
        public void ShowChild(Form child)
        {
            child.MdiParent = this;
            child.Show();
        }
    }
}
