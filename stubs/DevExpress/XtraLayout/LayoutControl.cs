// Stand-in for DevExpress.XtraLayout.LayoutControl (DevExpress WinForms, not served here): a scrolling
// panel that lays out the controls of its Root group's items (with captions, frames and tabs) at their designed
// bounds scaled to the form's font, hides the items whose Visibility is Never, makes the hosted editors
// read-only through OptionsView.IsReadOnly and draws itself with its editors into a bitmap (DrawToBitmap).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Customization;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;
        private int initCount;
        private bool arranging;
        private bool pending;
        private Dictionary<Control, List<KeyValuePair<Point, Control>>> tabOrder;
        private readonly Dictionary<Control, KeyValuePair<object, PropertyInfo>> readOnlyTargets =
            new Dictionary<Control, KeyValuePair<object, PropertyInfo>>();
        private readonly Dictionary<Control, bool> savedReadOnly = new Dictionary<Control, bool>();
        private readonly Dictionary<Control, Color?> savedForeColor = new Dictionary<Control, Color?>();

        public LayoutControl()
        {
            AutoScroll = true;
            OptionsView = new LayoutControlOptionsView(this);
            OptionsFocus = new LayoutControlOptionsFocus(this);
        }

        /// <summary>The top group; its items fill the control (or scroll when they need more room).</summary>
        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root == value)
                {
                    return;
                }
                if (root != null)
                {
                    root.RootOf = null;
                    root.HideViews();
                }
                root = value;
                if (root != null)
                {
                    root.RootOf = this;
                }
                RequestLayout();
            }
        }

        public LayoutControlOptionsView OptionsView { get; }

        public LayoutControlOptionsFocus OptionsFocus { get; }

        public CustomizationFormOptions OptionsCustomizationForm { get; } = new CustomizationFormOptions();

        public LayoutControlAppearance Appearance { get; } = new LayoutControlAppearance();

        /// <summary>
        /// How much larger than designed the items are laid out: the designers place them at the designer's
        /// font (AutoScaleDimensions 6×13), and the form that holds the control scales its controls to the
        /// font it has (AutoScaleMode Font), so the items' bounds and caption sizes are scaled alike.
        /// </summary>
        internal SizeF DesignScale { get; private set; } = new SizeF(1F, 1F);

        /// <summary>A designed width (or x) in pixels of this font.</summary>
        internal int ScaleWidth(int designed)
        {
            return (int)Math.Round(designed * DesignScale.Width);
        }

        /// <summary>A designed height (or y) in pixels of this font.</summary>
        internal int ScaleHeight(int designed)
        {
            return (int)Math.Round(designed * DesignScale.Height);
        }

        /// <summary>The designer builds the layout between BeginInit and EndInit; it is laid out once at the end.</summary>
        void ISupportInitialize.BeginInit()
        {
            initCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            RequestLayout();
        }

        /// <summary>Lays the items out again, now or at the end of the current initialization.</summary>
        internal void RequestLayout()
        {
            if (arranging)
            {
                pending = true;
                return;
            }
            if (initCount > 0 || root == null)
            {
                return;
            }
            // A second pass follows when tab pages took their size during the first.
            for (int pass = 0; pass < 2; pass++)
            {
                pending = false;
                arranging = true;
                try
                {
                    Arrange();
                }
                finally
                {
                    arranging = false;
                }
                if (!pending)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Draws what the control shows, its editors with it, into the bitmap at targetBounds: Mono's
        /// DrawToBitmap draws a control without the controls on it.
        /// </summary>
        public new void DrawToBitmap(Bitmap bitmap, Rectangle targetBounds)
        {
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.SetClip(targetBounds);
                graphics.TranslateTransform(targetBounds.X, targetBounds.Y);
                DrawWithControls(this, graphics, ClientRectangle);
            }
        }

        /// <summary>
        /// Draws the control's client area where it lies in this control, cut to what its parents show (clip),
        /// then its visible controls, the topmost last.
        /// </summary>
        private void DrawWithControls(Control control, Graphics graphics, Rectangle clip)
        {
            var area = new Rectangle(PointToClient(control.PointToScreen(Point.Empty)), control.ClientSize);
            clip.Intersect(area);
            if (clip.Width <= 0 || clip.Height <= 0)
            {
                return;
            }
            using (var picture = new Bitmap(area.Width, area.Height))
            {
                control.DrawToBitmap(picture, new Rectangle(Point.Empty, area.Size));
                graphics.DrawImage(picture, clip, new Rectangle(clip.X - area.X, clip.Y - area.Y, clip.Width, clip.Height), GraphicsUnit.Pixel);
            }
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                if (control.Controls[i].Visible)
                {
                    DrawWithControls(control.Controls[i], graphics, clip);
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (!arranging)
            {
                RequestLayout();
            }
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            if (root != null)
            {
                SetBindingContext(root);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && OptionsFocus.AllowFocusControlOnActivatedTabPage && Parent is TabPage && !ContainsFocus)
            {
                SelectNextControl(null, true, true, true, false);
            }
        }

        private void Arrange()
        {
            SetBindingContext(root);
            tabOrder = new Dictionary<Control, List<KeyValuePair<Point, Control>>>();
            DesignScale = new SizeF(1F, 1F);
            for (Control parent = Parent; parent != null; parent = parent.Parent)
            {
                if (parent is ContainerControl scaled && scaled.AutoScaleMode == AutoScaleMode.Font)
                {
                    SizeF font = scaled.CurrentAutoScaleDimensions;
                    DesignScale = new SizeF(font.Width / 6F, font.Height / 13F);
                    break;
                }
            }
            Size need = root.RequiredSize();
            // The room inside the border, less the scroll bars that the items' size calls for.
            int border = BorderStyle == BorderStyle.FixedSingle ? 1 : BorderStyle == BorderStyle.Fixed3D ? 2 : 0;
            int width = Math.Max(0, Width - 2 * border);
            int height = Math.Max(0, Height - 2 * border);
            bool vertical = need.Height > height;
            if (vertical)
            {
                width -= SystemInformation.VerticalScrollBarWidth;
            }
            if (need.Width > width)
            {
                height -= SystemInformation.HorizontalScrollBarHeight;
                if (!vertical && need.Height > height)
                {
                    width -= SystemInformation.VerticalScrollBarWidth;
                }
            }
            Rectangle bounds = new Rectangle(AutoScrollPosition,
                new Size(Math.Max(width, need.Width), Math.Max(height, need.Height)));
            root.Arrange(this, this, bounds, 0);
            if (OptionsFocus.EnableAutoTabOrder)
            {
                foreach (List<KeyValuePair<Point, Control>> controls in tabOrder.Values)
                {
                    controls.Sort((a, b) => a.Key.Y != b.Key.Y ? a.Key.Y.CompareTo(b.Key.Y) : a.Key.X.CompareTo(b.Key.X));
                    for (int i = 0; i < controls.Count; i++)
                    {
                        controls[i].Value.TabIndex = i;
                    }
                }
            }
            tabOrder = null;
            ApplyReadOnly();
        }

        /// <summary>Notes a placed control, so that the tab order can follow the layout (top to bottom, left to right).</summary>
        internal void AddToTabOrder(Control container, Point location, Control control)
        {
            if (tabOrder == null)
            {
                return;
            }
            if (!tabOrder.TryGetValue(container, out List<KeyValuePair<Point, Control>> controls))
            {
                controls = new List<KeyValuePair<Point, Control>>();
                tabOrder.Add(container, controls);
            }
            controls.Add(new KeyValuePair<Point, Control>(location, control));
        }

        private void SetBindingContext(BaseLayoutItem item)
        {
            item.BindingContext = BindingContext;
            if (item.ChildItems != null)
            {
                foreach (BaseLayoutItem child in item.ChildItems)
                {
                    SetBindingContext(child);
                }
            }
        }

        private static void CollectControls(BaseLayoutItem item, List<Control> controls)
        {
            if (item is LayoutControlItem controlItem && controlItem.Control != null)
            {
                controls.Add(controlItem.Control);
            }
            if (item.ChildItems != null)
            {
                foreach (BaseLayoutItem child in item.ChildItems)
                {
                    CollectControls(child, controls);
                }
            }
        }

        /// <summary>
        /// With IsReadOnly True every item's control is made read-only, through the ReadOnly flag of its
        /// Properties (editors) or its own (text boxes and the like); otherwise the saved flags come back.
        /// </summary>
        private void ApplyReadOnly()
        {
            if (OptionsView.IsReadOnly == DefaultBoolean.True)
            {
                List<Control> controls = new List<Control>();
                CollectControls(root, controls);
                foreach (Control control in controls)
                {
                    if (savedReadOnly.ContainsKey(control))
                    {
                        continue;
                    }
                    KeyValuePair<object, PropertyInfo> target = ReadOnlyTarget(control);
                    if (target.Value != null)
                    {
                        savedReadOnly[control] = (bool)target.Value.GetValue(target.Key, null);
                        target.Value.SetValue(target.Key, true, null);
                    }
                }
            }
            else if (savedReadOnly.Count > 0)
            {
                foreach (KeyValuePair<Control, bool> saved in savedReadOnly)
                {
                    KeyValuePair<object, PropertyInfo> target = ReadOnlyTarget(saved.Key);
                    target.Value?.SetValue(target.Key, saved.Value, null);
                }
                savedReadOnly.Clear();
            }
        }

        private KeyValuePair<object, PropertyInfo> ReadOnlyTarget(Control control)
        {
            if (readOnlyTargets.TryGetValue(control, out KeyValuePair<object, PropertyInfo> target))
            {
                return target;
            }
            PropertyInfo properties = FindProperty(control.GetType(), "Properties");
            object settings = properties?.GetIndexParameters().Length == 0 ? properties.GetValue(control, null) : null;
            PropertyInfo flag = settings != null ? FindProperty(settings.GetType(), "ReadOnly") : null;
            if (flag != null && IsWritableBool(flag))
            {
                target = new KeyValuePair<object, PropertyInfo>(settings, flag);
            }
            else
            {
                flag = FindProperty(control.GetType(), "ReadOnly");
                target = new KeyValuePair<object, PropertyInfo>(control, flag != null && IsWritableBool(flag) ? flag : null);
            }
            readOnlyTargets[control] = target;
            return target;
        }

        private static bool IsWritableBool(PropertyInfo property)
        {
            return property.PropertyType == typeof(bool) && property.CanRead && property.CanWrite
                && property.GetIndexParameters().Length == 0;
        }

        /// <summary>The public instance property of that name declared closest to the type (so "new" ones win).</summary>
        private static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    return property;
                }
            }
            return null;
        }

        /// <summary>Gives a disabled item control the ControlDisabled colour, and its own colour back when enabled.</summary>
        internal void StyleDisabledControl(Control control)
        {
            AppearanceObject look = Appearance.ControlDisabled;
            if (!control.Enabled && look.Options.UseForeColor && !look.ForeColor.IsEmpty)
            {
                if (!savedForeColor.ContainsKey(control))
                {
                    PropertyDescriptor foreColor = TypeDescriptor.GetProperties(control)["ForeColor"];
                    bool ownColor = foreColor == null || foreColor.ShouldSerializeValue(control);
                    savedForeColor[control] = ownColor ? control.ForeColor : (Color?)null;
                }
                control.ForeColor = look.ForeColor;
            }
            else if (savedForeColor.TryGetValue(control, out Color? saved))
            {
                savedForeColor.Remove(control);
                if (saved.HasValue)
                {
                    control.ForeColor = saved.Value;
                }
                else
                {
                    control.ResetForeColor();
                }
            }
        }
    }

    /// <summary>View options of a LayoutControl.</summary>
    public class LayoutControlOptionsView
    {
        private readonly LayoutControl owner;
        private DefaultBoolean isReadOnly = DefaultBoolean.Default;

        internal LayoutControlOptionsView(LayoutControl owner)
        {
            this.owner = owner;
        }

        /// <summary>True makes the editors of all items read-only; False or Default gives them back their own setting.</summary>
        public DefaultBoolean IsReadOnly
        {
            get { return isReadOnly; }
            set
            {
                isReadOnly = value;
                owner.RequestLayout();
            }
        }
    }

    /// <summary>Focus options of a LayoutControl.</summary>
    public class LayoutControlOptionsFocus
    {
        private readonly LayoutControl owner;
        private bool enableAutoTabOrder = true;

        internal LayoutControlOptionsFocus(LayoutControl owner)
        {
            this.owner = owner;
        }

        /// <summary>True focuses the first control of a tab page when the page is chosen.</summary>
        public bool AllowFocusControlOnActivatedTabPage { get; set; }

        /// <summary>True focuses an item's control when its caption is clicked.</summary>
        public bool AllowFocusControlOnLabelClick { get; set; }

        /// <summary>True sets the tab order of the item controls from their places (top to bottom, left to right).</summary>
        public bool EnableAutoTabOrder
        {
            get { return enableAutoTabOrder; }
            set
            {
                enableAutoTabOrder = value;
                owner.RequestLayout();
            }
        }
    }

    /// <summary>Colours a LayoutControl gives disabled controls and the captions of their items.</summary>
    public class LayoutControlAppearance
    {
        public AppearanceObject ControlDisabled { get; } = new AppearanceObject();

        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
    }
}
