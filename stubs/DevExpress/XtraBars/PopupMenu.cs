// Stand-in for DevExpress.XtraBars.PopupMenu (DevExpress WinForms, not served here): a Windows Forms
// ContextMenuStrip of its links, built afresh each time it opens, so later changes to the links show.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public PopupMenu()
        {
            LinksPersistInfo = new BarCollection<LinkPersistInfo>(null, null, null);
        }

        public PopupMenu(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public string Name { get; set; } = "";

        /// <summary>The manager that hears the clicks of the menu's items.</summary>
        public BarManager Manager { get; set; }

        public BarCollection<LinkPersistInfo> LinksPersistInfo { get; }

        /// <summary>Opens the menu at a point on the screen.</summary>
        public void ShowPopup(Point screenPoint)
        {
            if (menu == null)
            {
                menu = new ContextMenuStrip();
            }
            LinkPersistInfo.Fill(menu.Items, LinksPersistInfo, Manager, true);
            menu.Show(screenPoint);
        }

        // The menu is built from the links when it opens, so there is nothing to hold back while
        // the designer code sets it up.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                menu?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
