/*
 * Closes AbstractDataWinForm over CarOperationView as a plain non-generic class that adds nothing
 * beyond the base class and an empty constructor.
 */
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinForms.Car
{
    public class FakeRegisterGRZDataWinForm: AbstractDataWinForm<CarOperationView>
    {
        public FakeRegisterGRZDataWinForm()
        {
        }
    }
}
