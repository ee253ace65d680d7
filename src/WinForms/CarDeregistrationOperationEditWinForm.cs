/*
 * Edits a car deregistration operation. CreateEditViewModel builds the view model (passing the
 * form in as its view), points the designer's binding sources at the view model and its model, and
 * sets which items are visible or enabled from view model flags. Menu and button handlers forward
 * to the view model's print and open methods. The explicit interface properties hand the view
 * model new instances of other forms to open. Most handlers dereference _viewModel without a null
 * check, so they depend on CreateEditViewModel having run first.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.EPGU.WinForms;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Payment.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using IS.DaldeNia.UI.SpecialDocument.WinForms;
using IS.DaldeNia.UI.Stealing.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarDeregistrationOperationEditWinForm : FakeCarDeregistrationOperationEditWinForm, IDeregistrationOperation, IEditView, IView, IEditOperationView, ISpecialProductionWriteOffable
    {
        /// <summary>
        /// Stays false until CreateEditViewModel has created the view model, so the checkbox
        /// handler ignores CheckedChanged events raised before then.
        /// </summary>
        private bool _initialize;
        private CarDeregistrationOperationEditViewModel _viewModel;

        public CarDeregistrationOperationEditWinForm()
        {
            InitializeComponent();
            MdiManager.SetMandatory(edDeregistrationReason);
            MdiManager.SetMandatory(dtOperationDate);
            // The Belgorod statement item stays in the print menu only when the current region
            // code is 31; for any other code it is hidden for the form's lifetime.
            if (Current.RegionCode != 31)
            {
                biPrintDeregStatementBelgorod.Visibility = BarItemVisibility.Never;
            }
        }

        protected override IAbstractEditViewModel<CarDeregistrationOperation> CreateEditViewModel(ExecuteType executeType, CarDeregistrationOperation item, object[] properties)
        {
            _viewModel = new CarDeregistrationOperationEditViewModel(executeType, item, properties, this);
            // Set before the checkbox is assigned below, so that assignment does reach the
            // handler. The handler then sees a value equal to the view model's and writes nothing
            // back.
            _initialize = true;
            layoutControl1.OptionsView.IsReadOnly = _viewModel.IsReadOnly ? DefaultBoolean.True : DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = _viewModel;
            ownershipDocumentItemsControl1.DataContext = _viewModel;
            ceIsGetGostaxByPSM.EditValue = _viewModel.IsGetMoneyByChagePSM;
            // Syncs view model to checkbox; ceIsGetGostaxByPSM_EditValueChanged syncs the other
            // way. The equality test there stops the two from echoing each other endlessly.
            _viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "IsGetMoneyByChagePSM")
                {
                    ceIsGetGostaxByPSM.EditValue = _viewModel.IsGetMoneyByChagePSM;
                }
            };
            // The inspectorate code row is shown only when the form opens in View mode; add and
            // edit modes hide the whole group.
            if (executeType != ExecuteType.View)
            {
                cgInspectorateCode.Visibility = LayoutVisibility.Never;
            }
            // These assignments replace the type-only data sources the designer set, so the bound
            // editors start showing real data from here.
            identityDocumentTypeBindingSource.DataSource = _viewModel.IdentityDocumentTypeCollection;
            modelBindingSource.DataSource = _viewModel.Model;
            carBindingSource.DataSource = _viewModel.Model.Car;
            carViewBindingSource.DataSource = _viewModel.CarView;
            viewModelBindingSource.DataSource = _viewModel;
            deregistrationReasonBindingSource.DataSource = _viewModel.DeregistrationReasonCollection;
            editFormButtonsControl1.ViewModelBindingSource = viewModelBindingSource;
            // Each of the four statement variants is shown only when its view model flag is true.
            // The other entries in the print popup keep their designer visibility.
            biPrintDeregStatement1.Visibility = _viewModel.IsPrintDeregistrationStatement1 ? BarItemVisibility.Always : BarItemVisibility.Never;
            biPrintDeregStatement2.Visibility = _viewModel.IsPrintDeregistrationStatement2 ? BarItemVisibility.Always : BarItemVisibility.Never;
            biPrintDeregStatement3.Visibility = _viewModel.IsPrintDeregistrationStatement3 ? BarItemVisibility.Always : BarItemVisibility.Never;
            biPrintDeregStatement4.Visibility = _viewModel.IsPrintDeregistrationStatement4 ? BarItemVisibility.Always : BarItemVisibility.Never;
            // OtherRegion is nullable. When it is true, the five checkboxes are disabled and the
            // other-region flag stays visible as read-only. When it is null or false, that flag is
            // hidden.
            if (_viewModel.Model.OtherRegion.HasValue && _viewModel.Model.OtherRegion.Value)
            {
                ceSurrenderGrz.Enabled = checkEdit1.Enabled = ceIsGetGostaxByPSM.Enabled = ceIsExportedAbroad.Enabled = chOtherRegion.Enabled = false;
            }
            else
            {
                lcOtherRegion.Visibility = LayoutVisibility.Never;
            }
            _viewModel.Model.PropertyChanged += Model_PropertyChanged;
            // Applies the mask for a document type already on the model, because the
            // PropertyChanged subscription above only reacts to later changes.
            if (_viewModel?.Model?.EmpoweredIdentityDocumentType != null)
            {
                teEmpoweredDocNumber.Properties.Mask.EditMask = _viewModel.Model.EmpoweredIdentityDocumentType.Mask;
            }
            return _viewModel;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Updates the mask only when a non-null document type is chosen. Clearing the type
            // leaves the previous mask on the number field.
            if (e.PropertyName == "EmpoweredIdentityDocumentType" && _viewModel != null && _viewModel.Model != null && _viewModel.Model.EmpoweredIdentityDocumentType != null)
            {
                teEmpoweredDocNumber.Properties.Mask.EditMask = _viewModel.Model.EmpoweredIdentityDocumentType.Mask;
            }
        }

        /// <summary>
        /// Each get returns a new form instance, as do the other form-returning members below, so
        /// callers never share one form.
        /// </summary>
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

        private void ceIsGetGostaxByPSM_EditValueChanged(object sender, System.EventArgs e)
        {
            // EditValue is cast straight to bool. The write happens only after initialization and
            // only when the value differs from the view model's.
            if (_initialize && _viewModel.IsGetMoneyByChagePSM != (bool)ceIsGetGostaxByPSM.EditValue)
            {
                _viewModel.IsGetMoneyByChagePSM = (bool)ceIsGetGostaxByPSM.EditValue;
            }
        }

        IExecutableForm<TransitIssuance> IDeregistrationOperation.TransitEditForm
        {
            get { return new TransitIssuanceEditWinForm(); }
        }

        public IExecutableForm<EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm
        {
            get
            {
                // The delegates create the lookup forms only when the statement form invokes them.
                // The stealing form receives its own car-info delegate.
                return new EPGUCarRegistrationStatementEditWinForm(
                    new OpenInsuranceCompanyFormDelegate(() => new InsuranceCompanyDataWinForm()),
                    new OpenLeasingCompanyFormDelegate(() => new LeasingCompanyDataWinForm()),
                    new OpenCarInfoFormDelegate(() => new CarInfoWinForm()),
                    new OpenStealingFormDelegate(() => new StealingEditWinForm(new OpenCarInfoFormDelegate(() => new CarInfoWinForm()))),
                    new OpenStealingSpecialDocumentFormDelegate(() => new StealingSpecialDocumentEditWinForm()));
            }
        }

        private void biPrintStatement_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintDeregStatimentCommand.Execute(null);
        }

        private void barButtonItem19_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Bound to the "Новый" item of the PSM submenu. It uses the parameterless overload,
            // while the record items below pass 1 through 6, matching their captions.
            _viewModel.PrintPsm();
        }

        private void barButtonItem20_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintPsm(1);
        }

        private void barButtonItem21_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintPsm(2);
        }

        private void barButtonItem22_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintPsm(3);
        }

        private void barButtonItem23_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintPsm(4);
        }

        private void barButtonItem24_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintPsm(5);
        }

        private void barButtonItem25_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintPsm(6);
        }

        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            _viewModel.OpenStatement();
        }

        private void barButtonItem26_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Despite its name, this is bound to biPrintPsm1_Aug2015 and prints record 1.
            _viewModel.PrintPsm_Aug2015(1);
        }

        private void biPrintPsm_Aug2015_ItemClick(object sender, ItemClickEventArgs e)
        {
            // For the August 2015 blank, the "Новый" item passes 0 rather than using a
            // parameterless overload.
            _viewModel.PrintPsm_Aug2015(0);
        }

        private void biPrintPsm2_Aug2015_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintPsm_Aug2015(2);
        }

        private void biPrintPsm3_Aug2015_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintPsm_Aug2015(3);
        }

        private void biPrintPsm4_Aug2015_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintPsm_Aug2015(4);
        }

        private void biPrintFinal_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintFinal();
        }

        private void barButtonPrintStatementSecond_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Bound to biPrintDeregStatement2, captioned as variant 2 of the statement.
            _viewModel.PrintDeregistrationYanao();
        }

        private void barButtonItem26_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Bound to biPrintDeregStatement3, captioned as variant 3.
            _viewModel.PrintDeregThird();
        }

        private void biPrintDeregStatementBelgorod_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintRegStatementBelgorod();
        }

        private void biPrintDeregStatement4_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.PrintDeregFourth();
        }

        public long GetCreatedId()
        {
            // Returns 0 before a view model exists, so callers get 0 rather than an exception when
            // the form was never initialized.
            if (_viewModel == null)
            {
                return 0L;
            }
            return _viewModel.CreatedId;
        }

        IExecutableForm<SurrenderedGrz> ISpecialProductionWriteOffable.GetWriteOffForm()
        {
            return new SpecialProductionWritingOffForm();
        }

        private void biPrintStatementNewReglament_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The null-conditional call makes a click before initialization do nothing; the other
            // handlers above would throw in that case.
            _viewModel?.PrintDeregNewReglament();
        }
    }
}
