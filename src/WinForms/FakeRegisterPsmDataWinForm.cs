/*
 * Declares a form that adds no behavior to AbstractDataWinForm over PsmRegisterView.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeRegisterPsmDataWinForm : AbstractDataWinForm<PsmRegisterView>
    {
        /// <summary>
        /// Runs only the base class's parameterless constructor.
        /// </summary>
        public FakeRegisterPsmDataWinForm()
        {
        }
    }
}
