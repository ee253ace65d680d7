using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Date editor bound to a date of the model: its calendar opens on today when empty, its
    /// Delete button clears the date.
    /// </summary>
    public class CurrentDateEdit : DateEdit
    {
        public CurrentDateEdit()
        {
            ButtonClick += (s, e) =>
            {
                if (e.Button.Kind == ButtonPredefines.Delete && !Properties.ReadOnly)
                    EditValue = null;
            };
        }
    }
}
