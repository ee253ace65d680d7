/*
 * Declares an empty subclass that fixes AbstractDataWinControl to TempRegistrationView records.
 */
using IS.DaldeNia.UI.Common.WinControls;

using  IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Registration.WinControls
{
    public class FakeTempRegistrationDataWinControl: AbstractDataWinControl<TempRegistrationView>
    {
    }
}
