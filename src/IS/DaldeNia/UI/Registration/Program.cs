using System;
using System.Configuration;
using System.Windows.Forms;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace IS.DaldeNia.UI.Registration
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception in a window handler is shown and the program goes on (Mono would end it).
            Application.ThreadException += (sender, e) => UI.Common.MdiManager.ShowMessage(e.Exception.Message, "Ошибка", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            // Sign-in stand-in: the inspector named in the config file is the current user.
            Current.SignIn(new UnitOfWork(), long.Parse(ConfigurationManager.AppSettings["Inspector_Id"]));
            Application.Run(CreateMainForm());
        }

        /// <summary>Builds the main window and hands it to MdiManager.</summary>
        public static MainWinForm CreateMainForm()
        {
            var form = new MainWinForm();
            UI.Common.MdiManager.MainForm = form;
            UI.Common.MdiManager.ProgressBar = form.ProgressBar;
            // The registers show a record's owner on the person card.
            UI.Common.ShowPersonCallback.CallbackEventHandler = (person, page) => WinForms.PersonCardWinForm.Open(person, page);
            return form;
        }
    }
}
