using System.IO;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>Shows a help document.</summary>
    public partial class HelpWinForm : AbstractWinForm
    {
        public HelpWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Shows the help document of HelpTypeConsts (an RTF file under the templates folder).</summary>
        public void Execute(string helpType)
        {
            rtbHelp.LoadFile(Path.Combine(ClientOptionManager.TemplatesFolder, helpType.Replace('\\', Path.DirectorySeparatorChar)), RichTextBoxStreamType.RichText);
            Text = Path.GetFileNameWithoutExtension(helpType);
            StartPosition = FormStartPosition.CenterParent;
            ShowDialog(MdiManager.MainForm);
        }
    }
}
