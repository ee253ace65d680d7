/*
 * Binds the generic AbstractDataWinForm base to SvrRegisterView and adds no behaviour of its own.
 */
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Properties;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeRegisterSvrDataWinForm : AbstractDataWinForm<SvrRegisterView>
    {
        /// <summary>
        /// Runs only the base class's parameterless constructor, implicitly.
        /// </summary>
        public FakeRegisterSvrDataWinForm()
        {
        }
    }
}
