// Stand-in for DevExpress.XtraEditors.LabelControl, GroupControl and PanelControl (DevExpress WinForms,
// not served here): a Windows Forms Label sized to its text, a GroupBox (its Text the caption) and a
// Panel drawn with a one-pixel border (Appearance.BorderColor when set).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>Sizes itself to its text, as the designer sizes were taken from it.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        // The designer code brackets its settings with BeginInit/EndInit; a GroupBox has nothing to hold back.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool own = Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty;
            using (var pen = new Pen(own ? Appearance.BorderColor : SystemColors.ControlDark))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
        }

        // The designer code brackets its settings with BeginInit/EndInit; a Panel has nothing to hold back.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
