using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>Look-up editor whose value is picked from the rows of a data source; its Delete button clears it.</summary>
    public class DataLookUpEdit : LookUpEdit
    {
        public DataLookUpEdit()
        {
            ButtonClick += (s, e) =>
            {
                if (e.Button.Kind == ButtonPredefines.Delete && !Properties.ReadOnly)
                    EditValue = null;
            };
        }
    }
}
