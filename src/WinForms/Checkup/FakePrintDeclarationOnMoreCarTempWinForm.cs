/*
 * Declares an edit form bound to CheckupTempRegistrationCarOperation, with all of its behavior
 * inherited from AbstractEditWinForm.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms.Checkup
{
    public class FakePrintDeclarationOnMoreCarTempWinForm : AbstractEditWinForm<CheckupTempRegistrationCarOperation>
    {
        /// <summary>
        /// Does no setup of its own; only the implicit parameterless base constructor runs.
        /// </summary>
        public FakePrintDeclarationOnMoreCarTempWinForm()
        {
        }

    }
}
