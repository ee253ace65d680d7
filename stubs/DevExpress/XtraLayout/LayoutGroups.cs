// Stand-in for DevExpress.XtraLayout groups (DevExpress WinForms, not served here): LayoutGroup and
// LayoutControlGroup (items inside a GroupBox-like frame with the group's caption, or without one) and
// TabbedControlGroup (a TabControl whose pages are LayoutControlGroups). Hidden items give up their space.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>A group of layout items, drawn with a frame and caption when its borders are visible.</summary>
    public abstract class LayoutGroup : BaseLayoutItem
    {
        /// <summary>
        /// Border and CaptionHeight are fixed pixel values in this stub, whereas DevExpress takes a
        /// group's border and caption size from the active skin and the caption font.
        /// </summary>
        internal const int Border = 3;
        internal const int CaptionHeight = 22;

        private readonly BaseItemCollection items;
        private bool groupBordersVisible = true;
        private DefaultBoolean enableIndentsWithoutBorders = DefaultBoolean.Default;
        private bool expanded = true;
        private Control frame;
        private TabPage page;

        protected LayoutGroup()
        {
            items = new BaseItemCollection(this);
            AppearanceTabPage = new TabPageAppearance(this);
        }

        public BaseItemCollection Items
        {
            get { return items; }
        }

        /// <summary>True draws a frame round the items, with the group's Text as caption when TextVisible.</summary>
        public bool GroupBordersVisible
        {
            get { return groupBordersVisible; }
            set { groupBordersVisible = value; RequestLayout(); }
        }

        /// <summary>True keeps a margin round the items of a group without borders (10 pixels unless Padding is set).</summary>
        public DefaultBoolean EnableIndentsWithoutBorders
        {
            get { return enableIndentsWithoutBorders; }
            set { enableIndentsWithoutBorders = value; RequestLayout(); }
        }

        /// <summary>False collapses the group to its caption and hides its items.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded != value)
                {
                    expanded = value;
                    RequestLayout();
                }
            }
        }

        /// <summary>Look of the group's tab header when it is a page of a TabbedControlGroup.</summary>
        public TabPageAppearance AppearanceTabPage { get; }

        internal override BaseItemCollection ChildItems
        {
            get { return items; }
        }

        internal TabPage Page
        {
            get { return page; }
        }

        private bool IsTabPage
        {
            get { return Parent is TabbedControlGroup; }
        }

        protected override Utils.Padding DefaultPadding
        {
            get
            {
                int indent = IsTabPage ? 0
                    : groupBordersVisible ? 9
                    : enableIndentsWithoutBorders == DefaultBoolean.True ? 10
                    : 0;
                return new Utils.Padding(indent, indent, indent, indent);
            }
        }

        /// <summary>Distances from the group's bounds to the area its items are laid out in.</summary>
        private Utils.Padding Insets
        {
            get
            {
                Utils.Padding p = Padding;
                if (!groupBordersVisible || IsTabPage)
                {
                    return p;
                }
                int top = TextVisible ? CaptionHeight : Border;
                return new Utils.Padding(p.Left + Border, p.Right + Border, p.Top + top, p.Bottom + Border);
            }
        }

        /// <summary>Size the group needs for its items as designed (scaled to the font), less the rows its hidden items free.</summary>
        internal Size RequiredSize()
        {
            int width = 0;
            int height = 0;
            foreach (BaseLayoutItem item in items)
            {
                width = Math.Max(width, item.Location.X + item.Size.Width);
                height = Math.Max(height, item.Location.Y + item.Size.Height);
            }
            int collapse = expanded ? LayoutArranger.Collapse(items) : height;
            Utils.Padding insets = Insets;
            return new Size(Owner.ScaleWidth(width) + insets.Left + insets.Right, Owner.ScaleHeight(height - collapse) + insets.Top + insets.Bottom);
        }

        internal override bool GrowsVertically
        {
            get
            {
                if (!expanded)
                {
                    return false;
                }
                foreach (BaseLayoutItem item in items)
                {
                    if (item.IsVisible && item.GrowsVertically)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        internal override int Shrink()
        {
            if (!IsVisible)
            {
                return Size.Height;
            }
            if (!expanded)
            {
                int header = !groupBordersVisible ? 0 : TextVisible ? CaptionHeight + Border : 2 * Border;
                return Math.Max(0, Size.Height - header);
            }
            return Math.Min(Size.Height, LayoutArranger.Collapse(items));
        }

        internal override void Arrange(LayoutControl owner, Control container, Rectangle bounds, int alignedCaptionWidth)
        {
            Control inner = container;
            Rectangle area;
            if (groupBordersVisible)
            {
                Control old = frame;
                bool captioned = TextVisible;
                if (frame == null || (frame is GroupBox) != captioned)
                {
                    // Here the frame is a real WinForms child control, a GroupBox or a bordered
                    // Panel, that hosts the group's controls; DevExpress does not create a control
                    // per group but paints group frames and captions itself.
                    frame = captioned ? (Control)new GroupBox() : new FramePanel();
                }
                Host(container, frame);
                frame.Bounds = bounds;
                frame.Text = captioned ? Text : "";
                frame.Visible = true;
                owner.AddToTabOrder(container, bounds.Location, frame);
                inner = frame;
                area = Deflate(new Rectangle(Point.Empty, bounds.Size), Insets);
                ArrangeContent(owner, inner, area);
                if (old != null && old != frame)
                {
                    // The items moved to the new frame; the old one is left empty.
                    old.Parent?.Controls.Remove(old);
                }
            }
            else
            {
                if (frame != null)
                {
                    frame.Visible = false;
                }
                area = Deflate(bounds, Insets);
                ArrangeContent(owner, inner, area);
            }
        }

        /// <summary>The TabPage that shows the group inside a TabbedControlGroup, created on first use.</summary>
        internal TabPage EnsurePage()
        {
            if (page == null)
            {
                page = new TabPage { UseVisualStyleBackColor = true };
                page.SizeChanged += (sender, e) => Owner?.RequestLayout();
            }
            page.Text = Text;
            return page;
        }

        /// <summary>Lays the group's items out inside its TabPage.</summary>
        internal void ArrangePage(LayoutControl owner)
        {
            Rectangle area = Deflate(page.ClientRectangle, Insets);
            ArrangeContent(owner, page, area);
        }

        private void ArrangeContent(LayoutControl owner, Control container, Rectangle area)
        {
            if (expanded)
            {
                LayoutArranger.ArrangeItems(owner, items, container, area, Padding.Right);
            }
            else
            {
                foreach (BaseLayoutItem item in items)
                {
                    item.HideViews();
                }
            }
        }

        internal override void HideViews()
        {
            if (frame != null)
            {
                frame.Visible = false;
            }
            foreach (BaseLayoutItem item in items)
            {
                item.HideViews();
            }
        }

        /// <summary>The frame of a bordered group without caption: a panel with a one-pixel border.</summary>
        private sealed class FramePanel : Panel
        {
            public FramePanel()
            {
                ResizeRedraw = true;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }
    }

    /// <summary>The group used for a LayoutControl's Root, for nested groups and for the pages of a tabbed group.</summary>
    public class LayoutControlGroup : LayoutGroup
    {
    }

    /// <summary>Fonts of a group's tab header: normal, on the selected page and under the mouse.</summary>
    public class TabPageAppearance
    {
        internal TabPageAppearance(LayoutGroup group)
        {
            Header = new TabHeaderAppearance(group);
            HeaderActive = new TabHeaderAppearance(group);
            HeaderHotTracked = new TabHeaderAppearance(group);
        }

        public TabHeaderAppearance Header { get; }
        public TabHeaderAppearance HeaderActive { get; }
        public TabHeaderAppearance HeaderHotTracked { get; }

        internal bool IsCustomized
        {
            get { return Header.Options.UseFont || HeaderActive.Options.UseFont || HeaderHotTracked.Options.UseFont; }
        }
    }

    /// <summary>The look of one tab header state; its Font starts as the default font, and setting it redraws the tabs.</summary>
    public class TabHeaderAppearance : AppearanceObject
    {
        private readonly LayoutGroup group;

        internal TabHeaderAppearance(LayoutGroup group)
        {
            this.group = group;
            base.Font = Control.DefaultFont;
            Options.UseFont = false;
        }

        public new Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                group.RequestLayout();
            }
        }
    }

    /// <summary>A group whose pages (LayoutControlGroups) share one area and are chosen by tab headers.</summary>
    public class TabbedControlGroup : BaseLayoutItem
    {
        private readonly BaseItemCollection tabPages;
        private LayoutGroup selected;
        private int pendingIndex = -1;
        private DefaultBoolean multiLine = DefaultBoolean.Default;
        private TabControl tabs;
        private bool syncing;
        private int hotIndex = -1;

        public TabbedControlGroup()
        {
            tabPages = new BaseItemCollection(this);
        }

        public BaseItemCollection TabPages
        {
            get { return tabPages; }
        }

        public LayoutGroup SelectedTabPage
        {
            get { return Resolve(); }
            set
            {
                selected = value;
                pendingIndex = -1;
                ShowSelected();
            }
        }

        public int SelectedTabPageIndex
        {
            get
            {
                LayoutGroup current = Resolve();
                return current != null ? tabPages.IndexOf(current) : pendingIndex;
            }
            set
            {
                if (value >= 0 && value < tabPages.Count)
                {
                    selected = tabPages[value] as LayoutGroup;
                    pendingIndex = -1;
                }
                else
                {
                    // The designer sets the index before it adds the pages.
                    selected = null;
                    pendingIndex = value;
                }
                ShowSelected();
            }
        }

        /// <summary>True puts the tab headers in several rows when they do not fit in one.</summary>
        public DefaultBoolean MultiLine
        {
            get { return multiLine; }
            set { multiLine = value; RequestLayout(); }
        }

        internal override BaseItemCollection ChildItems
        {
            get { return tabPages; }
        }

        private LayoutGroup Resolve()
        {
            if (selected != null && tabPages.Contains(selected))
            {
                return selected;
            }
            if (pendingIndex >= 0 && pendingIndex < tabPages.Count)
            {
                return tabPages[pendingIndex] as LayoutGroup;
            }
            return null;
        }

        private void ShowSelected()
        {
            LayoutGroup current = Resolve();
            if (tabs != null && current?.Page != null && tabs.TabPages.Contains(current.Page) && tabs.SelectedTab != current.Page)
            {
                tabs.SelectedTab = current.Page;
            }
        }

        internal override void Arrange(LayoutControl owner, Control container, Rectangle bounds, int alignedCaptionWidth)
        {
            if (tabs == null)
            {
                // The stub shows the pages in a standard WinForms TabControl, with one TabPage per
                // visible group; DevExpress draws the tab headers of a TabbedControlGroup itself,
                // in the style of the active skin.
                tabs = new TabControl();
                tabs.SelectedIndexChanged += TabsSelectedIndexChanged;
                tabs.DrawItem += TabsDrawItem;
                tabs.MouseMove += TabsMouseMove;
                tabs.MouseLeave += (sender, e) => SetHotIndex(-1);
            }
            Host(container, tabs);
            tabs.Bounds = Deflate(bounds, Padding);
            tabs.Multiline = multiLine == DefaultBoolean.True;
            tabs.Alignment = TextLocation == Locations.Left ? TabAlignment.Left
                : TextLocation == Locations.Right ? TabAlignment.Right
                : TextLocation == Locations.Bottom ? TabAlignment.Bottom
                : TabAlignment.Top;
            tabs.Visible = true;
            owner.AddToTabOrder(container, tabs.Location, tabs);

            syncing = true;
            try
            {
                List<TabPage> shown = new List<TabPage>();
                foreach (BaseLayoutItem item in tabPages)
                {
                    if (item is LayoutGroup group && group.IsVisible)
                    {
                        shown.Add(group.EnsurePage());
                    }
                }
                for (int i = tabs.TabPages.Count - 1; i >= 0; i--)
                {
                    if (!shown.Contains(tabs.TabPages[i]))
                    {
                        tabs.TabPages.RemoveAt(i);
                    }
                }
                for (int i = 0; i < shown.Count; i++)
                {
                    if (i >= tabs.TabPages.Count || tabs.TabPages[i] != shown[i])
                    {
                        tabs.TabPages.Remove(shown[i]);
                        tabs.TabPages.Insert(i, shown[i]);
                    }
                }
                StyleHeaders(owner);
                LayoutGroup current = Resolve();
                if (current == null || !current.IsVisible)
                {
                    current = tabs.SelectedTab != null ? GroupOf(tabs.SelectedTab) : null;
                }
                selected = current;
                pendingIndex = -1;
                if (current?.Page != null && tabs.SelectedTab != current.Page)
                {
                    tabs.SelectedTab = current.Page;
                }
            }
            finally
            {
                syncing = false;
            }

            foreach (BaseLayoutItem item in tabPages)
            {
                if (item is LayoutGroup group && group.IsVisible)
                {
                    group.ArrangePage(owner);
                }
                else
                {
                    item.HideViews();
                }
            }
        }

        /// <summary>Tab headers on the left or right, or with their own fonts, are drawn here with horizontal text.</summary>
        private void StyleHeaders(LayoutControl owner)
        {
            bool sideways = tabs.Alignment == TabAlignment.Left || tabs.Alignment == TabAlignment.Right;
            bool customized = false;
            foreach (TabPage tabPage in tabs.TabPages)
            {
                customized |= GroupOf(tabPage)?.AppearanceTabPage.IsCustomized == true;
            }
            tabs.DrawMode = sideways || customized ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
            if (sideways)
            {
                int width = 0;
                int height = 0;
                foreach (TabPage tabPage in tabs.TabPages)
                {
                    using (Font bold = new Font(HeaderFont(tabPage, false, false), FontStyle.Bold))
                    {
                        Size text = TextRenderer.MeasureText(tabPage.Text, bold);
                        width = Math.Max(width, text.Width);
                        height = Math.Max(height, text.Height);
                    }
                }
                tabs.SizeMode = TabSizeMode.Fixed;
                // With side tabs the width of ItemSize runs along the edge and its height across it.
                tabs.ItemSize = new Size(height + 10, width + 12);
            }
            else
            {
                tabs.SizeMode = TabSizeMode.Normal;
            }
            tabs.Invalidate();
        }

        private LayoutGroup GroupOf(TabPage tabPage)
        {
            foreach (BaseLayoutItem item in tabPages)
            {
                if (item is LayoutGroup group && group.Page == tabPage)
                {
                    return group;
                }
            }
            return null;
        }

        private Font HeaderFont(TabPage tabPage, bool active, bool hot)
        {
            LayoutGroup group = GroupOf(tabPage);
            if (group != null)
            {
                TabPageAppearance look = group.AppearanceTabPage;
                if (hot && look.HeaderHotTracked.Options.UseFont)
                {
                    return look.HeaderHotTracked.Font;
                }
                if (active && look.HeaderActive.Options.UseFont)
                {
                    return look.HeaderActive.Font;
                }
                if (look.Header.Options.UseFont)
                {
                    return look.Header.Font;
                }
            }
            return tabs.Font;
        }

        private void TabsDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= tabs.TabPages.Count)
            {
                return;
            }
            TabPage tabPage = tabs.TabPages[e.Index];
            Font font = HeaderFont(tabPage, e.Index == tabs.SelectedIndex, e.Index == hotIndex);
            TextRenderer.DrawText(e.Graphics, tabPage.Text, font, e.Bounds, tabs.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        private void TabsMouseMove(object sender, MouseEventArgs e)
        {
            int index = -1;
            for (int i = 0; i < tabs.TabPages.Count; i++)
            {
                if (tabs.GetTabRect(i).Contains(e.Location))
                {
                    index = i;
                }
            }
            SetHotIndex(index);
        }

        private void SetHotIndex(int index)
        {
            if (hotIndex != index)
            {
                hotIndex = index;
                if (tabs.DrawMode == TabDrawMode.OwnerDrawFixed)
                {
                    tabs.Invalidate();
                }
            }
        }

        private void TabsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (syncing || tabs.SelectedTab == null)
            {
                return;
            }
            selected = GroupOf(tabs.SelectedTab);
            pendingIndex = -1;
            LayoutControl owner = Owner;
            if (owner != null && owner.OptionsFocus.AllowFocusControlOnActivatedTabPage)
            {
                tabs.SelectedTab.SelectNextControl(null, true, true, true, false);
            }
        }

        internal override void HideViews()
        {
            if (tabs != null)
            {
                tabs.Visible = false;
            }
            foreach (BaseLayoutItem item in tabPages)
            {
                item.HideViews();
            }
        }
    }

    /// <summary>Places the items of one group inside the group's content area.</summary>
    internal static class LayoutArranger
    {
        private struct Span
        {
            public int Start;
            public int End;

            public Span(int start, int end)
            {
                Start = start;
                End = end;
            }
        }

        /// <summary>Total height the items can give up: rows only hidden (or collapsed) items use.</summary>
        internal static int Collapse(IList<BaseLayoutItem> items)
        {
            int total = 0;
            foreach (Span gap in Gaps(items))
            {
                total += gap.End - gap.Start;
            }
            return total;
        }

        /// <summary>
        /// Items keep their designed place, moved up by the rows that hidden items freed above them; an
        /// item next to hidden items on its right takes their width. Spare width is shared by the items
        /// of a row in proportion to their designed widths (as a wider font needs), and items on the
        /// bottom edge that can grow take the spare height. The places are worked out in designed units and
        /// scaled to the font at the end; margin is the group's room beside the area on its right.
        /// </summary>
        internal static void ArrangeItems(LayoutControl owner, IList<BaseLayoutItem> items, Control container, Rectangle area, int margin)
        {
            if (items.Count == 0)
            {
                return;
            }
            int width = 0;
            int height = 0;
            int aligned = 0;
            foreach (BaseLayoutItem item in items)
            {
                width = Math.Max(width, item.Location.X + item.Size.Width);
                height = Math.Max(height, item.Location.Y + item.Size.Height);
                aligned = Math.Max(aligned, item.AlignedCaptionWidth(owner));
            }
            List<Span> gaps = Gaps(items);
            int required = Map(gaps, height);
            int extraWidth = Math.Max(0, (int)(area.Width / owner.DesignScale.Width) - width);
            int extraHeight = Math.Max(0, (int)(area.Height / owner.DesignScale.Height) - required);
            List<KeyValuePair<BaseLayoutItem, Rectangle>> placed = new List<KeyValuePair<BaseLayoutItem, Rectangle>>();
            foreach (BaseLayoutItem item in items)
            {
                if (!item.IsVisible)
                {
                    item.HideViews();
                    continue;
                }
                int x0 = item.Location.X + extraWidth * item.Location.X / Math.Max(1, width);
                int x1 = WidenOverHidden(items, item);
                if (extraWidth > 0)
                {
                    x1 = x0 + item.ConstrainWidth(x1 + extraWidth * x1 / Math.Max(1, width) - x0);
                }
                int y0 = Map(gaps, item.Location.Y);
                int y1 = Map(gaps, item.Location.Y + item.Size.Height);
                if (y1 >= required && extraHeight > 0 && item.GrowsVertically)
                {
                    y1 = y0 + item.ConstrainHeight(y1 - y0 + extraHeight);
                }
                x0 = owner.ScaleWidth(x0);
                x1 = owner.ScaleWidth(x1);
                y0 = owner.ScaleHeight(y0);
                y1 = owner.ScaleHeight(y1);
                placed.Add(new KeyValuePair<BaseLayoutItem, Rectangle>(item,
                    new Rectangle(area.X + x0, area.Y + y0, Math.Max(0, x1 - x0), Math.Max(0, y1 - y0))));
            }
            ShareRowWidth(owner, placed, aligned, area.Right, margin);
            foreach (KeyValuePair<BaseLayoutItem, Rectangle> item in placed)
            {
                item.Key.Arrange(owner, container, BaseLayoutItem.Deflate(item.Value, item.Key.Spacing), aligned);
            }
        }

        /// <summary>
        /// The items of a row (those with the same top and bottom) that need more width to show their caption
        /// and value whole take it from the items of the row that can spare some; a row that still needs more
        /// and ends at the right edge grows into the group's margin there.
        /// </summary>
        private static void ShareRowWidth(LayoutControl owner, List<KeyValuePair<BaseLayoutItem, Rectangle>> placed, int aligned, int right, int margin)
        {
            Dictionary<long, List<int>> rows = new Dictionary<long, List<int>>();
            for (int i = 0; i < placed.Count; i++)
            {
                long key = ((long)placed[i].Value.Top << 32) + placed[i].Value.Bottom;
                if (!rows.TryGetValue(key, out List<int> row))
                {
                    rows.Add(key, row = new List<int>());
                }
                row.Add(i);
            }
            foreach (List<int> row in rows.Values)
            {
                row.Sort((a, b) => placed[a].Value.X.CompareTo(placed[b].Value.X));
                int count = row.Count;
                int[] room = new int[count];
                int deficit = 0;
                int surplus = 0;
                for (int k = 0; k < count; k++)
                {
                    Rectangle bounds = placed[row[k]].Value;
                    if (k > 0 && bounds.X < placed[row[k - 1]].Value.Right)
                    {
                        deficit = 0;
                        break;
                    }
                    int need = placed[row[k]].Key.NeededWidth(owner, aligned, out bool spare);
                    room[k] = need < 0 ? 0 : spare ? bounds.Width - need : Math.Min(0, bounds.Width - need);
                    deficit += Math.Max(0, -room[k]);
                    surplus += Math.Max(0, room[k]);
                }
                int grow = deficit > surplus && placed[row[count - 1]].Value.Right >= right - 2 ? Math.Min(deficit - surplus, margin) : 0;
                int moved = Math.Min(deficit, surplus) + grow;
                if (moved == 0)
                {
                    continue;
                }
                int[] change = new int[count];
                int taken = 0;
                for (int k = 0; k < count; k++)
                {
                    if (room[k] < 0)
                    {
                        change[k] = (int)((long)moved * -room[k] / deficit);
                        taken += change[k];
                    }
                }
                // The items that can spare give what the margin does not.
                int owed = Math.Max(0, taken - grow);
                int given = 0;
                for (int k = 0; k < count; k++)
                {
                    if (room[k] > 0)
                    {
                        change[k] = -(int)((long)owed * room[k] / surplus);
                        given -= change[k];
                    }
                }
                for (int k = 0; k < count && given < owed; k++)
                {
                    if (room[k] > 0 && room[k] + change[k] > 0)
                    {
                        change[k]--;
                        given++;
                    }
                }
                int x = placed[row[0]].Value.X;
                for (int k = 0; k < count; k++)
                {
                    Rectangle bounds = placed[row[k]].Value;
                    int gap = k + 1 < count ? placed[row[k + 1]].Value.X - bounds.Right : 0;
                    placed[row[k]] = new KeyValuePair<BaseLayoutItem, Rectangle>(placed[row[k]].Key,
                        new Rectangle(x, bounds.Y, bounds.Width + change[k], bounds.Height));
                    x += bounds.Width + change[k] + gap;
                }
            }
        }

        private static int WidenOverHidden(IList<BaseLayoutItem> items, BaseLayoutItem item)
        {
            int right = item.Location.X + item.Size.Width;
            bool widened = true;
            while (widened)
            {
                widened = false;
                foreach (BaseLayoutItem other in items)
                {
                    if (!other.IsVisible && other.Size.Width > 0 && other.Location.X == right
                        && other.Location.Y == item.Location.Y && other.Size.Height == item.Size.Height)
                    {
                        right += other.Size.Width;
                        widened = true;
                    }
                }
            }
            return right;
        }

        /// <summary>Designed y coordinate moved up by the gaps above it.</summary>
        private static int Map(List<Span> gaps, int y)
        {
            int mapped = y;
            foreach (Span gap in gaps)
            {
                if (gap.Start < y)
                {
                    mapped -= Math.Min(y, gap.End) - gap.Start;
                }
            }
            return mapped;
        }

        /// <summary>Rows that items give up (hidden items, collapsed groups) and that no shown item needs.</summary>
        private static List<Span> Gaps(IList<BaseLayoutItem> items)
        {
            List<Span> free = new List<Span>();
            List<Span> needed = new List<Span>();
            SortedSet<int> edges = new SortedSet<int>();
            foreach (BaseLayoutItem item in items)
            {
                int top = item.Location.Y;
                int bottom = top + item.Size.Height;
                int shrink = Math.Min(item.Shrink(), item.Size.Height);
                if (shrink > 0)
                {
                    free.Add(new Span(bottom - shrink, bottom));
                }
                if (bottom - shrink > top)
                {
                    needed.Add(new Span(top, bottom - shrink));
                }
                edges.Add(top);
                edges.Add(bottom);
                edges.Add(bottom - shrink);
            }
            List<Span> gaps = new List<Span>();
            int? previous = null;
            foreach (int edge in edges)
            {
                if (previous.HasValue && Covers(free, previous.Value, edge) && !Touches(needed, previous.Value, edge))
                {
                    if (gaps.Count > 0 && gaps[gaps.Count - 1].End == previous.Value)
                    {
                        gaps[gaps.Count - 1] = new Span(gaps[gaps.Count - 1].Start, edge);
                    }
                    else
                    {
                        gaps.Add(new Span(previous.Value, edge));
                    }
                }
                previous = edge;
            }
            return gaps;
        }

        private static bool Covers(List<Span> spans, int start, int end)
        {
            foreach (Span span in spans)
            {
                if (span.Start <= start && span.End >= end)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool Touches(List<Span> spans, int start, int end)
        {
            foreach (Span span in spans)
            {
                if (span.Start < end && span.End > start)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
