// Stand-in for DevExpress.Utils (DevExpress WinForms, not served here): the appearance, format and
// alignment settings that several controls share. Plain settings, applied by the control that owns them.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum Locations { Default, Top, Bottom, Left, Right }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>How a value is turned into text: FormatString applied through string.Format.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            return string.Format(FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}", value);
        }
    }

    /// <summary>Which of the appearance's settings are in use.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class AppearanceObject
    {
        private Color backColor, foreColor, borderColor;
        private Font font;

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = true; } }
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; } }

        /// <summary>Applies the settings in use to a Windows Forms control.</summary>
        public void ApplyTo(System.Windows.Forms.Control control)
        {
            if (Options.UseBackColor && !backColor.IsEmpty) control.BackColor = backColor;
            if (Options.UseForeColor && !foreColor.IsEmpty) control.ForeColor = foreColor;
            if (Options.UseFont && font != null) control.Font = font;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
