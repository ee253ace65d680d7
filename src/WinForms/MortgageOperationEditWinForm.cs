/*
 * Edits one mortgage operation record through a view model: an information tab of editors bound to
 * the model and the view model, and a car tab with a grid and toolbar fed from view model
 * collections. CreateEditViewModel builds the view model, swaps the design-time binding sources
 * for live objects, and sets read-only and visibility states once. It also subscribes to
 * PropertyChanged so the print menu items and the end-date checkbox follow the view model
 * afterwards. Event handlers pass print, statement and end-date actions to the view model and
 * change identity-number masks. The IEditOperationView properties build a new dialog form on each
 * read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.EPGU.WinForms;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Payment.WinForms;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinControls;
using IS.DaldeNia.Core.Configuration;
using System;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class MortgageOperationEditWinForm : FakeMortgageOperationEditWinForm, IMortgageOperation, IEditOperationView
    {
        /// <summary>
        /// Assigned only in CreateEditViewModel, and every handler and SelectedCars reads it, so
        /// they depend on that override having run first.
        /// </summary>
        private MortgageOperationEditViewModel _viewModel;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraTab.XtraTabControl tcMain;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit lookUpEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit9;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit6;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit teEmIdentityDocumentNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentDepositor;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraTab.XtraTabPage pageCar;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentMortgagee;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit1;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit edBeginDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edAgreementNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit3;
        private IS.DaldeNia.UI.Registration.WinControls.MortgageCompanyControl edMortgageCompany;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit3;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit4;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit teMortgaggeIdentityDocumentNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit lookUpEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colIssuedGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colTransmissionNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colMainAxleNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colOtherAxleNumbersText;
        private DevExpress.XtraGrid.Columns.GridColumn colVINText;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colRegistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineModel;
        private DevExpress.XtraGrid.Columns.GridColumn colEnginePowerLS;
        private DevExpress.XtraGrid.Columns.GridColumn colEnginePowerKW;
        private DevExpress.XtraGrid.Columns.GridColumn colIssuedSvr;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentPsm;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Typed to CarView so the grid columns have a schema; the live rows come from
        /// gcData.DataCollection set in CreateEditViewModel.
        /// </summary>
        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.BindingSource identityDocumentTypeBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit dtOperationDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        /// <summary>
        /// Its SelectedIndex is bound to the model's CarIsTransmitted: index 0 is the first listed
        /// item and index 1 the second.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit edMortgageType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraBars.PopupMenu printPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager printBarManager;
        private DevExpress.XtraBars.BarButtonItem biPrintCertificate;
        private DevExpress.XtraBars.BarButtonItem biPrintDeclaration;
        /// <summary>
        /// Bound to the view model's HasNoGostax with OnPropertyChanged, so each toggle reaches the
        /// view model at once rather than on validation.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Not data-bound: CreateEditViewModel and the PropertyChanged handler push IsNullEndDate
        /// into it, and ceIsNullEndDate_EditValueChanged pushes a check back.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ceIsNullEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;

        public MortgageOperationEditWinForm()
        {
            InitializeComponent();

            // Opens on the information tab; CreateEditViewModel may later hide the car tab, which
            // is index 1.
            tcMain.SelectedTabPageIndex = 0;
            
            // Runs after InitializeComponent because the editors must already exist to be marked.
            MdiManager.SetMandatory(edAgreementNumber);
            MdiManager.SetMandatory(edBeginDate);
            MdiManager.SetMandatory(edMortgageType);
            MdiManager.SetMandatory(edMortgageCompany);
            MdiManager.SetMandatory(dtOperationDate);
        }

        /// <summary>
        /// The field is assigned before anything else because the lambda below and every handler
        /// read _viewModel. The binding sources held only design-time types until now; here they
        /// get the model, the view model and the identity document types.
        /// </summary>
        protected override IAbstractEditViewModel<MortgageOperation> CreateEditViewModel(ExecuteType executeType, MortgageOperation item, object[] properties)
        {
            _viewModel = new MortgageOperationEditViewModel(executeType, item, properties, this);
            //
            biPrintCertificate.Enabled = _viewModel.AllowPrint;
            biPrintDeclaration.Enabled = _viewModel.AllowPrint;
            //
            ceIsNullEndDate.EditValue = _viewModel.IsNullEndDate;

            // Only the AllowPrint and IsNullEndDate names are handled; other property names change
            // nothing on the form.
            _viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "AllowPrint")
                {
                    biPrintCertificate.Enabled = _viewModel.AllowPrint;
                    biPrintDeclaration.Enabled = _viewModel.AllowPrint;
                }
                if (e.PropertyName == "IsNullEndDate")
                {
                    // Setting EditValue raises ceIsNullEndDate_EditValueChanged, which writes back
                    // to the view model only when the box ends up checked.
                    ceIsNullEndDate.EditValue = _viewModel.IsNullEndDate;
                }
            };
            //

            pageCar.PageVisible = _viewModel.IsVisiblityCarTab;
            // Covers only editors hosted in layoutControl1; checkEdit1 lies outside it on the tab
            // page, and dtOperationDate gets its own setting on the next line.
            layoutControl1.OptionsView.IsReadOnly = _viewModel.IsDuplicateOperation ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            // Chained assignment: both the operation date editor and the fee checkbox take
            // IsReadOnly.
            dtOperationDate.ReadOnly = checkEdit1.Properties.ReadOnly = _viewModel.IsReadOnly;
            // The inner assignment makes the note read-only and yields that value; its negation
            // enables the two special document controls. For example, IsReadOnly true gives a
            // read-only note and both controls disabled.
            issuedSpecialDocumentDepositor.Enabled = issuedSpecialDocumentMortgagee.Enabled = !(memoEdit2.Properties.ReadOnly = _viewModel.IsReadOnly);
            editFormButtonsControl1.ViewModel = _viewModel as IAbstractEditViewModel;
            modelBindingSource.DataSource = _viewModel.Model;
            viewModelBindingSource.DataSource = _viewModel;
            identityDocumentTypeBindingSource.DataSource = _viewModel.IdentityDocumentTypeCollection;

            // The buttons control gets both the view model and its binding source.
            editFormButtonsControl1.ViewModelBindingSource = viewModelBindingSource;
            // The car tab's toolbar bars and grid rows both come from view model collections.
            bmData.BarsCollection = _viewModel.Bars;
            gcData.DataCollection = _viewModel.MortgagedCarCollection;

            return _viewModel;
        }

        /// <summary>
        /// Each read builds a new form, so callers get a fresh instance every time.
        /// </summary>
        IExecutableForm<PersonPaymentView> IEditOperationView.AddPaymentDocumentForm
        {
            get
            {
                return new PaymentDocumentEditWinForm();
            }
        }

        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm
        {
            get 
            {
                return new PaymentDocumentDataSelectWinForm();
            }
        }

        IExecutableDataForm<IS.DaldeNia.Platform.Core.Data.PaidAction> IEditOperationView.ShowPaidActionsForm
        {
            get
            {
                return new IS.DaldeNia.UI.Common.WinForms.PaidActionOperationDataForm();
            }
        }

        IExecutableDataForm<GISGMPChargeView> IEditOperationView.SelectedChargeDataForm
        {
            get
            {
                return new IS.DaldeNia.UI.Common.WinForms.SelectedChargeDataWinForm();
            }
        }

        /// <summary>
        /// The lambda defers building the company data form until the statement form invokes it.
        /// </summary>
        public IExecutableForm<EPGUMortgageStatement> EPGUMortgageStatementEditForm
        {
            get
            {
                return new EPGUMortgageStatementEditWinForm(() => new MortgageCompanyDataWinForm());
            }
        }

        /// <summary>
        /// Reading this property opens a car selection dialog and returns what its Execute call
        /// yields, so each read is a new user interaction.
        /// </summary>
        public List<CarView> SelectedCars
        {
            get
            {
                // Passes the view model's GetPerson and GetSelectedCar, a null third argument and
                // two true flags.
                var form = new CarSelectionWinForm(_viewModel.GetPerson, null, _viewModel.GetSelectedCar, true, true);
                return form.Execute();
            }
        }

        /// <summary>
        /// Hands tcMain to the base class as this form's tab control.
        /// </summary>
        protected override DevExpress.XtraTab.XtraTabControl TabControl
        {
            get { return tcMain; }
        }

        /// <summary>
        /// Colours car grid rows by their state.
        /// </summary>
        private void gvData_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles belong to rows that are not data rows, such as group rows, which
            // have no CarView behind them.
            if (e.RowHandle > -1)
            {
                var item = (CarView)gvData.GetRow(e.RowHandle);
                if (item != null)
                {
                    // Only an explicit false paints the row violet.
                    if (item.IsActiveCarOperation == false)
                        e.Appearance.BackColor = System.Drawing.Color.Violet;

                    // Checked after the violet rule, so a removal date wins: an inactive car with
                    // a removal date shows light gray.
                    if (item.MortgageCarRemovalDate != null)
                        e.Appearance.BackColor = System.Drawing.Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Both print items are enabled from AllowPrint in CreateEditViewModel and again whenever
        /// that property changes.
        /// </summary>
        private void biPrintCertificate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintMortgage();
        }

        private void biPrintDeclaration_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintMorgageDeclaration();
        }

        /// <summary>
        /// Reads the mortgagee document type from the model, not from the editor; with a null model
        /// or type the previous mask stays.
        /// </summary>
        private void lookUpEdit2_EditValueChanged(object sender, EventArgs e)
        {
            if (_viewModel.Model != null && _viewModel.Model.MortgageeEmpoweredIdentityDocumentType != null)
                teMortgaggeIdentityDocumentNumber.Properties.Mask.EditMask = _viewModel.Model.MortgageeEmpoweredIdentityDocumentType.Mask;
        }

        /// <summary>
        /// Same rule as the mortgagee side, applied to the depositor's document number editor.
        /// </summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (_viewModel.Model != null && _viewModel.Model.DepositorEmpoweredIdentityDocumentType != null)
                teEmIdentityDocumentNumber.Properties.Mask.EditMask = _viewModel.Model.DepositorEmpoweredIdentityDocumentType.Mask;
        }

        /// <summary>
        /// The button's Visible property is bound to the view model's HasEPGUStatement.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this._viewModel.OpenStatement();
        }

        /// <summary>
        /// One-way only: checking sets IsNullEndDate to true, while unchecking leaves the view
        /// model unchanged.
        /// </summary>
        private void ceIsNullEndDate_EditValueChanged(object sender, EventArgs e)
        {
            if (ceIsNullEndDate.Checked)
            {
                _viewModel.IsNullEndDate = true;
            }
        }

        /// <summary>
        /// Disposes the components container when it is non-null, then lets the base form dispose
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree inside BeginInit/EndInit and SuspendLayout/ResumeLayout pairs,
        /// so settings apply together at the end. It wires the grid RowStyle handler, the two
        /// lookup EditValueChanged handlers, the end-date checkbox, the statement button and both
        /// print items. The print drop-down button opens printPopupMenu, which holds the two print
        /// items managed by printBarManager.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MortgageOperationEditWinForm));
            modelBindingSource = new System.Windows.Forms.BindingSource();
            tcMain = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            viewModelBindingSource = new System.Windows.Forms.BindingSource();
            bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            bar1 = new DevExpress.XtraBars.Bar();
            standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            ceIsNullEndDate = new DevExpress.XtraEditors.CheckEdit();
            edMortgageType = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit8 = new DevExpress.XtraEditors.TextEdit();
            dtOperationDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit();
            memoEdit2 = new DevExpress.XtraEditors.MemoEdit();
            currentDateEdit3 = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            textEdit4 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            textEdit3 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            teMortgaggeIdentityDocumentNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            edMortgageCompany = new IS.DaldeNia.UI.Registration.WinControls.MortgageCompanyControl();
            lookUpEdit2 = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            identityDocumentTypeBindingSource = new System.Windows.Forms.BindingSource();
            issuedSpecialDocumentMortgagee = new IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            textEdit1 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            calcEdit1 = new DevExpress.XtraEditors.CalcEdit();
            currentDateEdit1 = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            edBeginDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            edAgreementNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            issuedSpecialDocumentDepositor = new IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            currentDateEdit9 = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            textEdit6 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            teEmIdentityDocumentNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            lookUpEdit1 = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            pageCar = new DevExpress.XtraTab.XtraTabPage();
            gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            dataBindingSource = new System.Windows.Forms.BindingSource();
            gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            colIssuedGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            colCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            colWorkNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            colEngineNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransmissionNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            colMainAxleNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            colOtherAxleNumbersText = new DevExpress.XtraGrid.Columns.GridColumn();
            colVINText = new DevExpress.XtraGrid.Columns.GridColumn();
            colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            colRegistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            colEngineModel = new DevExpress.XtraGrid.Columns.GridColumn();
            colEnginePowerLS = new DevExpress.XtraGrid.Columns.GridColumn();
            colEnginePowerKW = new DevExpress.XtraGrid.Columns.GridColumn();
            colIssuedSvr = new DevExpress.XtraGrid.Columns.GridColumn();
            colCurrentPsm = new DevExpress.XtraGrid.Columns.GridColumn();
            colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            printPopupMenu = new DevExpress.XtraBars.PopupMenu();
            biPrintCertificate = new DevExpress.XtraBars.BarButtonItem();
            biPrintDeclaration = new DevExpress.XtraBars.BarButtonItem();
            printBarManager = new DevExpress.XtraBars.BarManager();
            barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tcMain)).BeginInit();
            tcMain.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ceIsNullEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edMortgageType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memoEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit3.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teMortgaggeIdentityDocumentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edMortgageCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(identityDocumentTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(calcEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edBeginDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edBeginDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edAgreementNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit9.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teEmIdentityDocumentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem27)).BeginInit();
            pageCar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(printPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(printBarManager)).BeginInit();
            SuspendLayout();
            // 
            // modelBindingSource
            // 
            modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.MortgageOperation);
            // 
            // tcMain
            // 
            tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tcMain.Location = new System.Drawing.Point(0, 0);
            tcMain.Name = "tcMain";
            tcMain.SelectedTabPage = xtraTabPage1;
            tcMain.Size = new System.Drawing.Size(784, 526);
            tcMain.TabIndex = 0;
            tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, pageCar });
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(checkEdit1);
            xtraTabPage1.Controls.Add(layoutControl1);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new System.Drawing.Size(778, 498);
            xtraTabPage1.Text = "Информация";
            // 
            // checkEdit1
            // 
            checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "HasNoGostax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            checkEdit1.Dock = System.Windows.Forms.DockStyle.Bottom;
            checkEdit1.Location = new System.Drawing.Point(0, 479);
            checkEdit1.MenuManager = bmData;
            checkEdit1.Name = "checkEdit1";
            checkEdit1.Properties.Caption = "Не взимать госпошлину";
            checkEdit1.Size = new System.Drawing.Size(778, 19);
            checkEdit1.TabIndex = 1;
            // 
            // viewModelBindingSource
            // 
            viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Forms.MortgageOperationEditViewModel);
            // 
            // bmData
            // 
            bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
            bmData.BarsCollection = null;
            bmData.DockControls.Add(barDockControlTop);
            bmData.DockControls.Add(barDockControlBottom);
            bmData.DockControls.Add(barDockControlLeft);
            bmData.DockControls.Add(barDockControlRight);
            bmData.DockControls.Add(standaloneBarDockControl1);
            bmData.Form = this;
            bmData.MaxItemId = 0;
            // 
            // bar1
            // 
            bar1.BarName = "Tools";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            bar1.StandaloneBarDockControl = standaloneBarDockControl1;
            bar1.Text = "Tools";
            // 
            // standaloneBarDockControl1
            // 
            standaloneBarDockControl1.AutoSize = true;
            standaloneBarDockControl1.CausesValidation = false;
            standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            standaloneBarDockControl1.Location = new System.Drawing.Point(0, 0);
            standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            standaloneBarDockControl1.Size = new System.Drawing.Size(60, 29);
            standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(784, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 562);
            barDockControlBottom.Size = new System.Drawing.Size(784, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 562);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(784, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 562);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(ceIsNullEndDate);
            layoutControl1.Controls.Add(edMortgageType);
            layoutControl1.Controls.Add(textEdit8);
            layoutControl1.Controls.Add(dtOperationDate);
            layoutControl1.Controls.Add(currentDateEdit3);
            layoutControl1.Controls.Add(textEdit4);
            layoutControl1.Controls.Add(textEdit3);
            layoutControl1.Controls.Add(teMortgaggeIdentityDocumentNumber);
            layoutControl1.Controls.Add(edMortgageCompany);
            layoutControl1.Controls.Add(lookUpEdit2);
            layoutControl1.Controls.Add(issuedSpecialDocumentMortgagee);
            layoutControl1.Controls.Add(textEdit1);
            layoutControl1.Controls.Add(calcEdit1);
            layoutControl1.Controls.Add(currentDateEdit1);
            layoutControl1.Controls.Add(edBeginDate);
            layoutControl1.Controls.Add(edAgreementNumber);
            layoutControl1.Controls.Add(issuedSpecialDocumentDepositor);
            layoutControl1.Controls.Add(currentDateEdit9);
            layoutControl1.Controls.Add(textEdit6);
            layoutControl1.Controls.Add(teEmIdentityDocumentNumber);
            layoutControl1.Controls.Add(lookUpEdit1);
            layoutControl1.Controls.Add(memoEdit2);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1112, 180, 250, 350);
            layoutControl1.OptionsFocus.AllowFocusControlOnActivatedTabPage = true;
            layoutControl1.OptionsFocus.AllowFocusControlOnLabelClick = true;
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(778, 498);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // ceIsNullEndDate
            // 
            ceIsNullEndDate.Location = new System.Drawing.Point(359, 36);
            ceIsNullEndDate.MenuManager = bmData;
            ceIsNullEndDate.Name = "ceIsNullEndDate";
            ceIsNullEndDate.Properties.Caption = "до испол. залог. обяз. ";
            ceIsNullEndDate.Size = new System.Drawing.Size(140, 19);
            ceIsNullEndDate.StyleController = layoutControl1;
            ceIsNullEndDate.TabIndex = 40;
            ceIsNullEndDate.EditValueChanged += new System.EventHandler(ceIsNullEndDate_EditValueChanged);
            // 
            // edMortgageType
            // 
            edMortgageType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", modelBindingSource, "CarIsTransmitted", true));
            edMortgageType.Location = new System.Drawing.Point(686, 36);
            edMortgageType.MenuManager = bmData;
            edMortgageType.Name = "edMortgageType";
            edMortgageType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            edMortgageType.Properties.Items.AddRange(new object[] { "Машина остается", "Машина передается" });
            edMortgageType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            edMortgageType.Size = new System.Drawing.Size(80, 20);
            edMortgageType.StyleController = layoutControl1;
            edMortgageType.TabIndex = 39;
            // 
            // textEdit8
            // 
            textEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "MortgageReasonIssue", true));
            textEdit8.Location = new System.Drawing.Point(112, 12);
            textEdit8.MenuManager = bmData;
            textEdit8.Name = "textEdit8";
            textEdit8.Size = new System.Drawing.Size(300, 20);
            textEdit8.StyleController = layoutControl1;
            textEdit8.TabIndex = 38;
            // 
            // dtOperationDate
            // 
            dtOperationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValueWithTime", modelBindingSource, "OperationDate", true));
            dtOperationDate.EditValueWithTime = new System.DateTime(2012, 12, 14, 9, 8, 0, 0);
            dtOperationDate.Location = new System.Drawing.Point(112, 364);
            dtOperationDate.Name = "dtOperationDate";
            dtOperationDate.Size = new System.Drawing.Size(170, 22);
            dtOperationDate.TabIndex = 37;
            dtOperationDate.MaximumSize = new System.Drawing.Size(200, 21);
            // 
            // memoEdit2
            // 
            memoEdit2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "Note", true));
            memoEdit2.Location = new System.Drawing.Point(112, 390);
            memoEdit2.Name = "memoEdit2";
            memoEdit2.Size = new System.Drawing.Size(654, 84);
            memoEdit2.StyleController = layoutControl1;
            memoEdit2.TabIndex = 28;
            // 
            // currentDateEdit3
            // 
            currentDateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "MortgageeEmpoweredIdentityDocumentIssueDate", true));
            currentDateEdit3.EditValue = null;
            currentDateEdit3.Location = new System.Drawing.Point(650, 262);
            currentDateEdit3.Name = "currentDateEdit3";
            currentDateEdit3.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            currentDateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            currentDateEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            currentDateEdit3.Properties.Mask.UseMaskAsDisplayFormat = true;
            currentDateEdit3.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            currentDateEdit3.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            currentDateEdit3.Size = new System.Drawing.Size(104, 20);
            currentDateEdit3.StyleController = layoutControl1;
            currentDateEdit3.TabIndex = 30;
            // 
            // textEdit4
            // 
            textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "MortgageeEmpoweredIdentityDocumentIssued", true));
            textEdit4.Location = new System.Drawing.Point(306, 262);
            textEdit4.Name = "textEdit4";
            textEdit4.Size = new System.Drawing.Size(340, 20);
            textEdit4.StyleController = layoutControl1;
            textEdit4.TabIndex = 27;
            // 
            // textEdit3
            // 
            textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "MortgageeEmpoweredName", true));
            textEdit3.Location = new System.Drawing.Point(124, 222);
            textEdit3.Name = "textEdit3";
            textEdit3.Size = new System.Drawing.Size(630, 20);
            textEdit3.StyleController = layoutControl1;
            textEdit3.TabIndex = 10;
            // 
            // teMortgaggeIdentityDocumentNumber
            // 
            teMortgaggeIdentityDocumentNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "MortgageeEmpoweredIdentityDocumentNumber", true));
            teMortgaggeIdentityDocumentNumber.Location = new System.Drawing.Point(194, 262);
            teMortgaggeIdentityDocumentNumber.Name = "teMortgaggeIdentityDocumentNumber";
            teMortgaggeIdentityDocumentNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            teMortgaggeIdentityDocumentNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            teMortgaggeIdentityDocumentNumber.Size = new System.Drawing.Size(108, 20);
            teMortgaggeIdentityDocumentNumber.StyleController = layoutControl1;
            teMortgaggeIdentityDocumentNumber.TabIndex = 28;
            // 
            // edMortgageCompany
            // 
            edMortgageCompany.DataBindings.Add(new System.Windows.Forms.Binding("Value", modelBindingSource, "Mortgagee_Id", true));
            edMortgageCompany.Location = new System.Drawing.Point(112, 167);
            edMortgageCompany.Name = "edMortgageCompany";
            edMortgageCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            edMortgageCompany.Size = new System.Drawing.Size(654, 20);
            edMortgageCompany.StyleController = layoutControl1;
            edMortgageCompany.TabIndex = 36;
            edMortgageCompany.Value = null;
            // 
            // lookUpEdit2
            // 
            lookUpEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "MortgageeEmpoweredIdentityDocumentType", true));
            lookUpEdit2.Location = new System.Drawing.Point(24, 262);
            lookUpEdit2.Name = "lookUpEdit2";
            lookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lookUpEdit2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            lookUpEdit2.Properties.DataSource = identityDocumentTypeBindingSource;
            lookUpEdit2.Properties.DisplayMember = "Name";
            lookUpEdit2.Size = new System.Drawing.Size(166, 20);
            lookUpEdit2.StyleController = layoutControl1;
            lookUpEdit2.TabIndex = 29;
            lookUpEdit2.EditValueChanged += new System.EventHandler(lookUpEdit2_EditValueChanged);
            // 
            // identityDocumentTypeBindingSource
            // 
            identityDocumentTypeBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.IdentityDocumentType);
            // 
            // issuedSpecialDocumentMortgagee
            // 
            issuedSpecialDocumentMortgagee.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            issuedSpecialDocumentMortgagee.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", viewModelBindingSource, "MortgageeSpecialDocument", true));
            issuedSpecialDocumentMortgagee.HideDeleteButton = false;
            issuedSpecialDocumentMortgagee.HidePrintButton = true;
            issuedSpecialDocumentMortgagee.HideRefreshButton = true;
            issuedSpecialDocumentMortgagee.HideSerieAndNumberSpecialDocument = false;
            issuedSpecialDocumentMortgagee.HideSubtype = false;
            issuedSpecialDocumentMortgagee.Label = " Для залогодержателя";
            issuedSpecialDocumentMortgagee.LabelWidth = 120;
            issuedSpecialDocumentMortgagee.Location = new System.Drawing.Point(12, 331);
            issuedSpecialDocumentMortgagee.MinimumSize = new System.Drawing.Size(0, 29);
            issuedSpecialDocumentMortgagee.Name = "issuedSpecialDocumentMortgagee";
            issuedSpecialDocumentMortgagee.ShowSmallDeleteButton = true;
            issuedSpecialDocumentMortgagee.ShowSmallPrintButton = true;
            issuedSpecialDocumentMortgagee.Size = new System.Drawing.Size(754, 29);
            issuedSpecialDocumentMortgagee.TabIndex = 33;
            issuedSpecialDocumentMortgagee.ViewModel = null;
            // 
            // textEdit1
            // 
            textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "DepositorEmpoweredName", true));
            textEdit1.Location = new System.Drawing.Point(124, 91);
            textEdit1.Name = "textEdit1";
            textEdit1.Size = new System.Drawing.Size(630, 20);
            textEdit1.StyleController = layoutControl1;
            textEdit1.TabIndex = 9;
            // 
            // calcEdit1
            // 
            calcEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "AgreementPrice", true));
            calcEdit1.Location = new System.Drawing.Point(539, 36);
            calcEdit1.Name = "calcEdit1";
            calcEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            calcEdit1.Properties.EditFormat.FormatString = "#,#0.00";
            calcEdit1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            calcEdit1.Size = new System.Drawing.Size(83, 20);
            calcEdit1.StyleController = layoutControl1;
            calcEdit1.TabIndex = 35;
            // 
            // currentDateEdit1
            // 
            currentDateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "AgreementEndDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            currentDateEdit1.EditValue = null;
            currentDateEdit1.Location = new System.Drawing.Point(267, 36);
            currentDateEdit1.Name = "currentDateEdit1";
            currentDateEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            currentDateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            currentDateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            currentDateEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            currentDateEdit1.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            currentDateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            currentDateEdit1.Size = new System.Drawing.Size(88, 20);
            currentDateEdit1.StyleController = layoutControl1;
            currentDateEdit1.TabIndex = 26;
            // 
            // edBeginDate
            // 
            edBeginDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "AgreementDate", true));
            edBeginDate.EditValue = null;
            edBeginDate.Location = new System.Drawing.Point(82, 36);
            edBeginDate.Name = "edBeginDate";
            edBeginDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            edBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            edBeginDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            edBeginDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            edBeginDate.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            edBeginDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            edBeginDate.Size = new System.Drawing.Size(93, 20);
            edBeginDate.StyleController = layoutControl1;
            edBeginDate.TabIndex = 27;
            // 
            // edAgreementNumber
            // 
            edAgreementNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "MortgageContractNumber", true));
            edAgreementNumber.Location = new System.Drawing.Point(486, 12);
            edAgreementNumber.Name = "edAgreementNumber";
            edAgreementNumber.Size = new System.Drawing.Size(280, 20);
            edAgreementNumber.StyleController = layoutControl1;
            edAgreementNumber.TabIndex = 8;
            // 
            // issuedSpecialDocumentDepositor
            // 
            issuedSpecialDocumentDepositor.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            issuedSpecialDocumentDepositor.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", viewModelBindingSource, "DepositorSpecialDocument", true));
            issuedSpecialDocumentDepositor.HideDeleteButton = false;
            issuedSpecialDocumentDepositor.HidePrintButton = true;
            issuedSpecialDocumentDepositor.HideRefreshButton = true;
            issuedSpecialDocumentDepositor.HideSerieAndNumberSpecialDocument = false;
            issuedSpecialDocumentDepositor.HideSubtype = false;
            issuedSpecialDocumentDepositor.Label = " Для залогодателя";
            issuedSpecialDocumentDepositor.LabelWidth = 120;
            issuedSpecialDocumentDepositor.Location = new System.Drawing.Point(12, 298);
            issuedSpecialDocumentDepositor.MinimumSize = new System.Drawing.Size(0, 29);
            issuedSpecialDocumentDepositor.Name = "issuedSpecialDocumentDepositor";
            issuedSpecialDocumentDepositor.ShowSmallDeleteButton = true;
            issuedSpecialDocumentDepositor.ShowSmallPrintButton = true;
            issuedSpecialDocumentDepositor.Size = new System.Drawing.Size(754, 29);
            issuedSpecialDocumentDepositor.TabIndex = 32;
            issuedSpecialDocumentDepositor.ViewModel = null;
            // 
            // currentDateEdit9
            // 
            currentDateEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "DepositorEmpoweredIdentityDocumentIssueDate", true));
            currentDateEdit9.EditValue = null;
            currentDateEdit9.Location = new System.Drawing.Point(650, 131);
            currentDateEdit9.Name = "currentDateEdit9";
            currentDateEdit9.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            currentDateEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            currentDateEdit9.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            currentDateEdit9.Properties.Mask.UseMaskAsDisplayFormat = true;
            currentDateEdit9.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            currentDateEdit9.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            currentDateEdit9.Size = new System.Drawing.Size(104, 20);
            currentDateEdit9.StyleController = layoutControl1;
            currentDateEdit9.TabIndex = 26;
            // 
            // textEdit6
            // 
            textEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "DepositorEmpoweredIdentityDocumentIssued", true));
            textEdit6.Location = new System.Drawing.Point(306, 131);
            textEdit6.Name = "textEdit6";
            textEdit6.Size = new System.Drawing.Size(340, 20);
            textEdit6.StyleController = layoutControl1;
            textEdit6.TabIndex = 7;
            // 
            // teEmIdentityDocumentNumber
            // 
            teEmIdentityDocumentNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "DepositorEmpoweredIdentityDocumentNumber", true));
            teEmIdentityDocumentNumber.Location = new System.Drawing.Point(194, 131);
            teEmIdentityDocumentNumber.Name = "teEmIdentityDocumentNumber";
            teEmIdentityDocumentNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            teEmIdentityDocumentNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            teEmIdentityDocumentNumber.Size = new System.Drawing.Size(108, 20);
            teEmIdentityDocumentNumber.StyleController = layoutControl1;
            teEmIdentityDocumentNumber.TabIndex = 8;
            // 
            // lookUpEdit1
            // 
            lookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "DepositorEmpoweredIdentityDocumentType", true));
            lookUpEdit1.Location = new System.Drawing.Point(24, 131);
            lookUpEdit1.Name = "lookUpEdit1";
            lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            lookUpEdit1.Properties.DataSource = identityDocumentTypeBindingSource;
            lookUpEdit1.Properties.DisplayMember = "Name";
            lookUpEdit1.Size = new System.Drawing.Size(166, 20);
            lookUpEdit1.StyleController = layoutControl1;
            lookUpEdit1.TabIndex = 13;
            lookUpEdit1.EditValueChanged += new System.EventHandler(lookUpEdit1_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlGroup3,
                emptySpaceItem1,
                layoutControlGroup2,
                layoutControlItem3,
                layoutControlItem21,
                layoutControlItem2,
                layoutControlItem4,
                layoutControlItem24,
                layoutControlItem25,
                layoutControlItem16,
                layoutControlItem5,
                layoutControlItem8,
                layoutControlItem18,
                layoutControlItem26,
                layoutControlItem27});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(778, 498);
            layoutControlGroup1.Text = "Root";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem12,
                layoutControlItem13,
                layoutControlItem15,
                layoutControlItem10,
                layoutControlItem1});
            layoutControlGroup3.Location = new System.Drawing.Point(0, 48);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Size = new System.Drawing.Size(758, 107);
            layoutControlGroup3.Text = "Доверенное лицо залогодателя";
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = teEmIdentityDocumentNumber;
            layoutControlItem12.CustomizationFormText = "Номер";
            layoutControlItem12.Location = new System.Drawing.Point(170, 24);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(112, 40);
            layoutControlItem12.Text = "Номер";
            layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem12.TextSize = new System.Drawing.Size(31, 13);
            layoutControlItem12.TextToControlDistance = 3;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = textEdit6;
            layoutControlItem13.CustomizationFormText = "Кем выдан";
            layoutControlItem13.Location = new System.Drawing.Point(282, 24);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(344, 40);
            layoutControlItem13.Text = "Кем выдан";
            layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem13.TextSize = new System.Drawing.Size(55, 13);
            layoutControlItem13.TextToControlDistance = 3;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = currentDateEdit9;
            layoutControlItem15.CustomizationFormText = "Дата выдачи";
            layoutControlItem15.Location = new System.Drawing.Point(626, 24);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(108, 40);
            layoutControlItem15.Text = "Дата выдачи";
            layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem15.TextSize = new System.Drawing.Size(68, 13);
            layoutControlItem15.TextToControlDistance = 3;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = lookUpEdit1;
            layoutControlItem10.CustomizationFormText = "Документ";
            layoutControlItem10.Location = new System.Drawing.Point(0, 24);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(170, 40);
            layoutControlItem10.Text = "Вид документа";
            layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem10.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit1;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(734, 24);
            layoutControlItem1.Text = "Доверенное лицо";
            layoutControlItem1.TextSize = new System.Drawing.Size(97, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(274, 352);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(484, 26);
            emptySpaceItem1.Text = "emptySpaceItem1";
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = "Доверенное лицо залогодержателя";
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem6,
                layoutControlItem19,
                layoutControlItem20,
                layoutControlItem22,
                layoutControlItem23});
            layoutControlGroup2.Location = new System.Drawing.Point(0, 179);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(758, 107);
            layoutControlGroup2.Text = "Доверенное лицо залогодержателя";
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit3;
            layoutControlItem6.CustomizationFormText = "Доверенное лицо";
            layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(734, 24);
            layoutControlItem6.Text = "Доверенное лицо";
            layoutControlItem6.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = lookUpEdit2;
            layoutControlItem19.CustomizationFormText = "Вид документа";
            layoutControlItem19.Location = new System.Drawing.Point(0, 24);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(170, 40);
            layoutControlItem19.Text = "Вид документа";
            layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem19.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = teMortgaggeIdentityDocumentNumber;
            layoutControlItem20.CustomizationFormText = "Номер";
            layoutControlItem20.Location = new System.Drawing.Point(170, 24);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(112, 40);
            layoutControlItem20.Text = "Номер";
            layoutControlItem20.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem20.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem22
            // 
            layoutControlItem22.Control = textEdit4;
            layoutControlItem22.CustomizationFormText = "Кем выдан";
            layoutControlItem22.Location = new System.Drawing.Point(282, 24);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.Size = new System.Drawing.Size(344, 40);
            layoutControlItem22.Text = "Кем выдан";
            layoutControlItem22.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem22.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = currentDateEdit3;
            layoutControlItem23.CustomizationFormText = "Дата выдачи";
            layoutControlItem23.Location = new System.Drawing.Point(626, 24);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(108, 40);
            layoutControlItem23.Text = "Дата выдачи";
            layoutControlItem23.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem23.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = edMortgageCompany;
            layoutControlItem3.CustomizationFormText = "Залогодержатель";
            layoutControlItem3.Location = new System.Drawing.Point(0, 155);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(758, 24);
            layoutControlItem3.Text = "Залогодержатель";
            layoutControlItem3.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = issuedSpecialDocumentDepositor;
            layoutControlItem21.CustomizationFormText = "layoutControlItem21";
            layoutControlItem21.Location = new System.Drawing.Point(0, 286);
            layoutControlItem21.MaxSize = new System.Drawing.Size(0, 33);
            layoutControlItem21.MinSize = new System.Drawing.Size(24, 33);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(758, 33);
            layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem21.Text = "layoutControlItem21";
            layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem21.TextToControlDistance = 0;
            layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = issuedSpecialDocumentMortgagee;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(0, 319);
            layoutControlItem2.MaxSize = new System.Drawing.Size(0, 33);
            layoutControlItem2.MinSize = new System.Drawing.Size(24, 33);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(758, 33);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = edAgreementNumber;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new System.Drawing.Point(404, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(354, 24);
            layoutControlItem4.Text = "№ договора";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem4.TextSize = new System.Drawing.Size(65, 13);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem24
            // 
            layoutControlItem24.Control = memoEdit2;
            layoutControlItem24.CustomizationFormText = "Примечание";
            layoutControlItem24.Location = new System.Drawing.Point(0, 378);
            layoutControlItem24.Name = "layoutControlItem24";
            layoutControlItem24.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 15);
            layoutControlItem24.Size = new System.Drawing.Size(758, 101);
            layoutControlItem24.Text = "Примечание";
            layoutControlItem24.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem25
            // 
            layoutControlItem25.Control = dtOperationDate;
            layoutControlItem25.CustomizationFormText = "Дата операции";
            layoutControlItem25.Location = new System.Drawing.Point(0, 352);
            layoutControlItem25.Name = "layoutControlItem25";
            layoutControlItem25.Size = new System.Drawing.Size(274, 26);
            layoutControlItem25.Text = "Дата операции";
            layoutControlItem25.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = textEdit8;
            layoutControlItem16.CustomizationFormText = "Основание выдачи";
            layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(404, 24);
            layoutControlItem16.Text = "Основание выдачи";
            layoutControlItem16.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = edBeginDate;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(167, 24);
            layoutControlItem5.Text = "Дата начала";
            layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem5.TextSize = new System.Drawing.Size(65, 13);
            layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = currentDateEdit1;
            layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            layoutControlItem8.Location = new System.Drawing.Point(167, 24);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(180, 24);
            layoutControlItem8.Text = "Дата окончания";
            layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem8.TextSize = new System.Drawing.Size(83, 13);
            layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = calcEdit1;
            layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            layoutControlItem18.Location = new System.Drawing.Point(491, 24);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(123, 24);
            layoutControlItem18.Text = "Сумма";
            layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem18.TextSize = new System.Drawing.Size(31, 13);
            layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem26
            // 
            layoutControlItem26.Control = edMortgageType;
            layoutControlItem26.CustomizationFormText = "Тип";
            layoutControlItem26.Location = new System.Drawing.Point(614, 24);
            layoutControlItem26.Name = "layoutControlItem26";
            layoutControlItem26.Size = new System.Drawing.Size(144, 24);
            layoutControlItem26.Text = "Тип залога";
            layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem26.TextSize = new System.Drawing.Size(55, 13);
            layoutControlItem26.TextToControlDistance = 5;
            // 
            // layoutControlItem27
            // 
            layoutControlItem27.Control = ceIsNullEndDate;
            layoutControlItem27.CustomizationFormText = "layoutControlItem27";
            layoutControlItem27.Location = new System.Drawing.Point(347, 24);
            layoutControlItem27.Name = "layoutControlItem27";
            layoutControlItem27.Size = new System.Drawing.Size(144, 24);
            layoutControlItem27.Text = "layoutControlItem27";
            layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem27.TextToControlDistance = 0;
            layoutControlItem27.TextVisible = false;
            // 
            // pageCar
            // 
            pageCar.Controls.Add(gcData);
            pageCar.Controls.Add(standaloneBarDockControl1);
            pageCar.Name = "pageCar";
            pageCar.Size = new System.Drawing.Size(778, 498);
            pageCar.Text = "Машины";
            // 
            // gcData
            // 
            gcData.DataCollection = null;
            gcData.DataSource = dataBindingSource;
            gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            gcData.Location = new System.Drawing.Point(0, 29);
            gcData.MainView = gvData;
            gcData.Name = "gcData";
            gcData.Size = new System.Drawing.Size(778, 469);
            gcData.TabIndex = 16;
            gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvData });
            // 
            // dataBindingSource
            // 
            dataBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarView);
            // 
            // gvData
            // 
            gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colIssuedGrz,
                colMark,
                colCarName,
                colWorkNumberText,
                colEngineNumberText,
                colTransmissionNumberText,
                colMainAxleNumberText,
                colOtherAxleNumbersText,
                colVINText,
                colColor,
                colRegistrationDate,
                colCategory,
                colEngineModel,
                colEnginePowerLS,
                colEnginePowerKW,
                colIssuedSvr,
                colCurrentPsm,
                colNote,
                gridColumn1,
                colIsActive});
            gvData.GridControl = gcData;
            gvData.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            gvData.Name = "gvData";
            gvData.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(gvData_RowStyle);
            // 
            // colIssuedGrz
            // 
            colIssuedGrz.Caption = "Гос. рег. знак";
            colIssuedGrz.FieldName = "IssuedGrz";
            colIssuedGrz.Name = "colIssuedGrz";
            colIssuedGrz.OptionsColumn.AllowFocus = false;
            colIssuedGrz.OptionsColumn.ReadOnly = true;
            colIssuedGrz.Visible = true;
            colIssuedGrz.VisibleIndex = 0;
            // 
            // colMark
            // 
            colMark.Caption = "Марка";
            colMark.FieldName = "Mark";
            colMark.Name = "colMark";
            colMark.OptionsColumn.AllowFocus = false;
            colMark.OptionsColumn.ReadOnly = true;
            colMark.Visible = true;
            colMark.VisibleIndex = 1;
            colMark.Width = 150;
            // 
            // colCarName
            // 
            colCarName.Caption = "Наименование";
            colCarName.FieldName = "CarName";
            colCarName.Name = "colCarName";
            colCarName.OptionsColumn.AllowFocus = false;
            colCarName.OptionsColumn.ReadOnly = true;
            colCarName.Visible = true;
            colCarName.VisibleIndex = 2;
            colCarName.Width = 150;
            // 
            // colWorkNumberText
            // 
            colWorkNumberText.Caption = "Зав. №";
            colWorkNumberText.FieldName = "WorkNumberText";
            colWorkNumberText.Name = "colWorkNumberText";
            colWorkNumberText.OptionsColumn.AllowFocus = false;
            colWorkNumberText.OptionsColumn.ReadOnly = true;
            colWorkNumberText.Visible = true;
            colWorkNumberText.VisibleIndex = 3;
            // 
            // colEngineNumberText
            // 
            colEngineNumberText.Caption = "№ двиг.";
            colEngineNumberText.FieldName = "EngineNumberText";
            colEngineNumberText.Name = "colEngineNumberText";
            colEngineNumberText.OptionsColumn.AllowFocus = false;
            colEngineNumberText.OptionsColumn.ReadOnly = true;
            colEngineNumberText.Visible = true;
            colEngineNumberText.VisibleIndex = 4;
            // 
            // colTransmissionNumberText
            // 
            colTransmissionNumberText.Caption = "№ КПП";
            colTransmissionNumberText.FieldName = "TransmissionNumberText";
            colTransmissionNumberText.Name = "colTransmissionNumberText";
            colTransmissionNumberText.OptionsColumn.AllowFocus = false;
            colTransmissionNumberText.OptionsColumn.ReadOnly = true;
            colTransmissionNumberText.Visible = true;
            colTransmissionNumberText.VisibleIndex = 5;
            // 
            // colMainAxleNumberText
            // 
            colMainAxleNumberText.Caption = "№ моста";
            colMainAxleNumberText.FieldName = "MainAxleNumberText";
            colMainAxleNumberText.Name = "colMainAxleNumberText";
            colMainAxleNumberText.OptionsColumn.AllowFocus = false;
            colMainAxleNumberText.OptionsColumn.ReadOnly = true;
            colMainAxleNumberText.Visible = true;
            colMainAxleNumberText.VisibleIndex = 6;
            // 
            // colOtherAxleNumbersText
            // 
            colOtherAxleNumbersText.Caption = "№ доп. мостов";
            colOtherAxleNumbersText.FieldName = "OtherAxleNumbersText";
            colOtherAxleNumbersText.Name = "colOtherAxleNumbersText";
            colOtherAxleNumbersText.OptionsColumn.AllowFocus = false;
            colOtherAxleNumbersText.OptionsColumn.ReadOnly = true;
            colOtherAxleNumbersText.Visible = true;
            colOtherAxleNumbersText.VisibleIndex = 7;
            // 
            // colVINText
            // 
            colVINText.Caption = "VIN";
            colVINText.FieldName = "VINText";
            colVINText.Name = "colVINText";
            colVINText.OptionsColumn.AllowFocus = false;
            colVINText.OptionsColumn.ReadOnly = true;
            colVINText.Visible = true;
            colVINText.VisibleIndex = 8;
            // 
            // colColor
            // 
            colColor.Caption = "Цвет";
            colColor.FieldName = "Color";
            colColor.Name = "colColor";
            colColor.OptionsColumn.AllowFocus = false;
            colColor.OptionsColumn.ReadOnly = true;
            colColor.Visible = true;
            colColor.VisibleIndex = 9;
            // 
            // colRegistrationDate
            // 
            colRegistrationDate.Caption = "Дата рег.";
            colRegistrationDate.FieldName = "RegistrationDate";
            colRegistrationDate.Name = "colRegistrationDate";
            colRegistrationDate.OptionsColumn.AllowFocus = false;
            colRegistrationDate.OptionsColumn.ReadOnly = true;
            colRegistrationDate.Visible = true;
            colRegistrationDate.VisibleIndex = 10;
            // 
            // colCategory
            // 
            colCategory.Caption = "Категория";
            colCategory.FieldName = "Category";
            colCategory.Name = "colCategory";
            colCategory.OptionsColumn.AllowFocus = false;
            colCategory.OptionsColumn.ReadOnly = true;
            colCategory.Visible = true;
            colCategory.VisibleIndex = 11;
            // 
            // colEngineModel
            // 
            colEngineModel.Caption = "Двигатель";
            colEngineModel.FieldName = "EngineModel";
            colEngineModel.Name = "colEngineModel";
            colEngineModel.OptionsColumn.AllowFocus = false;
            colEngineModel.OptionsColumn.ReadOnly = true;
            colEngineModel.Visible = true;
            colEngineModel.VisibleIndex = 12;
            // 
            // colEnginePowerLS
            // 
            colEnginePowerLS.Caption = "Мощн., л.с.";
            colEnginePowerLS.FieldName = "EnginePowerLS";
            colEnginePowerLS.Name = "colEnginePowerLS";
            colEnginePowerLS.OptionsColumn.AllowFocus = false;
            colEnginePowerLS.OptionsColumn.ReadOnly = true;
            colEnginePowerLS.Visible = true;
            colEnginePowerLS.VisibleIndex = 13;
            // 
            // colEnginePowerKW
            // 
            colEnginePowerKW.Caption = "Мощн., кВт";
            colEnginePowerKW.FieldName = "EnginePowerKW";
            colEnginePowerKW.Name = "colEnginePowerKW";
            colEnginePowerKW.OptionsColumn.AllowFocus = false;
            colEnginePowerKW.OptionsColumn.ReadOnly = true;
            colEnginePowerKW.Visible = true;
            colEnginePowerKW.VisibleIndex = 14;
            // 
            // colIssuedSvr
            // 
            colIssuedSvr.Caption = "СВР";
            colIssuedSvr.FieldName = "IssuedSvr";
            colIssuedSvr.Name = "colIssuedSvr";
            colIssuedSvr.OptionsColumn.AllowFocus = false;
            colIssuedSvr.OptionsColumn.ReadOnly = true;
            colIssuedSvr.Visible = true;
            colIssuedSvr.VisibleIndex = 15;
            // 
            // colCurrentPsm
            // 
            colCurrentPsm.Caption = "ПСМ";
            colCurrentPsm.FieldName = "CurrentPsm";
            colCurrentPsm.Name = "colCurrentPsm";
            colCurrentPsm.OptionsColumn.AllowFocus = false;
            colCurrentPsm.OptionsColumn.ReadOnly = true;
            colCurrentPsm.Visible = true;
            colCurrentPsm.VisibleIndex = 16;
            // 
            // colNote
            // 
            colNote.Caption = "Примечание";
            colNote.FieldName = "Note";
            colNote.Name = "colNote";
            colNote.OptionsColumn.AllowFocus = false;
            colNote.OptionsColumn.ReadOnly = true;
            colNote.Visible = true;
            colNote.VisibleIndex = 17;
            colNote.Width = 200;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Дата снятия";
            gridColumn1.FieldName = "MortgageCarRemovalDate";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 18;
            // 
            // colIsActive
            // 
            colIsActive.Caption = "Активна";
            colIsActive.FieldName = "IsActive";
            colIsActive.Name = "colIsActive";
            colIsActive.OptionsColumn.AllowFocus = false;
            colIsActive.OptionsColumn.ReadOnly = true;
            colIsActive.Visible = true;
            colIsActive.VisibleIndex = 19;
            colIsActive.Width = 200;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = lookUpEdit1;
            layoutControlItem7.CustomizationFormText = "Документ";
            layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            layoutControlItem7.Name = "layoutControlItem10";
            layoutControlItem7.Size = new System.Drawing.Size(194, 42);
            layoutControlItem7.Text = "Вид документа";
            layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem7.TextSize = new System.Drawing.Size(99, 13);
            layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = teEmIdentityDocumentNumber;
            layoutControlItem9.CustomizationFormText = "Номер";
            layoutControlItem9.Location = new System.Drawing.Point(194, 24);
            layoutControlItem9.Name = "layoutControlItem12";
            layoutControlItem9.Size = new System.Drawing.Size(130, 42);
            layoutControlItem9.Text = "Номер";
            layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem9.TextSize = new System.Drawing.Size(31, 13);
            layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = textEdit6;
            layoutControlItem11.CustomizationFormText = "Кем выдан";
            layoutControlItem11.Location = new System.Drawing.Point(324, 24);
            layoutControlItem11.Name = "layoutControlItem13";
            layoutControlItem11.Size = new System.Drawing.Size(280, 42);
            layoutControlItem11.Text = "Кем выдан";
            layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem11.TextSize = new System.Drawing.Size(55, 13);
            layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = currentDateEdit9;
            layoutControlItem14.CustomizationFormText = "Дата выдачи";
            layoutControlItem14.Location = new System.Drawing.Point(604, 24);
            layoutControlItem14.Name = "layoutControlItem15";
            layoutControlItem14.Size = new System.Drawing.Size(113, 42);
            layoutControlItem14.Text = "Дата выдачи";
            layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem14.TextSize = new System.Drawing.Size(68, 13);
            layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = lookUpEdit1;
            layoutControlItem17.CustomizationFormText = "Документ";
            layoutControlItem17.Location = new System.Drawing.Point(0, 24);
            layoutControlItem17.Name = "layoutControlItem10";
            layoutControlItem17.Size = new System.Drawing.Size(194, 42);
            layoutControlItem17.Text = "Вид документа";
            layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem17.TextSize = new System.Drawing.Size(99, 13);
            layoutControlItem17.TextToControlDistance = 5;
            // 
            // editFormButtonsControl1
            // 
            editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            editFormButtonsControl1.Location = new System.Drawing.Point(0, 526);
            editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            editFormButtonsControl1.Name = "editFormButtonsControl1";
            editFormButtonsControl1.Size = new System.Drawing.Size(784, 36);
            editFormButtonsControl1.TabIndex = 1;
            // 
            // dropDownButton1
            // 
            dropDownButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            dropDownButton1.DropDownControl = printPopupMenu;
            dropDownButton1.Location = new System.Drawing.Point(531, 532);
            dropDownButton1.MenuManager = bmData;
            dropDownButton1.Name = "dropDownButton1";
            dropDownButton1.ShowArrowButton = false;
            dropDownButton1.Size = new System.Drawing.Size(83, 23);
            dropDownButton1.TabIndex = 11;
            dropDownButton1.Text = "Печать";
            // 
            // printPopupMenu
            // 
            printPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(biPrintCertificate),
                new DevExpress.XtraBars.LinkPersistInfo(biPrintDeclaration)});
            printPopupMenu.Manager = printBarManager;
            printPopupMenu.Name = "printPopupMenu";
            // 
            // biPrintCertificate
            // 
            biPrintCertificate.Caption = "Свидетельство о залоге";
            biPrintCertificate.Id = 0;
            biPrintCertificate.Name = "biPrintCertificate";
            biPrintCertificate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(biPrintCertificate_ItemClick);
            // 
            // biPrintDeclaration
            // 
            biPrintDeclaration.Caption = "Заявление";
            biPrintDeclaration.Id = 1;
            biPrintDeclaration.Name = "biPrintDeclaration";
            biPrintDeclaration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(biPrintDeclaration_ItemClick);
            // 
            // printBarManager
            // 
            printBarManager.DockControls.Add(barDockControl1);
            printBarManager.DockControls.Add(barDockControl2);
            printBarManager.DockControls.Add(barDockControl3);
            printBarManager.DockControls.Add(barDockControl4);
            printBarManager.Form = this;
            printBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { biPrintCertificate, biPrintDeclaration });
            printBarManager.MaxItemId = 2;
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControl1.Location = new System.Drawing.Point(0, 0);
            barDockControl1.Size = new System.Drawing.Size(784, 0);
            // 
            // barDockControl2
            // 
            barDockControl2.CausesValidation = false;
            barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControl2.Location = new System.Drawing.Point(0, 562);
            barDockControl2.Size = new System.Drawing.Size(784, 0);
            // 
            // barDockControl3
            // 
            barDockControl3.CausesValidation = false;
            barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControl3.Location = new System.Drawing.Point(0, 0);
            barDockControl3.Size = new System.Drawing.Size(0, 562);
            // 
            // barDockControl4
            // 
            barDockControl4.CausesValidation = false;
            barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControl4.Location = new System.Drawing.Point(784, 0);
            barDockControl4.Size = new System.Drawing.Size(0, 562);
            // 
            // simpleButton1
            // 
            simpleButton1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", viewModelBindingSource, "HasEPGUStatement", true));
            simpleButton1.Image = (System.Drawing.Image)resources.GetObject("simpleButton1.Image");
            simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButton1.Location = new System.Drawing.Point(506, 532);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(23, 23);
            simpleButton1.TabIndex = 20;
            simpleButton1.Click += new System.EventHandler(simpleButton1_Click);
            // 
            // MortgageOperationEditWinForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 562);
            Controls.Add(simpleButton1);
            Controls.Add(dropDownButton1);
            Controls.Add(tcMain);
            Controls.Add(editFormButtonsControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Controls.Add(barDockControl3);
            Controls.Add(barDockControl4);
            Controls.Add(barDockControl2);
            Controls.Add(barDockControl1);
            Name = "MortgageOperationEditWinForm";
            Text = "Регистрация залога";
            ((System.ComponentModel.ISupportInitialize)(modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tcMain)).EndInit();
            tcMain.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ceIsNullEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edMortgageType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit3.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teMortgaggeIdentityDocumentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edMortgageCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(identityDocumentTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(calcEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edBeginDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edBeginDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edAgreementNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit9.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teEmIdentityDocumentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem27)).EndInit();
            pageCar.ResumeLayout(false);
            pageCar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(printPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(printBarManager)).EndInit();
            ResumeLayout(false);
        }
    }
}
