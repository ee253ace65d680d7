/*
 * Declares a Windows Forms edit window for CheckupTempRegistrationCarOperation that adds no
 * members, so its behaviour comes entirely from AbstractEditWinForm.
 */
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Registration.WinControls;
using System.Windows.Forms;

using IS.DaldeNia.UI.SpecialDocument.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeCheckupOnGroupTempRegistrationDataWinForm : DaldeNia.UI.Common.WinForms.AbstractEditWinForm<CheckupTempRegistrationCarOperation>
    {

        /// <summary>
        /// The body is empty; only the implicit parameterless base constructor runs.
        /// </summary>
        public FakeCheckupOnGroupTempRegistrationDataWinForm()
        {
        
        }
    }
}
