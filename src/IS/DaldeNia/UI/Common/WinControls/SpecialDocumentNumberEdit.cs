using DevExpress.XtraEditors;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>Editor of the number of a blank (special document); the window gives it the number mask.</summary>
    public class SpecialDocumentNumberEdit : TextEdit
    {
    }
}
