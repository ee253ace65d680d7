// Stand-in for DevExpress.XtraBars.BarManager, Bar, BarDockControl and StandaloneBarDockControl (DevExpress
// WinForms, not served here): each bar is a Windows Forms ToolStrip of its links, shown in the manager's top
// dock control (a bar docked Top) or in its StandaloneBarDockControl (a bar docked Standalone).
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top, Standalone }

    public class BarOptions
    {
        public bool AllowRename { get; set; }
    }

    /// <summary>A tool bar: a ToolStrip of its links, placed by DockStyle, DockRow and DockCol.</summary>
    public class Bar
    {
        private string text = "";
        private BarDockStyle dockStyle;
        private int dockCol, dockRow;
        private StandaloneBarDockControl standaloneBarDockControl;
        private bool shown = true;

        public Bar()
        {
            LinksPersistInfo = new BarCollection<LinkPersistInfo>(null, null, Changed);
        }

        public string BarName { get; set; } = "";

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Changed(); }
        }

        public BarDockStyle DockStyle
        {
            get { return dockStyle; }
            set { dockStyle = value; Changed(); }
        }

        public int DockCol
        {
            get { return dockCol; }
            set { dockCol = value; Changed(); }
        }

        public int DockRow
        {
            get { return dockRow; }
            set { dockRow = value; Changed(); }
        }

        /// <summary>Where the bar would float; bars here never float, so a plain setting.</summary>
        public Point FloatLocation { get; set; }

        public BarOptions OptionsBar { get; } = new BarOptions();

        public StandaloneBarDockControl StandaloneBarDockControl
        {
            get { return standaloneBarDockControl; }
            set { standaloneBarDockControl = value; Changed(); }
        }

        public BarCollection<LinkPersistInfo> LinksPersistInfo { get; }

        internal BarManager Manager { get; set; }

        internal ToolStrip Strip { get; private set; }

        /// <summary>Whether the bar is shown (a BarToolbarsListItem switches it).</summary>
        internal bool Shown
        {
            get { return shown; }
            set
            {
                shown = value;
                if (Strip != null)
                {
                    Strip.Visible = value;
                    (Strip.Parent as BarDockControl)?.FitBars();
                }
            }
        }

        /// <summary>Rebuilds the tool strip from the links and moves it into target.</summary>
        internal void Build(BarManager manager, BarDockControl target)
        {
            if (Strip == null)
            {
                Strip = new BarStrip { Dock = System.Windows.Forms.DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Tag = this };
            }
            Strip.Name = BarName;
            Strip.Text = text;
            LinkPersistInfo.Fill(Strip.Items, LinksPersistInfo, manager, false);
            Strip.Visible = shown;
            Control oldParent = Strip.Parent;
            if (oldParent != target)
            {
                oldParent?.Controls.Remove(Strip);
                target?.Controls.Add(Strip);
                (oldParent as BarDockControl)?.FitBars();
            }
        }

        internal void Detach()
        {
            Control oldParent = Strip?.Parent;
            oldParent?.Controls.Remove(Strip);
            (oldParent as BarDockControl)?.FitBars();
        }

        private void Changed()
        {
            Manager?.UpdateBars();
        }

        /// <summary>
        /// The bar's ToolStrip. Mono leaves a strip whose drop-down was closed by Escape as the receiver
        /// of the program's keys and clicks, and after its window has gone reads its handle at the
        /// next key or click: the strip leaves that mode (Escape, as a user would) as it is disposed.
        /// </summary>
        private class BarStrip : ToolStrip
        {
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    ProcessDialogKey(Keys.Escape);
                }
                base.Dispose(disposing);
            }
        }
    }

    /// <summary>A strip along one side of the manager's form that holds the bars docked there.</summary>
    public class BarDockControl : Control
    {
        internal BarManager Manager { get; set; }

        /// <summary>Stacks the bars' strips (of whichever manager) by DockRow, then DockCol, and fits the height to them.</summary>
        internal void FitBars()
        {
            Bar[] bars = Controls.OfType<ToolStrip>().Select(s => s.Tag).OfType<Bar>()
                .OrderBy(b => b.DockRow).ThenBy(b => b.DockCol).ToArray();
            for (int i = 0; i < bars.Length; i++)
            {
                // Docked controls stack from the end of the collection, so the first bar goes last.
                Controls.SetChildIndex(bars[i].Strip, bars.Length - 1 - i);
            }
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom || AutoSize)
            {
                Height = bars.Where(b => b.Shown).Sum(b => b.Strip.Height);
            }
        }

        protected override void OnDockChanged(System.EventArgs e)
        {
            base.OnDockChanged(e);
            Manager?.UpdateBars();
        }
    }

    /// <summary>A dock control placed anywhere on the form, for bars docked Standalone.</summary>
    public class StandaloneBarDockControl : BarDockControl
    {
    }

    /// <summary>Owns the bars, items and dock controls of a form; hears every item's click.</summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        private int initializing;
        private Control form;

        public BarManager()
        {
            Bars = new BarCollection<Bar>(b => b.Manager = this, RemoveBar, UpdateBars);
            Items = new BarCollection<BarItem>(i => i.Manager = this, i => i.Manager = null, null);
            DockControls = new BarCollection<BarDockControl>(d => d.Manager = this, d => d.Manager = null, UpdateBars);
        }

        public BarManager(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public BarCollection<Bar> Bars { get; }

        public BarCollection<BarItem> Items { get; }

        public BarCollection<BarDockControl> DockControls { get; }

        /// <summary>The form or user control whose dock controls show the bars.</summary>
        public Control Form
        {
            get { return form; }
            set { form = value; UpdateBars(); }
        }

        public int MaxItemId { get; set; }

        /// <summary>Raised after an item's own ItemClick, for every item of this manager.</summary>
        public event ItemClickEventHandler ItemClick;

        void ISupportInitialize.BeginInit()
        {
            initializing++;
        }

        void ISupportInitialize.EndInit()
        {
            if (initializing > 0)
            {
                initializing--;
            }
            UpdateBars();
        }

        internal void RaiseItemClick(ItemClickEventArgs args)
        {
            ItemClick?.Invoke(this, args);
        }

        /// <summary>Puts every bar's strip into its dock control; waits while the designer code runs.</summary>
        internal void UpdateBars()
        {
            if (initializing > 0)
            {
                return;
            }
            foreach (Bar bar in Bars)
            {
                BarDockControl target = bar.DockStyle == BarDockStyle.Standalone ? bar.StandaloneBarDockControl : TopDockControl();
                if (target != null && target.Manager == null)
                {
                    target.Manager = this;
                }
                bar.Build(this, target);
            }
            foreach (BarDockControl dockControl in DockControls.Concat(Bars.Select(b => b.StandaloneBarDockControl)).Where(d => d != null).Distinct())
            {
                dockControl.FitBars();
            }
        }

        private BarDockControl TopDockControl()
        {
            BarDockControl top = DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock == DockStyle.Top);
            if (top == null && form != null && Bars.Any(b => b.DockStyle == BarDockStyle.Top))
            {
                top = new BarDockControl { Dock = DockStyle.Top, CausesValidation = false };
                DockControls.Add(top);
                form.Controls.Add(top);
            }
            return top;
        }

        private void RemoveBar(Bar bar)
        {
            bar.Detach();
            bar.Manager = null;
        }
    }
}
