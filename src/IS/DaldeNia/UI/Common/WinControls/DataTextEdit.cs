using DevExpress.XtraEditors;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>Text editor bound to a property of the model.</summary>
    public class DataTextEdit : TextEdit
    {
    }
}
