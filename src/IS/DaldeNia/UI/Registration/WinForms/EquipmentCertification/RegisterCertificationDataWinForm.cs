using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms.EquipmentCertification
{
    /// <summary>
    /// The equipment certification register: the certifications of an inspectorate (or of all),
    /// of a period or of all time, added, edited and deleted in the certification dialog.
    /// </summary>
    public partial class RegisterCertificationDataWinForm : AbstractDataWinForm<CertificationView>, IDataView<CertificationView>
    {
        private RegisterCertificationViewModel _viewModel;

        public RegisterCertificationDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the register's view model, hands it to the grid, the toolbar and the filters and lists its rows.</summary>
        protected override IAbstractDataViewModel<CertificationView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new RegisterCertificationViewModel(this);
            _viewModel.IsEditing = executeType == DataFormExecuteType.Edit;
            _viewModel.EnsureToolBar();
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            cbInspectorate.Properties.DataSource = _viewModel.InspectorateList;
            cbInspectorate.EditValue = _viewModel.Inspectorate;
            _viewModel.FindByDate();
            return _viewModel;
        }

        /// <summary>The register of the period in the date editors (of all time when both are empty).</summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            _viewModel.StartDate = edStartDate.EditValue as DateTime?;
            _viewModel.EndDate = edEndDate.EditValue as DateTime?;
            _viewModel.FindByDate();
        }

        /// <summary>The register of the picked inspectorate.</summary>
        private void cbInspectorate_EditValueChanged(object sender, EventArgs e)
        {
            if (_viewModel != null)
                _viewModel.Inspectorate = cbInspectorate.EditValue as Inspectorate;
        }

        /// <summary>The register of all inspectorates.</summary>
        private void btnAllInspectorate_Click(object sender, EventArgs e)
        {
            _viewModel.AllInspectorateCommand.Execute(null);
            cbInspectorate.EditValue = null;
        }

        IExecutableForm<CertificationView> IDataView<CertificationView>.EditForm
        {
            get { return new CertificationEditWinForm(); }
        }
    }
}
