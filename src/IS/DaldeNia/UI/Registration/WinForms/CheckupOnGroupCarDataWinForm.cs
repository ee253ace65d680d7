using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Payment.WinForms;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The group check-up of a person's registered cars: the cars to check, the first certificate
    /// blank, the date, the laminating bags, the sums and the payment document; creates the
    /// check-ups and prints their certificates and statements.
    /// </summary>
    public partial class CheckupOnGroupCarDataWinForm : AbstractEditWinForm<CheckupRegisteredCarOperation>, ICheckupOnGroupCarDataView
    {
        private CheckupRegisteredCarOperationOnGroupEditViewModel _viewModel;
        private bool _filling;

        public CheckupOnGroupCarDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the view model (properties: the operation type, the person and the
        /// List&lt;CarView&gt; of the cars, optionally the EPGU statement) and binds the editors to it.
        /// </summary>
        protected override IAbstractEditViewModel<CheckupRegisteredCarOperation> CreateEditViewModel(ExecuteType executeType, CheckupRegisteredCarOperation item, object[] properties)
        {
            _viewModel = new CheckupRegisteredCarOperationOnGroupEditViewModel(ExecuteType.Create, item, properties, this);
            FillCars();
            RefreshSpecialDocumentCollection();
            dtOperationDate.Value = _viewModel.OperationDate ?? System.DateTime.Now;
            viewModelBindingSource.DataSource = _viewModel;
            return _viewModel;
        }

        /// <summary>A label's binding that shows the view model's value in its caption's format (Mono's binding applies no format string).</summary>
        private Binding Captioned(string dataMember, string format)
        {
            var binding = new Binding("Text", viewModelBindingSource, dataMember, true, DataSourceUpdateMode.Never);
            binding.Format += (sender, e) => e.Value = string.Format(format, e.Value);
            return binding;
        }

        /// <summary>Shows the cars with their ticks as the view model holds them.</summary>
        private void FillCars()
        {
            _filling = true;
            clbCars.Items.Clear();
            foreach (var item in _viewModel.CarListBox)
                clbCars.Items.Add(string.Format("{0} {1} {2}", item.Car.Mark, item.Car.IssuedGrz, item.Car.WorkNumberText), item.IsSelected);
            // Mono paints the last car added to a shown list without its tick: the list is painted anew.
            clbCars.Invalidate();
            _filling = false;
        }

        #region ICheckupOnGroupCarDataView

        /// <summary>Offers the blanks of the chosen subtype, none picked.</summary>
        public void RefreshSpecialDocumentCollection()
        {
            if (_viewModel == null || _viewModel.SpecialDocumentCollection == null)
                return;
            cbSpecialDocument.DataSource = _viewModel.SpecialDocumentCollection.Cast<Platform.Core.Data.SpecialDocument>().ToList();
            cbSpecialDocument.DisplayMember = "SerieNumber";
            cbSpecialDocument.SelectedIndex = -1;
        }

        /// <summary>The print button prints certificates (subtype of the certificate) or coupons.</summary>
        public void RefreshButtonLabels(bool isCertificate)
        {
            btnPrint.Text = isCertificate ? "Печать свидетельств" : "Печать талонов";
        }

        #endregion

        #region IEditOperationView

        IExecutableForm<PersonPaymentView> IEditOperationView.AddPaymentDocumentForm
        {
            get { return new PaymentDocumentEditWinForm(); }
        }

        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm
        {
            get { return new PaymentDocumentDataSelectWinForm(); }
        }

        IExecutableDataForm<PaidAction> IEditOperationView.ShowPaidActionsForm
        {
            get { return new PaidActionOperationDataForm(); }
        }

        IExecutableDataForm<GISGMPChargeView> IEditOperationView.SelectedChargeDataForm
        {
            get { return new SelectedChargeDataWinForm(); }
        }

        #endregion

        private void clbCars_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_filling)
                return;
            var item = _viewModel.CarListBox[e.Index];
            bool select = e.NewValue == CheckState.Checked;
            if (item.IsSelected == select)
                return;
            if (_viewModel.SelectCar(select, item.Car.MarkGroup_Id.Value))
                item.IsSelected = select;
            else
                e.NewValue = e.CurrentValue;
        }

        private void chkCheckAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_viewModel == null || _filling)
                return;
            _viewModel.CheckAll = chkCheckAll.Checked;
            FillCars();
        }

        private void cbSpecialDocument_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            _viewModel.SpecialDocument = cbSpecialDocument.SelectedItem as Platform.Core.Data.SpecialDocument;
        }

        private void dtOperationDate_ValueChanged(object sender, System.EventArgs e)
        {
            if (_viewModel != null)
                _viewModel.OperationDate = dtOperationDate.Value;
        }

        private void btnPaymentDocument_Click(object sender, System.EventArgs e)
        {
            _viewModel.AddPaymentDocument();
        }

        private void btnCreate_Click(object sender, System.EventArgs e)
        {
            _viewModel.CreateCheckupCommand.Execute(null);
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintCheckUpCommand.Execute(null);
        }

        private void btnPrintCertificate_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintCertificateCommand.Execute(null);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            _viewModel.CancelCommand.Execute(null);
        }
    }
}
