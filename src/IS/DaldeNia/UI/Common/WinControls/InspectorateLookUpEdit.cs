using DevExpress.XtraEditors.Controls;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Look-up editor of an inspectorate; its Minus button and its "Все" glyph button clear the
    /// choice, which stands for all inspectorates.
    /// </summary>
    public class InspectorateLookUpEdit : DataLookUpEdit
    {
        public InspectorateLookUpEdit()
        {
            ButtonClick += (s, e) =>
            {
                if ((e.Button.Kind == ButtonPredefines.Minus || e.Button.Kind == ButtonPredefines.Glyph) && !Properties.ReadOnly)
                    EditValue = null;
            };
        }
    }
}
