/*
 * Binds the generic data form base to TempRegistrationView, adding no members or behavior of its
 * own.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeRegisterCarTempRegistrationDataWinForm : AbstractDataWinForm<TempRegistrationView>
    {
        public FakeRegisterCarTempRegistrationDataWinForm() {}
    }
}
