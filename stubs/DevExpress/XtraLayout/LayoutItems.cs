// Stand-in for DevExpress.XtraLayout layout items (DevExpress WinForms, not served here): BaseLayoutItem,
// LayoutControlItem (a control with its caption), EmptySpaceItem and SimpleLabelItem. Each item keeps its
// designed bounds inside its group; the LayoutControl places the item's control and a Label for its caption.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>How the width of an item's caption is found.</summary>
    public enum TextAlignModeItem
    {
        /// <summary>Captions of the group's items share one width, so their controls line up.</summary>
        Default,
        /// <summary>The caption is as wide as its text.</summary>
        AutoSize,
        /// <summary>The caption is TextSize.Width wide.</summary>
        CustomSize
    }

    /// <summary>How an item's size may change when its group has room to spare.</summary>
    public enum SizeConstraintsType
    {
        /// <summary>The item grows with its group.</summary>
        Default,
        /// <summary>The item grows only up to MaxSize (0 means no limit).</summary>
        Custom,
        /// <summary>The item keeps its width.</summary>
        SupportHorzAlignment
    }

    /// <summary>An element of a layout: its bounds inside its group, caption settings and visibility.</summary>
    public abstract class BaseLayoutItem : Component, IBindableComponent, ISupportInitialize
    {
        private string text = "";
        private Point location;
        private Size size;
        private Size maxSize;
        private SizeConstraintsType sizeConstraintsType;
        private Size textSize;
        private bool textVisible = true;
        private Locations textLocation = Locations.Default;
        private TextAlignModeItem textAlignMode;
        private int textToControlDistance = 5;
        private Utils.Padding? padding;
        private Utils.Padding spacing;
        private LayoutVisibility visibility;
        private BindingContext bindingContext;
        private ControlBindingsCollection dataBindings;

        public string Name { get; set; } = "";

        /// <summary>The item's name in the layout's customization list; it does not show on the form.</summary>
        public string CustomizationFormText { get; set; } = "";

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; RequestLayout(); }
        }

        /// <summary>Top-left corner inside the parent group's content area, as designed.</summary>
        public Point Location
        {
            get { return location; }
            set { location = value; RequestLayout(); }
        }

        /// <summary>Designed size (at the designer's font, scaled to the form's); extra room in the group is shared by the items.</summary>
        public Size Size
        {
            get { return size; }
            set { size = value; RequestLayout(); }
        }

        public int Height
        {
            get { return size.Height; }
            set { Size = new Size(size.Width, value); }
        }

        /// <summary>Smallest size the item may be given; items here are never made smaller than designed.</summary>
        public Size MinSize { get; set; }

        public Size MaxSize
        {
            get { return maxSize; }
            set { maxSize = value; RequestLayout(); }
        }

        public SizeConstraintsType SizeConstraintsType
        {
            get { return sizeConstraintsType; }
            set { sizeConstraintsType = value; RequestLayout(); }
        }

        /// <summary>Size of the caption as designed (scaled like the item); a wider text widens the caption unless CustomSize is set.</summary>
        public Size TextSize
        {
            get { return textSize; }
            set { textSize = value; RequestLayout(); }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; RequestLayout(); }
        }

        /// <summary>Where the caption stands beside the control (left when not set).</summary>
        public Locations TextLocation
        {
            get { return textLocation; }
            set { textLocation = value; RequestLayout(); }
        }

        public TextAlignModeItem TextAlignMode
        {
            get { return textAlignMode; }
            set { textAlignMode = value; RequestLayout(); }
        }

        public int TextToControlDistance
        {
            get { return textToControlDistance; }
            set { textToControlDistance = value; RequestLayout(); }
        }

        /// <summary>Space between the item's bounds and its content.</summary>
        public Utils.Padding Padding
        {
            get { return padding ?? DefaultPadding; }
            set { padding = value; RequestLayout(); }
        }

        /// <summary>Space kept free around the item's bounds.</summary>
        public Utils.Padding Spacing
        {
            get { return spacing; }
            set { spacing = value; RequestLayout(); }
        }

        /// <summary>Never hides the item (its control and caption) and gives its space to the others.</summary>
        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility != value)
                {
                    visibility = value;
                    RequestLayout();
                }
            }
        }

        /// <summary>Whether the item lights up under the mouse while the layout is customized; no effect at run time.</summary>
        public bool AllowHotTrack { get; set; } = true;

        /// <summary>Font and colour of the item's caption.</summary>
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        /// <summary>Bindings of the item's own properties (Visibility, Expanded) to data.</summary>
        public ControlBindingsCollection DataBindings
        {
            get { return dataBindings ?? (dataBindings = new ControlBindingsCollection(this)); }
        }

        /// <summary>The binding context of the LayoutControl that shows the item; set when the item joins it.</summary>
        public BindingContext BindingContext
        {
            get { return bindingContext; }
            set
            {
                if (bindingContext == value)
                {
                    return;
                }
                bindingContext = value;
                if (dataBindings != null && dataBindings.Count > 0)
                {
                    // A binding connects to its data when it is added to a component that has a binding
                    // context, so the bindings made before the item joined its LayoutControl are added again.
                    Binding[] bindings = new Binding[dataBindings.Count];
                    dataBindings.CopyTo(bindings, 0);
                    dataBindings.Clear();
                    foreach (Binding binding in bindings)
                    {
                        dataBindings.Add(binding);
                    }
                }
            }
        }

        /// <summary>The group (or tabbed group) that holds the item.</summary>
        internal BaseLayoutItem Parent { get; set; }

        /// <summary>Set on the group that is a LayoutControl's Root.</summary>
        internal LayoutControl RootOf { get; set; }

        internal LayoutControl Owner
        {
            get { return RootOf ?? Parent?.Owner; }
        }

        internal bool IsVisible
        {
            get { return visibility != LayoutVisibility.Never; }
        }

        protected virtual Utils.Padding DefaultPadding
        {
            get { return new Utils.Padding(2, 2, 2, 2); }
        }

        /// <summary>The items held by this one (a group's items, a tabbed group's pages).</summary>
        internal virtual BaseItemCollection ChildItems
        {
            get { return null; }
        }

        internal void RequestLayout()
        {
            Owner?.RequestLayout();
        }

        /// <summary>Places the item's views (control, caption, frame) in the container at the given bounds.</summary>
        internal abstract void Arrange(LayoutControl owner, Control container, Rectangle bounds, int alignedCaptionWidth);

        /// <summary>Hides the item's views, for an item that is hidden or left its layout.</summary>
        internal abstract void HideViews();

        /// <summary>How much of the item's designed height it can give up, from its bottom edge.</summary>
        internal virtual int Shrink()
        {
            return IsVisible ? 0 : size.Height;
        }

        /// <summary>Whether the item takes extra height when its group is taller than designed.</summary>
        internal virtual bool GrowsVertically
        {
            get { return true; }
        }

        /// <summary>
        /// The width the item needs to show its caption and its control's value whole, or -1 when it takes the
        /// width it is given; spare tells that the width shows every value the control takes, so that room
        /// beyond it can go to the items beside it.
        /// </summary>
        internal virtual int NeededWidth(LayoutControl owner, int alignedCaptionWidth, out bool spare)
        {
            spare = false;
            return -1;
        }

        /// <summary>Width of the caption when it shares the group's aligned width, or 0 when it does not.</summary>
        internal virtual int AlignedCaptionWidth(LayoutControl owner)
        {
            return 0;
        }

        internal int ConstrainWidth(int width)
        {
            if (sizeConstraintsType == SizeConstraintsType.SupportHorzAlignment)
            {
                return Math.Min(width, size.Width);
            }
            if (sizeConstraintsType == SizeConstraintsType.Custom && maxSize.Width > 0)
            {
                return Math.Min(width, Math.Max(maxSize.Width, size.Width));
            }
            return width;
        }

        internal int ConstrainHeight(int height)
        {
            if (sizeConstraintsType == SizeConstraintsType.Custom && maxSize.Height > 0)
            {
                return Math.Min(height, Math.Max(maxSize.Height, size.Height));
            }
            return height;
        }

        /// <summary>
        /// Items are built inside their LayoutControl's BeginInit/EndInit, which defers the layout to its
        /// EndInit; the item itself has nothing to defer.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        internal static Rectangle Deflate(Rectangle r, Utils.Padding p)
        {
            return new Rectangle(r.X + p.Left, r.Y + p.Top,
                Math.Max(0, r.Width - p.Left - p.Right), Math.Max(0, r.Height - p.Top - p.Bottom));
        }

        /// <summary>Makes the control a child of the container, if it is not already.</summary>
        internal static void Host(Control container, Control control)
        {
            if (control.Parent != container)
            {
                container.Controls.Add(control);
            }
        }

        internal Font CaptionFont(LayoutControl owner)
        {
            return AppearanceItemCaption.Options.UseFont && AppearanceItemCaption.Font != null
                ? AppearanceItemCaption.Font
                : owner.Font;
        }

        internal Size MeasureCaption(LayoutControl owner)
        {
            Size measured = MeasureText(text, CaptionFont(owner));
            return new Size(Math.Max(measured.Width, owner.ScaleWidth(textSize.Width)), Math.Max(measured.Height, owner.ScaleHeight(textSize.Height)));
        }

        /// <summary>The size of a caption's text, a pixel to spare.</summary>
        internal static Size MeasureText(string text, Font font)
        {
            Size size = TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.NoPadding);
            return new Size(size.Width + 1, size.Height);
        }

        /// <summary>A caption Label: no tab stop, text cut with an ellipsis when it is given less room.</summary>
        internal static Label CreateCaptionLabel()
        {
            return new Label { AutoSize = false, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, TabStop = false };
        }

        internal void StyleCaption(LayoutControl owner, Label label, bool disabled)
        {
            label.Text = text;
            if (AppearanceItemCaption.Options.UseFont && AppearanceItemCaption.Font != null)
            {
                label.Font = AppearanceItemCaption.Font;
            }
            else
            {
                label.ResetFont();
            }
            AppearanceObject disabledLook = owner.Appearance.DisabledLayoutItem;
            if (disabled && disabledLook.Options.UseForeColor && !disabledLook.ForeColor.IsEmpty)
            {
                label.ForeColor = disabledLook.ForeColor;
            }
            else if (AppearanceItemCaption.Options.UseForeColor && !AppearanceItemCaption.ForeColor.IsEmpty)
            {
                label.ForeColor = AppearanceItemCaption.ForeColor;
            }
            else
            {
                label.ResetForeColor();
            }
            if (AppearanceItemCaption.Options.UseBackColor && !AppearanceItemCaption.BackColor.IsEmpty)
            {
                label.BackColor = AppearanceItemCaption.BackColor;
            }
            else
            {
                label.ResetBackColor();
            }
        }
    }

    /// <summary>An item that shows a control with a caption beside it or above it.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        private Label caption;
        private bool fillControlToClientArea = true;
        private Size ownSize;
        private bool placing;

        public Control Control
        {
            get { return control; }
            set
            {
                if (control == value)
                {
                    return;
                }
                if (control != null)
                {
                    control.EnabledChanged -= ControlEnabledChanged;
                    control.SizeChanged -= ControlSizeChanged;
                    control.TextChanged -= ControlTextChanged;
                }
                control = value;
                if (control != null)
                {
                    ownSize = control.Size;
                    control.EnabledChanged += ControlEnabledChanged;
                    control.SizeChanged += ControlSizeChanged;
                    control.TextChanged += ControlTextChanged;
                }
                RequestLayout();
            }
        }

        /// <summary>False keeps the control at its own size at the top-left of its area instead of filling it.</summary>
        public bool FillControlToClientArea
        {
            get { return fillControlToClientArea; }
            set { fillControlToClientArea = value; RequestLayout(); }
        }

        /// <summary>Distance between the item's image and its caption; the items here show no image.</summary>
        public int ImageToTextDistance { get; set; } = 5;

        internal bool ShowsCaption
        {
            get { return TextVisible && Text.Length > 0; }
        }

        internal override bool GrowsVertically
        {
            // One-row editors keep their height; items designed taller (grids, memos, panels) grow.
            get { return SizeConstraintsType == SizeConstraintsType.Custom || Size.Height > 30; }
        }

        internal override int AlignedCaptionWidth(LayoutControl owner)
        {
            bool beside = TextLocation != Locations.Top && TextLocation != Locations.Bottom;
            if (!IsVisible || !ShowsCaption || !beside || TextAlignMode != TextAlignModeItem.Default)
            {
                return 0;
            }
            return MeasureCaption(owner).Width;
        }

        internal override int NeededWidth(LayoutControl owner, int alignedCaptionWidth, out bool spare)
        {
            BaseEdit edit = fillControlToClientArea ? control as BaseEdit : null;
            int width = edit != null ? edit.ContentWidth : -1;
            spare = width >= 0 && edit.FixedContentWidth;
            if (width < 0)
            {
                return -1;
            }
            if (ShowsCaption)
            {
                int captionWidth = CaptionWidth(owner, alignedCaptionWidth);
                width = TextLocation == Locations.Top || TextLocation == Locations.Bottom ? Math.Max(captionWidth, width)
                    : captionWidth + Math.Max(0, TextToControlDistance) + width;
            }
            return width + Padding.Left + Padding.Right + Spacing.Left + Spacing.Right;
        }

        /// <summary>
        /// The caption's width: the designed one, scaled to the font, is the group's alignment; a caption grows
        /// past it only as far as its own text needs.
        /// </summary>
        private int CaptionWidth(LayoutControl owner, int alignedCaptionWidth)
        {
            return TextAlignMode == TextAlignModeItem.CustomSize ? owner.ScaleWidth(TextSize.Width)
                : TextAlignMode == TextAlignModeItem.AutoSize ? MeasureText(Text, CaptionFont(owner)).Width
                : Math.Max(TextSize.Width > 0 ? owner.ScaleWidth(TextSize.Width) : alignedCaptionWidth, MeasureCaption(owner).Width);
        }

        internal override void Arrange(LayoutControl owner, Control container, Rectangle bounds, int alignedCaptionWidth)
        {
            Rectangle content = Deflate(bounds, Padding);
            if (!ShowsCaption && caption != null)
            {
                caption.Visible = false;
            }
            if (control == null)
            {
                return;
            }
            Host(container, control);
            Rectangle controlBounds = content;
            Rectangle captionBounds = Rectangle.Empty;
            if (ShowsCaption)
            {
                if (caption == null)
                {
                    caption = CreateCaptionLabel();
                    caption.Click += CaptionClick;
                }
                Host(container, caption);
                Size measured = MeasureCaption(owner);
                int width = CaptionWidth(owner, alignedCaptionWidth);
                int height = measured.Height + 2;
                int distance = Math.Max(0, TextToControlDistance);
                if (TextLocation != Locations.Top && TextLocation != Locations.Bottom)
                {
                    // A caption wider than designed (another font) leaves the control at least its designed
                    // width, up to 40 pixels; the caption is cut with an ellipsis if it needs more.
                    int designedControl = Math.Max(0, owner.ScaleWidth(Size.Width - TextSize.Width) - Spacing.Left - Spacing.Right - Padding.Left - Padding.Right - distance);
                    width = Math.Max(0, Math.Min(width, content.Width - distance - Math.Min(designedControl, 40)));
                }
                int controlHeight = Math.Max(0, content.Height - height - distance);
                if (TextLocation == Locations.Top || TextLocation == Locations.Bottom)
                {
                    // Likewise a caption above or below leaves the control its designed height.
                    // (as long as the caption keeps the height of its text).
                    int gap = Math.Min(distance, 3);
                    int designedHeight = Math.Max(0, content.Height - owner.ScaleHeight(TextSize.Height) - gap);
                    if (TextSize.Height > 0 && controlHeight < designedHeight)
                    {
                        controlHeight = Math.Max(0, Math.Min(designedHeight, content.Height - measured.Height - gap));
                    }
                    height = Math.Max(measured.Height, Math.Min(height, content.Height - controlHeight));
                }
                switch (TextLocation)
                {
                    case Locations.Top:
                        captionBounds = new Rectangle(content.X, content.Y, content.Width, height);
                        controlBounds = new Rectangle(content.X, content.Bottom - controlHeight, content.Width, controlHeight);
                        break;
                    case Locations.Bottom:
                        controlBounds = new Rectangle(content.X, content.Y, content.Width, controlHeight);
                        captionBounds = new Rectangle(content.X, content.Bottom - height, content.Width, height);
                        break;
                    case Locations.Right:
                        controlBounds = new Rectangle(content.X, content.Y, Math.Max(0, content.Width - width - distance), content.Height);
                        captionBounds = new Rectangle(controlBounds.Right + distance, content.Y, width, height);
                        break;
                    default:
                        captionBounds = new Rectangle(content.X, content.Y, width, height);
                        controlBounds = new Rectangle(content.X + width + distance, content.Y,
                            Math.Max(0, content.Width - width - distance), content.Height);
                        break;
                }
            }
            if (!fillControlToClientArea)
            {
                controlBounds.Size = new Size(Math.Min(ownSize.Width, controlBounds.Width), Math.Min(ownSize.Height, controlBounds.Height));
            }
            placing = true;
            try
            {
                control.Bounds = controlBounds;
            }
            finally
            {
                placing = false;
            }
            control.Visible = true;
            owner.AddToTabOrder(container, controlBounds.Location, control);
            if (ShowsCaption)
            {
                if (TextLocation != Locations.Top && TextLocation != Locations.Bottom)
                {
                    // Beside the control, the caption is centred on the control's first line.
                    int line = Math.Min(control.Height, 22);
                    captionBounds.Y = Math.Max(content.Y, control.Top + (line - captionBounds.Height) / 2);
                }
                caption.Bounds = captionBounds;
                StyleCaption(owner, caption, !control.Enabled);
                caption.Visible = true;
            }
            owner.StyleDisabledControl(control);
        }

        internal override void HideViews()
        {
            if (control != null)
            {
                control.Visible = false;
            }
            if (caption != null)
            {
                caption.Visible = false;
            }
        }

        /// <summary>The control's own size (set by the designer or the code, not by the layout).</summary>
        private void ControlSizeChanged(object sender, EventArgs e)
        {
            if (!placing)
            {
                ownSize = control.Size;
            }
        }

        /// <summary>A value wider than its control lays the items out again, so that its row can give it room.</summary>
        private void ControlTextChanged(object sender, EventArgs e)
        {
            if (!placing && control is BaseEdit edit && edit.ContentWidth > edit.Width)
            {
                RequestLayout();
            }
        }

        private void ControlEnabledChanged(object sender, EventArgs e)
        {
            LayoutControl owner = Owner;
            if (owner == null)
            {
                return;
            }
            if (caption != null && ShowsCaption)
            {
                StyleCaption(owner, caption, !control.Enabled);
            }
            owner.StyleDisabledControl(control);
        }

        private void CaptionClick(object sender, EventArgs e)
        {
            LayoutControl owner = Owner;
            if (owner != null && owner.OptionsFocus.AllowFocusControlOnLabelClick && control != null && control.CanFocus)
            {
                control.Focus();
            }
        }
    }

    /// <summary>An item that only takes space, so the items around it keep their place and size.</summary>
    public class EmptySpaceItem : LayoutControlItem
    {
        internal override bool GrowsVertically
        {
            get { return true; }
        }

        internal override int AlignedCaptionWidth(LayoutControl owner)
        {
            return 0;
        }

        internal override void Arrange(LayoutControl owner, Control container, Rectangle bounds, int alignedCaptionWidth)
        {
        }

        internal override void HideViews()
        {
        }
    }

    /// <summary>An item that shows its Text as a label.</summary>
    public class SimpleLabelItem : BaseLayoutItem
    {
        private Label label;

        internal override bool GrowsVertically
        {
            get { return false; }
        }

        internal override void Arrange(LayoutControl owner, Control container, Rectangle bounds, int alignedCaptionWidth)
        {
            if (label == null)
            {
                label = CreateCaptionLabel();
            }
            Host(container, label);
            Rectangle content = Deflate(bounds, Padding);
            // A line of text needs its font's height, even where the designed item is lower.
            int height = Math.Max(content.Height, MeasureCaption(owner).Height + 2);
            label.Bounds = new Rectangle(content.X, content.Y + (content.Height - height) / 2, content.Width, height);
            StyleCaption(owner, label, false);
            label.Visible = true;
        }

        internal override void HideViews()
        {
            if (label != null)
            {
                label.Visible = false;
            }
        }
    }
}
