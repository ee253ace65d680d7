using System;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>Checks of the values of editors.</summary>
    public static class ControlHelper
    {
        /// <summary>
        /// Validating handler of a number editor: a value outside min..max is refused (the
        /// editor keeps the focus) and the user is told the range. An empty value passes.
        /// </summary>
        public static void ControlRangeValidationEventHandler(object sender, CancelEventArgs e, decimal min, decimal max)
        {
            var value = ((BaseEdit)sender).EditValue;
            if (value == null) return;
            decimal number = Convert.ToDecimal(value);
            if (number < min || number > max)
            {
                e.Cancel = true;
                MdiManager.ShowMessage(string.Format("Значение должно быть в пределах от {0} до {1}.", min, max));
            }
        }
    }
}
