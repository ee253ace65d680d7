using DevExpress.XtraEditors;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>Editor of the number of an OSAGO policy; the window gives it the number mask.</summary>
    public class OsagoNumberEdit : TextEdit
    {
    }
}
