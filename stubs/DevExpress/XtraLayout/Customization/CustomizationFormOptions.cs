// Stand-in for DevExpress.XtraLayout.Customization (DevExpress WinForms, not served here): the options of
// the form in which a layout is customized. The layout is not customized at run time here, so they are kept
// only as the designer wrote them.
using System.Drawing;

namespace DevExpress.XtraLayout.Customization
{
    /// <summary>Settings of a LayoutControl's customization form.</summary>
    public class CustomizationFormOptions
    {
        /// <summary>Where the customization form stood in the designer.</summary>
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}
