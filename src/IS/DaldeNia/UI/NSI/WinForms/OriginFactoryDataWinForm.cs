using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.NSI.ViewModels;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>Pick of a factory that makes cars.</summary>
    public partial class OriginFactoryDataWinForm : AbstractDataWinForm<OriginFactory>, IDataView<OriginFactory>
    {
        public OriginFactoryDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<OriginFactory> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new OriginFactoryDataViewModel(this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        /// <summary>The rows are only picked here: there is no edit window.</summary>
        IExecutableForm<OriginFactory> IDataView<OriginFactory>.EditForm
        {
            get { return null; }
        }
    }
}
