// Stand-in for DevExpress.XtraBars bar items (DevExpress WinForms, not served here): BarItem, BarButtonItem,
// BarSubItem, BarListItem, BarToolbarsListItem, LinkPersistInfo and the ItemClick event. Each item shows as
// Windows Forms tool strip items (a button on a bar, a menu entry in a drop-down), with its caption and picture, and raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A list that tells its owner when entries come and go (AddRange tells once).</summary>
    public class BarCollection<T> : NotifyingCollection<T>
    {
        private readonly Action<T> added;
        private readonly Action<T> removed;

        internal BarCollection(Action<T> added, Action<T> removed, Action changed)
            : base(changed)
        {
            this.added = added;
            this.removed = removed;
        }

        private protected override void ItemAdded(T item)
        {
            added?.Invoke(item);
        }

        private protected override void ItemRemoved(T item)
        {
            removed?.Invoke(item);
        }
    }

    /// <summary>One link of a bar, sub item or popup menu to a bar item.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }

        /// <summary>Replaces the tool strip items in target with fresh views of the links' items.</summary>
        internal static void Fill(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, BarManager manager, bool inMenu)
        {
            List<ToolStripItem> old = new List<ToolStripItem>();
            foreach (ToolStripItem view in target)
            {
                old.Add(view);
            }
            target.Clear();
            foreach (ToolStripItem view in old)
            {
                view.Dispose();
            }
            foreach (LinkPersistInfo link in links)
            {
                if (link?.Item != null)
                {
                    target.Add(link.Item.CreateView(inMenu, manager));
                }
            }
        }
    }

    /// <summary>A command shown on bars and menus: caption, enabled state, visibility and back colour follow onto every view.</summary>
    public class BarItem : Component
    {
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();
        private string caption = "";
        private bool enabled = true;
        private System.Drawing.Image glyph;
        private BarItemVisibility visibility = BarItemVisibility.Always;

        public string Name { get; set; } = "";

        public int Id { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; UpdateViews(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; UpdateViews(); }
        }

        /// <summary>The item's picture, shown beside its caption.</summary>
        public System.Drawing.Image Glyph
        {
            get { return glyph; }
            set { glyph = value; UpdateViews(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; UpdateViews(); }
        }

        /// <summary>The item's colours (set before it is shown).</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event ItemClickEventHandler ItemClick;

        /// <summary>The manager whose Items hold this item; it hears every click too.</summary>
        internal BarManager Manager { get; set; }

        /// <summary>Live views of this item, for items that rebuild their drop-downs.</summary>
        internal IEnumerable<ToolStripItem> Views
        {
            get
            {
                views.RemoveAll(v => v.IsDisposed);
                return views.ToArray();
            }
        }

        internal ToolStripItem CreateView(bool inMenu, BarManager manager)
        {
            views.RemoveAll(v => v.IsDisposed);
            ToolStripItem view = CreateToolStripItem(inMenu, Manager ?? manager);
            view.Name = Name;
            views.Add(view);
            UpdateView(view);
            return view;
        }

        /// <summary>A button on a bar, an entry in a menu; a click raises ItemClick.</summary>
        internal virtual ToolStripItem CreateToolStripItem(bool inMenu, BarManager manager)
        {
            ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += (sender, e) => PerformClick(manager);
            return view;
        }

        internal void PerformClick(BarManager manager)
        {
            ItemClickEventArgs args = new ItemClickEventArgs(this);
            ItemClick?.Invoke(this, args);
            (Manager ?? manager)?.RaiseItemClick(args);
        }

        private void UpdateViews()
        {
            foreach (ToolStripItem view in Views)
            {
                UpdateView(view);
            }
        }

        private void UpdateView(ToolStripItem view)
        {
            view.Text = caption;
            view.Image = glyph;
            view.Enabled = enabled;
            view.Available = visibility != BarItemVisibility.Never;
            if (Appearance.Options.UseBackColor)
            {
                view.BackColor = Appearance.BackColor;
            }
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>Shows as a bar item with its caption (src gives it no list of its own).</summary>
    public class BarListItem : BarItem
    {
    }

    /// <summary>A drop-down of its links.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new BarCollection<LinkPersistInfo>(null, null, RefillViews);
        }

        public BarCollection<LinkPersistInfo> LinksPersistInfo { get; }

        internal override ToolStripItem CreateToolStripItem(bool inMenu, BarManager manager)
        {
            ToolStripDropDownItem view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            view.Tag = manager;
            LinkPersistInfo.Fill(view.DropDownItems, LinksPersistInfo, manager, true);
            return view;
        }

        private void RefillViews()
        {
            foreach (ToolStripItem view in Views)
            {
                LinkPersistInfo.Fill(((ToolStripDropDownItem)view).DropDownItems, LinksPersistInfo, view.Tag as BarManager, true);
            }
        }
    }

    /// <summary>A drop-down listing the manager's bars; ticking an entry shows or hides that bar.</summary>
    public class BarToolbarsListItem : BarItem
    {
        internal override ToolStripItem CreateToolStripItem(bool inMenu, BarManager manager)
        {
            ToolStripDropDownItem view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            if (manager != null)
            {
                foreach (Bar bar in manager.Bars)
                {
                    ToolStripMenuItem entry = new ToolStripMenuItem(bar.Text) { CheckOnClick = true, Checked = bar.Shown };
                    Bar shownBar = bar;
                    entry.CheckedChanged += (sender, e) => shownBar.Shown = entry.Checked;
                    view.DropDownItems.Add(entry);
                }
            }
            return view;
        }
    }
}
