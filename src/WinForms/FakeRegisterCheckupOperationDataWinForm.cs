/*
 * Binds AbstractDataWinForm to CheckupOperationView without adding members, so all behaviour comes
 * from the base form.
 */
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeRegisterCheckupOperationDataWinForm : AbstractDataWinForm<CheckupOperationView>
    {
        /// <summary>
        /// Implicitly runs the base class's parameterless constructor and sets up nothing more.
        /// </summary>
        public FakeRegisterCheckupOperationDataWinForm()
        {
            
        }
    }
}
