using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>Editor of a registration plate (ГРЗ) in capitals; the window gives it the plate mask.</summary>
    public class GrzEdit : TextEdit
    {
        public GrzEdit()
        {
            Properties.CharacterCasing = CharacterCasing.Upper;
        }
    }
}
