using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Combo box editor bound to a property of the model: an item is picked or a text typed; its
    /// Delete button clears the value.
    /// </summary>
    public class DataComboBoxEdit : ComboBoxEdit
    {
        public DataComboBoxEdit()
        {
            ButtonClick += (s, e) =>
            {
                if (e.Button.Kind == ButtonPredefines.Delete && !Properties.ReadOnly)
                    EditValue = null;
            };
        }
    }
}
