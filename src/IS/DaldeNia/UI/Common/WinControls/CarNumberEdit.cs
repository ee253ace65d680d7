using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Editor of a number of the car or of an aggregate (work, engine, gearbox, axle numbers, VIN):
    /// its Delete button clears the number; the window handles its other buttons.
    /// </summary>
    public class CarNumberEdit : ButtonEdit
    {
        public CarNumberEdit()
        {
            ButtonClick += (s, e) =>
            {
                if (e.Button.Kind == ButtonPredefines.Delete && !Properties.ReadOnly)
                    EditValue = null;
            };
        }
    }
}
