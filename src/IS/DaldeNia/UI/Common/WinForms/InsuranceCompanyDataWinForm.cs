using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>Pick of an insurance company of the current inspectorate.</summary>
    public partial class InsuranceCompanyDataWinForm : AbstractDataWinForm<InsuranceCompany>, IDataView<InsuranceCompany>
    {
        public InsuranceCompanyDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<InsuranceCompany> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new InsuranceCompanyDataViewModel(this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        /// <summary>The rows are only picked here: there is no edit window.</summary>
        IExecutableForm<InsuranceCompany> IDataView<InsuranceCompany>.EditForm
        {
            get { return null; }
        }
    }
}
