/*
 * List form for equipment types, showing a single read-only Name column in a grid under a toolbar.
 * CreateDataViewModel builds one view model and gives that same instance to both the grid and the
 * bar manager, so they work from one shared list.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms.EquipmentCertification
{
    public partial class EquipmentTypeDataWinForm : FakeEquipmentTypeDataWinForm
    {
        public EquipmentTypeDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<EquipmentType> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new EquipmentTypeDataViewModel(executeType, this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }
    }
}
