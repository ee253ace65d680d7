/*
 * Declares an edit form for CheckupRegisteredCarOperation that adds no members of its own, so all
 * behaviour is inherited from AbstractEditWinForm.
 */
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms.Checkup
{
    public class FakePrintDeclarationOnMoreCarWinForm : AbstractEditWinForm<CheckupRegisteredCarOperation>
    {
        /// <summary>
        /// Only the base class's parameterless constructor runs, implicitly.
        /// </summary>
        public FakePrintDeclarationOnMoreCarWinForm()
        {

        }
    }
}
