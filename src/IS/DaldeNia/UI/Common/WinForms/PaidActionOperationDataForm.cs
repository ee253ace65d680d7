using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>The paid actions (fees) of an operation; the operation's id is the first property of Execute.</summary>
    public partial class PaidActionOperationDataForm : AbstractDataWinForm<PaidAction>, IDataView<PaidAction>
    {
        public PaidActionOperationDataForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<PaidAction> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new PaidActionOperationDataViewModel(this, properties.Length > 0 ? (long?)properties[0] : null);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        /// <summary>The rows are only picked here: there is no edit window.</summary>
        IExecutableForm<PaidAction> IDataView<PaidAction>.EditForm
        {
            get { return null; }
        }
    }
}
