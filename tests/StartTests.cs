using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_BuildsMdiMainWindowWithMenu()
        {
            // On the tests' window thread, as every window of the program runs on its one main thread.
            Printing.Run(() =>
            {
                using (var form = Program.CreateMainForm())
                {
                    Assert.True(form.IsMdiContainer);
                    Assert.Same(form, UI.Common.MdiManager.MainForm);
                    var file = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First();
                    Assert.Equal("Файл", file.Text);
                    Assert.Contains(file.DropDownItems.OfType<ToolStripMenuItem>(), i => i.Text == "Выход");
                }
            });
        }
    }
}
