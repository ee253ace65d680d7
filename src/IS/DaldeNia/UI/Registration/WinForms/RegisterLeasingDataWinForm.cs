using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The leasing register: the leasings of the cars of the inspectorate that start in a period,
    /// each opened in the dialog of the car operation it was recorded with.
    /// </summary>
    public partial class RegisterLeasingDataWinForm : AbstractDataWinForm<LeasingView>, IDataView<CarOperation>
    {
        private RegisterLeasingDataViewModel _viewModel;

        public RegisterLeasingDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the register's view model, hands it to the grid and the toolbar and lists the current period.</summary>
        protected override IAbstractDataViewModel<LeasingView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new RegisterLeasingDataViewModel(this);
            _viewModel.IsEditing = executeType == DataFormExecuteType.Edit;
            _viewModel.EnsureToolBar();
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            edStartDate.EditValue = _viewModel.StartDate;
            edEndDate.EditValue = _viewModel.EndDate;
            inspectorateFilter.Fill(_viewModel.InspectorateList, _viewModel.Inspectorate);
            return _viewModel;
        }

        /// <summary>The register of the inspectorate and the period picked.</summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            _viewModel.StartDate = edStartDate.EditValue as DateTime?;
            _viewModel.EndDate = edEndDate.EditValue as DateTime?;
            _viewModel.Inspectorate = inspectorateFilter.Inspectorate;
            _viewModel.RefreshCollection();
        }

        /// <summary>The dialog of the selected row's operation: the registration's, or the change's.</summary>
        IExecutableForm<CarOperation> IDataView<CarOperation>.EditForm
        {
            get
            {
                var row = _viewModel.SelectedItem;
                long? type = null;
                if (row != null)
                {
                    using (var context = new UnitOfWork())
                    {
                        type = context.Set<Platform.Core.Data.Operation>().Where(x => x.Id == row.Id).Select(x => x.OperationType_Id).FirstOrDefault();
                    }
                }
                if (type == PlatformOperationTypeConsts.CarRegistrationOperation)
                    return new CarRegistrationOperationEditWinForm();
                return new CarChangeOperationEditWinForm();
            }
        }
    }
}
