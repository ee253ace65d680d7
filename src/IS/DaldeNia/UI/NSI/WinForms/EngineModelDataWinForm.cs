using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.NSI.ViewModels;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>Pick of an engine model.</summary>
    public partial class EngineModelDataWinForm : AbstractDataWinForm<EngineModel>, IDataView<EngineModel>
    {
        public EngineModelDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<EngineModel> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new EngineModelDataViewModel(this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        /// <summary>The rows are only picked here: there is no edit window.</summary>
        IExecutableForm<EngineModel> IDataView<EngineModel>.EditForm
        {
            get { return null; }
        }
    }
}
