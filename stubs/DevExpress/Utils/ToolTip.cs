// Stand-in for DevExpress.Utils.ToolTipController, SuperToolTip and KeyShortcut (DevExpress WinForms, not
// served here): the controller shows plain tooltips through a System.Windows.Forms.ToolTip; type, style,
// location and shape are plain settings.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipLocation { TopCenter, BottomCenter, RightBottom, Fixed }

    public enum ToolTipStyle { Default }

    public enum ToolTipType { Standard, SuperTip }

    /// <summary>Shows hover tips for the controls given to SetToolTip, and hints on demand.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public ToolTipType ToolTipType { get; set; }

        public ToolTipStyle ToolTipStyle { get; set; }

        public ToolTipLocation ToolTipLocation { get; set; }

        public bool Rounded { get; set; }

        public bool ShowBeak { get; set; }

        /// <summary>Milliseconds a tip stays up.</summary>
        public int AutoPopDelay
        {
            get { return toolTip.AutoPopDelay; }
            set { toolTip.AutoPopDelay = value; }
        }

        /// <summary>Milliseconds the pointer rests on a control before its tip shows.</summary>
        public int InitialDelay
        {
            get { return toolTip.InitialDelay; }
            set { toolTip.InitialDelay = value; }
        }

        public bool Active
        {
            get { return toolTip.Active; }
            set { toolTip.Active = value; }
        }

        /// <summary>Sets the tip shown while the pointer rests on the control.</summary>
        public void SetToolTip(Control control, string text)
        {
            if (control != null)
            {
                toolTip.SetToolTip(control, text);
            }
        }

        /// <summary>Shows text beside the control now, for AutoPopDelay milliseconds.</summary>
        public void ShowHint(string text, Control control, ToolTipLocation location)
        {
            if (control == null || !control.IsHandleCreated || !toolTip.Active)
            {
                return;
            }
            toolTip.Show(text, control, HintPoint(control, location), toolTip.AutoPopDelay);
        }

        /// <summary>Takes the control's tip away and hides a hint shown for it.</summary>
        public void RemoveClientControl(Control control)
        {
            if (control == null)
            {
                return;
            }
            if (control.IsHandleCreated)
            {
                toolTip.Hide(control);
            }
            toolTip.SetToolTip(control, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private static Point HintPoint(Control control, ToolTipLocation location)
        {
            switch (location)
            {
                case ToolTipLocation.TopCenter:
                    return new Point(control.Width / 2, -control.Height);
                case ToolTipLocation.BottomCenter:
                    return new Point(control.Width / 2, control.Height);
                case ToolTipLocation.RightBottom:
                    return new Point(control.Width, control.Height);
                default:
                    return new Point(0, control.Height);
            }
        }
    }

    /// <summary>A rich tip; src gives it no items, so it carries nothing to show.</summary>
    public class SuperToolTip
    {
    }

    /// <summary>The keys that press an editor button.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }
}
