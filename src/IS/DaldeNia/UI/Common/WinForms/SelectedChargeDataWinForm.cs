using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>Pick of a charge of the state payments system (GIS GMP).</summary>
    public partial class SelectedChargeDataWinForm : AbstractDataWinForm<GISGMPChargeView>, IDataView<GISGMPChargeView>
    {
        public SelectedChargeDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<GISGMPChargeView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new SelectedChargeDataViewModel(this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        /// <summary>The rows are only picked here: there is no edit window.</summary>
        IExecutableForm<GISGMPChargeView> IDataView<GISGMPChargeView>.EditForm
        {
            get { return null; }
        }
    }
}
