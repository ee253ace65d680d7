using System;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Registration
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainForm());
        }

        /// <summary>Builds the main window and hands it to MdiManager.</summary>
        public static MainWinForm CreateMainForm()
        {
            var form = new MainWinForm();
            UI.Common.MdiManager.MainForm = form;
            UI.Common.MdiManager.ProgressBar = form.ProgressBar;
            return form;
        }
    }
}
