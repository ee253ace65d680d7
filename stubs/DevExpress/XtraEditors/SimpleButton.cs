// Stand-in for DevExpress.XtraEditors.SimpleButton, DropDownButton and CheckButton (DevExpress WinForms,
// not served here): a Windows Forms Button; a Button that opens its PopupMenu (DropDownControl) from its
// arrow part, or from the whole button when ShowArrowButton is false; and a CheckBox drawn as a button
// (Appearance.Button) that stays pressed while Checked.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;

namespace DevExpress.XtraEditors
{
    /// <summary>Where a button's image goes; Default puts it at the left.</summary>
    public enum ImageLocation { Default, MiddleCenter }

    public class SimpleButton : Button
    {
        private ImageLocation imageLocation;

        public SimpleButton()
        {
            // Mono draws no caption on a button under 22 pixels high (a layout item's row gives it 20).
            MinimumSize = new Size(0, 22);
            UseVisualStyleBackColor = true;
            ImageLocation = ImageLocation.Default;
        }

        /// <summary>The component (the form's LayoutControl) that lays the button out; kept for it.</summary>
        public IComponent StyleController { get; set; }

        /// <summary>Font and colours, applied when the button is created.</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                ImageAlign = value == ImageLocation.MiddleCenter ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
        }
    }

    public class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 16;
        private bool showArrowButton = true;
        private bool pressedOnArrow;

        /// <summary>The menu the button drops down.</summary>
        public PopupMenu DropDownControl { get; set; }

        /// <summary>True: a separate arrow part opens the menu and the rest clicks; false: the whole button opens it.</summary>
        public bool ShowArrowButton
        {
            get { return showArrowButton; }
            set { showArrowButton = value; Invalidate(); }
        }

        /// <summary>The bar manager of the form; kept for it.</summary>
        public IDXMenuManager MenuManager { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressedOnArrow = e.X >= Width - ArrowWidth;
            base.OnMouseDown(e);
        }

        protected override void OnClick(System.EventArgs e)
        {
            bool openMenu = DropDownControl != null && (!showArrowButton || pressedOnArrow);
            pressedOnArrow = false;
            if (openMenu)
            {
                DropDownControl.ShowPopup(PointToScreen(new Point(0, Height)));
            }
            else
            {
                base.OnClick(e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Alt+Down opens the menu from the keyboard, whatever the arrow setting.
            if (e.KeyData == (Keys.Alt | Keys.Down) && DropDownControl != null)
            {
                DropDownControl.ShowPopup(PointToScreen(new Point(0, Height)));
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showArrowButton)
            {
                return;
            }
            int x = Width - ArrowWidth;
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            using (var pen = new Pen(SystemColors.ControlDark))
            {
                e.Graphics.DrawLine(pen, x, 4, x, Height - 5);
            }
            int cx = x + ArrowWidth / 2, cy = Height / 2;
            using (var brush = new SolidBrush(color))
            {
                e.Graphics.FillPolygon(brush, new[]
                {
                    new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2)
                });
            }
        }
    }

    public class CheckButton : CheckBox
    {
        public CheckButton()
        {
            Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            UseVisualStyleBackColor = true;
        }

        /// <summary>The component (the form's LayoutControl) that lays the button out; kept for it.</summary>
        public IComponent StyleController { get; set; }
    }
}
