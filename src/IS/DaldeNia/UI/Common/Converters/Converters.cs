using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;

namespace IS.DaldeNia.UI.Common.Converters
{
    /// <summary>Format handlers of Windows Forms bindings.</summary>
    public static class Converters
    {
        /// <summary>A bound bool shown as a layout item's visibility: true shows the item, anything else hides it.</summary>
        public static void ConvertVisiblity(object sender, ConvertEventArgs e)
        {
            e.Value = e.Value is bool && (bool)e.Value ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
    }
}
