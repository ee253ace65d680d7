/*
 * Supplies a WinForms data form for CarView that adds no behaviour beyond its generic base class.
 */
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeRegisterCarDataWinForm : AbstractDataWinForm<CarView>
    {
        public FakeRegisterCarDataWinForm()
        {
        }
    }
}
