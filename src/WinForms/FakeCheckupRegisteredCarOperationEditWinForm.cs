/*
 * Declares an edit form for CheckupRegisteredCarOperation that adds no members, so all behaviour
 * comes from AbstractEditWinForm.
 */
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeCheckupRegisteredCarOperationEditWinForm : AbstractEditWinForm<CheckupRegisteredCarOperation>
    {
        /// <summary>
        /// The empty body means construction runs only the base class's parameterless constructor.
        /// </summary>
        public FakeCheckupRegisteredCarOperationEditWinForm()
        {
        }
    }
}
