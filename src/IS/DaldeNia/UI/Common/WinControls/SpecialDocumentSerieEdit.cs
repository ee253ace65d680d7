using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>Editor of the series of a blank (special document), in capitals; the window gives it the series mask.</summary>
    public class SpecialDocumentSerieEdit : TextEdit
    {
        public SpecialDocumentSerieEdit()
        {
            Properties.CharacterCasing = CharacterCasing.Upper;
        }
    }
}
