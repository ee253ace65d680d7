using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>Editor of the series of an OSAGO policy, in capitals; the window gives it the series mask.</summary>
    public class OsagoSerieEdit : TextEdit
    {
        public OsagoSerieEdit()
        {
            Properties.CharacterCasing = CharacterCasing.Upper;
        }
    }
}
