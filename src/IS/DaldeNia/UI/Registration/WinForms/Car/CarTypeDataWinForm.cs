/*
 * List form for car types. It takes its view model from the FakeCarTypeDataWinForm base and hands
 * that view model to the grid and toolbar that InitializeComponent builds.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms.Car
{
    public partial class CarTypeDataWinForm : FakeCarTypeDataWinForm
    {
        public CarTypeDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<CarTypeView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            // The base override creates the view model. This override only passes it to gcData and
            // bmData, so both controls share the same instance.
            var vm = base.CreateDataViewModel(executeType, properties);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }
    }
}
