namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarChangeOperationEditWinForm : FakeCarChangeOperationEditWinForm, global::IS.DaldeNia.UI.Registration.Views.ICarRegistrationOperationEditView, global::IS.DaldeNia.UI.Common.ViewModels.IEditView, global::IS.DaldeNia.UI.Common.ViewModels.IView, global::IS.DaldeNia.UI.Common.Views.IEditOperationView, global::IS.DaldeNia.UI.SpecialDocument.ViewModels.ISpecialProductionWriteOffable
    {
        private global::System.ComponentModel.IContainer components;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tcMain = new global::DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new global::DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new global::DevExpress.XtraLayout.LayoutControl();
            this.sbAddNotes = new global::DevExpress.XtraEditors.SimpleButton();
            this.teRemovalReason = new global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.leasingRemovalBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barManager1 = new global::DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
            this.btnPrintStatement2 = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPsm = new global::DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new global::DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnPrintStatement = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPsm = new global::DevExpress.XtraBars.BarSubItem();
            this.biPrintPsm = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new global::DevExpress.XtraBars.BarSubItem();
            this.barButtonItem13 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintAggregate = new global::DevExpress.XtraBars.BarSubItem();
            this.biPrintAggregateWork = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintAggregateEngine = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintAggregateTransmission = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintAggregateMainAxle = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintAggregateOtherAxle = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintSvr = new global::DevExpress.XtraBars.BarButtonItem();
            this.biSubPrintSvr = new global::DevExpress.XtraBars.BarSubItem();
            this.biPrintSvrNew = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnSt = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnSt2 = new global::DevExpress.XtraBars.BarButtonItem();
            this.barListItem1 = new global::DevExpress.XtraBars.BarListItem();
            this.biPsm_Aug2015 = new global::DevExpress.XtraBars.BarSubItem();
            this.biSubPrintSvr = new global::DevExpress.XtraBars.BarSubItem();
            this.biPrintPsm_Aug2015 = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintPsm1_Aug2015 = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintPsm2_Aug2015 = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintPsm3_Aug2015 = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintPsm4_Aug2015 = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintFinal = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnSt4 = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnStBelgorod = new global::DevExpress.XtraBars.BarButtonItem();
            this.biPrintStatementNewReglament = new global::DevExpress.XtraBars.BarButtonItem();
            this.dtRegistrationEndDate = new global::IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.deLeasingRemovalDate = new global::IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.teInspectorateCode = new global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.memoEdit3 = new global::DevExpress.XtraEditors.MemoEdit();
            this.dleChangeReasonCollection = new global::IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.carChangeReasonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ceIssueGRZWithMembrane = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbCategory = new global::IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.ceCheckupTax = new global::DevExpress.XtraEditors.CheckEdit();
            this.cbMarkEngineModel = new global::IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.ceIsGetGostaxByPSM = new global::DevExpress.XtraEditors.CheckEdit();
            this.ceIsGetMoneyOnReissueGRZ = new global::DevExpress.XtraEditors.CheckEdit();
            this.issuedSpecialDocumentControl1 = new global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.checkButton1 = new global::DevExpress.XtraEditors.CheckButton();
            this.ceNotStandartGRZ = new global::DevExpress.XtraEditors.CheckEdit();
            this.issuedSpecialDocumentGrz = new global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.grzEdit1 = new global::IS.DaldeNia.UI.Common.WinControls.GrzEdit();
            this.btnReissueGRZ = new global::DevExpress.XtraEditors.SimpleButton();
            this.issuedSpecialDocumentPsm = new global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.issuedSpecialDocumentSvr = new global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.dtOperationDate = new global::IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit();
            this.edOldColor = new global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.parentModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit2 = new global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.calcEdit4 = new global::DevExpress.XtraEditors.CalcEdit();
            this.lookUpEdit1 = new global::IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.categoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.edOldOtherAxleNumbers = new global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.calcEdit5 = new global::DevExpress.XtraEditors.CalcEdit();
            this.calcEdit6 = new global::DevExpress.XtraEditors.CalcEdit();
            this.edOldWorkNumber = new global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.edOldMainAxleNumber = new global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.edOldEngineNumber = new global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.edOldTransmissionNumber = new global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.markControl2 = new global::IS.DaldeNia.UI.NSI.WinControls.MarkControl();
            this.carBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.memoEdit2 = new global::DevExpress.XtraEditors.MemoEdit();
            this.cbCarSpecialNote = new global::IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.carSpecialNoteBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.edSvrNotes = new global::DevExpress.XtraEditors.MemoEdit();
            this.memoEdit1 = new global::DevExpress.XtraEditors.MemoEdit();
            this.calcEdit3 = new global::DevExpress.XtraEditors.CalcEdit();
            this.lookUpEdit5 = new global::IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.edEnginePowerLS = new global::DevExpress.XtraEditors.CalcEdit();
            this.calcEdit1 = new global::DevExpress.XtraEditors.CalcEdit();
            this.edEngineNumber = new global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.edColor = new global::IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.edMainAxleNumber = new global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.edTransmissionNumber = new global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.edWorkNumber = new global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.edOtherAxleNumbers = new global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.textEdit10 = new global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.textEdit1 = new global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.layoutControlGroup1 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem40 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup8 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem24 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem54 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem26 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem56 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem50 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem51 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem53 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liGrzEdit1 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liNotStandartGRZ = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem55 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liIsGetMoneyOnReissueGRZ = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem47 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liIsGetGostaxByPSM = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.liChangeReasonCollection = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liChangeReason = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.lcInspectorateCode = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.lcgLeasing = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.lcLeasingRemovalDate = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.lcRemovalReason = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.lcBtnAddNotes = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.lcRegistrationEndDate = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.xtraTabPage2 = new global::DevExpress.XtraTab.XtraTabPage();
            this.grEmpoweredPerson = new global::DevExpress.XtraEditors.GroupControl();
            this.layoutControl3 = new global::DevExpress.XtraLayout.LayoutControl();
            this.meDocument = new global::DevExpress.XtraEditors.MemoEdit();
            this.deliIssueDate = new global::IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.acEmpowDocIssuedBy = new global::IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.teEmpoweredDocNumber = new global::DevExpress.XtraEditors.TextEdit();
            this.deEmpoweredDocType = new global::IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.identityDocumentTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.acEmpoweredMiddlename = new global::IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.acEmpoweredFirstName = new global::IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.acEmpoweredSurname = new global::IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.lgEmpoweredPerson = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.liEmpoweredSurname = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liEmpoweredFirstName = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liEmpoweredMiddlename = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liEmpoweredDocType = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liEmpoweredDocNumber = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liEmpowDocIssuedBy = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liIssueDate = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.liDocument = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.groupControl3 = new global::DevExpress.XtraEditors.GroupControl();
            this.elementHost3 = new global::System.Windows.Forms.Integration.ElementHost();
            this.submittedDocumentItemsControl1 = new global::IS.DaldeNia.UI.Common.Controls.SubmittedDocumentItemsControl();
            this.groupControl2 = new global::DevExpress.XtraEditors.GroupControl();
            this.elementHost2 = new global::System.Windows.Forms.Integration.ElementHost();
            this.aggregateDocumentItemsControl1 = new global::IS.DaldeNia.UI.Common.Controls.AggregateDocumentItemsControl();
            this.xtraTabPage3 = new global::DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new global::DevExpress.XtraLayout.LayoutControl();
            this.issuedSpecialDocumentAggregateOthers = new global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.issuedSpecialDocumentAggregateOtherAxles = new global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.issuedSpecialDocumentAggregateMainAxle = new global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.issuedSpecialDocumentAggregateEngine = new global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.issuedSpecialDocumentAggregateWork = new global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.issuedSpecialDocumentAggregateTransmission = new global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.layoutControlGroup3 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem32 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem46 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem48 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem57 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.markEngineModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControlItem2 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new global::IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.btnPrint = new global::DevExpress.XtraEditors.DropDownButton();
            this.printPopupMenu = new global::DevExpress.XtraBars.PopupMenu(this.components);
            this.simpleButton1 = new global::DevExpress.XtraEditors.SimpleButton();
            ((global::System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
            this.tcMain.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.teRemovalReason.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.leasingRemovalBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dtRegistrationEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dtRegistrationEndDate.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.deLeasingRemovalDate.Properties.VistaTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.deLeasingRemovalDate.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.teInspectorateCode.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.memoEdit3.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dleChangeReasonCollection.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.carChangeReasonBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ceIssueGRZWithMembrane.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbCategory.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ceCheckupTax.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbMarkEngineModel.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ceIsGetGostaxByPSM.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ceIsGetMoneyOnReissueGRZ.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ceNotStandartGRZ.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.grzEdit1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edOldColor.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.parentModelBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.calcEdit4.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.categoryBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edOldOtherAxleNumbers.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.calcEdit5.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.calcEdit6.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edOldWorkNumber.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edOldMainAxleNumber.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edOldEngineNumber.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edOldTransmissionNumber.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.markControl2.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.carBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbCarSpecialNote.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.carSpecialNoteBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edSvrNotes.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.calcEdit3.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lookUpEdit5.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edEnginePowerLS.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edEngineNumber.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edColor.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edMainAxleNumber.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edTransmissionNumber.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edWorkNumber.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.edOtherAxleNumbers.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liGrzEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liNotStandartGRZ)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liIsGetMoneyOnReissueGRZ)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liIsGetGostaxByPSM)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liChangeReasonCollection)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liChangeReason)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lcInspectorateCode)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lcgLeasing)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lcLeasingRemovalDate)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lcRemovalReason)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lcBtnAddNotes)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lcRegistrationEndDate)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.grEmpoweredPerson)).BeginInit();
            this.grEmpoweredPerson.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.meDocument.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.deliIssueDate.Properties.VistaTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.deliIssueDate.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.acEmpowDocIssuedBy.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.teEmpoweredDocNumber.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.deEmpoweredDocType.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.identityDocumentTypeBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.acEmpoweredMiddlename.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.acEmpoweredFirstName.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.acEmpoweredSurname.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lgEmpoweredPerson)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liEmpoweredSurname)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liEmpoweredFirstName)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liEmpoweredMiddlename)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liEmpoweredDocType)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liEmpoweredDocNumber)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liEmpowDocIssuedBy)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liIssueDate)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.liDocument)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.markEngineModelBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // viewModelBindingSource
            // 
            viewModelBindingSource.DataSource = typeof(global::IS.DaldeNia.UI.Registration.ViewModels.CarChangeOperationEditViewModel);
            // 
            // modelBindingSource
            // 
            modelBindingSource.DataSource = typeof(global::IS.DaldeNia.Core.Data.CarOperation);
            // 
            // tcMain
            // 
            this.tcMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new global::System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedTabPage = this.xtraTabPage1;
            this.tcMain.Size = new global::System.Drawing.Size(837, 645);
            this.tcMain.TabIndex = 0;
            global::DevExpress.XtraTab.XtraTabPageCollection xtraTabPageCollection = this.tcMain.TabPages;
            global::DevExpress.XtraTab.XtraTabPage[] xtraTabPages = new global::DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3};
            xtraTabPageCollection.AddRange(xtraTabPages);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.layoutControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new global::System.Drawing.Size(831, 617);
            this.xtraTabPage1.Text = "Информация о ТС";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Appearance.ControlDisabled.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.layoutControl1.Appearance.ControlDisabled.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.sbAddNotes);
            this.layoutControl1.Controls.Add(this.teRemovalReason);
            this.layoutControl1.Controls.Add(this.dtRegistrationEndDate);
            this.layoutControl1.Controls.Add(this.deLeasingRemovalDate);
            this.layoutControl1.Controls.Add(this.teInspectorateCode);
            this.layoutControl1.Controls.Add(this.memoEdit3);
            this.layoutControl1.Controls.Add(this.dleChangeReasonCollection);
            this.layoutControl1.Controls.Add(this.ceIssueGRZWithMembrane);
            this.layoutControl1.Controls.Add(this.cbCategory);
            this.layoutControl1.Controls.Add(this.ceCheckupTax);
            this.layoutControl1.Controls.Add(this.cbMarkEngineModel);
            this.layoutControl1.Controls.Add(this.ceIsGetGostaxByPSM);
            this.layoutControl1.Controls.Add(this.ceIsGetMoneyOnReissueGRZ);
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentControl1);
            this.layoutControl1.Controls.Add(this.checkButton1);
            this.layoutControl1.Controls.Add(this.ceNotStandartGRZ);
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentGrz);
            this.layoutControl1.Controls.Add(this.grzEdit1);
            this.layoutControl1.Controls.Add(this.btnReissueGRZ);
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentPsm);
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentSvr);
            this.layoutControl1.Controls.Add(this.dtOperationDate);
            this.layoutControl1.Controls.Add(this.edOldColor);
            this.layoutControl1.Controls.Add(this.textEdit2);
            this.layoutControl1.Controls.Add(this.calcEdit4);
            this.layoutControl1.Controls.Add(this.lookUpEdit1);
            this.layoutControl1.Controls.Add(this.edOldOtherAxleNumbers);
            this.layoutControl1.Controls.Add(this.calcEdit5);
            this.layoutControl1.Controls.Add(this.calcEdit6);
            this.layoutControl1.Controls.Add(this.edOldWorkNumber);
            this.layoutControl1.Controls.Add(this.edOldMainAxleNumber);
            this.layoutControl1.Controls.Add(this.edOldEngineNumber);
            this.layoutControl1.Controls.Add(this.edOldTransmissionNumber);
            this.layoutControl1.Controls.Add(this.markControl2);
            this.layoutControl1.Controls.Add(this.memoEdit2);
            this.layoutControl1.Controls.Add(this.cbCarSpecialNote);
            this.layoutControl1.Controls.Add(this.edSvrNotes);
            this.layoutControl1.Controls.Add(this.memoEdit1);
            this.layoutControl1.Controls.Add(this.calcEdit3);
            this.layoutControl1.Controls.Add(this.lookUpEdit5);
            this.layoutControl1.Controls.Add(this.edEnginePowerLS);
            this.layoutControl1.Controls.Add(this.calcEdit1);
            this.layoutControl1.Controls.Add(this.edEngineNumber);
            this.layoutControl1.Controls.Add(this.edColor);
            this.layoutControl1.Controls.Add(this.edMainAxleNumber);
            this.layoutControl1.Controls.Add(this.edTransmissionNumber);
            this.layoutControl1.Controls.Add(this.edWorkNumber);
            this.layoutControl1.Controls.Add(this.edOtherAxleNumbers);
            this.layoutControl1.Controls.Add(this.textEdit10);
            this.layoutControl1.Controls.Add(this.textEdit1);
            this.layoutControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new global::System.Drawing.Rectangle(225, 87, 635, 726);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new global::System.Drawing.Size(831, 617);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // sbAddNotes
            // 
            this.sbAddNotes.Location = new global::System.Drawing.Point(633, 459);
            this.sbAddNotes.Name = "sbAddNotes";
            this.sbAddNotes.Size = new global::System.Drawing.Size(157, 22);
            this.sbAddNotes.StyleController = this.layoutControl1;
            this.sbAddNotes.TabIndex = 58;
            this.sbAddNotes.Text = "Добавить особые отметки";
            // 
            // teRemovalReason
            // 
            this.teRemovalReason.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.leasingRemovalBindingSource, "RemovalReason", true));
            this.teRemovalReason.Location = new global::System.Drawing.Point(321, 459);
            this.teRemovalReason.MenuManager = this.barManager1;
            this.teRemovalReason.Name = "teRemovalReason";
            this.teRemovalReason.Size = new global::System.Drawing.Size(308, 20);
            this.teRemovalReason.StyleController = this.layoutControl1;
            this.teRemovalReason.TabIndex = 57;
            // 
            // leasingRemovalBindingSource
            // 
            this.leasingRemovalBindingSource.DataMember = "LeasingRemoval";
            this.leasingRemovalBindingSource.DataSource = this.viewModelBindingSource;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] {
            this.btnPrintStatement2,
            this.btnPrintPsm,
            this.barSubItem1,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.btnPrintStatement,
            this.biPsm,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.barButtonItem11,
            this.barButtonItem12,
            this.barSubItem3,
            this.barButtonItem13,
            this.barButtonItem14,
            this.barButtonItem15,
            this.barButtonItem16,
            this.barButtonItem17,
            this.barButtonItem18,
            this.biPrintAggregate,
            this.biPrintAggregateEngine,
            this.biPrintAggregateMainAxle,
            this.biPrintAggregateWork,
            this.biPrintAggregateOtherAxle,
            this.biPrintAggregateTransmission,
            this.biPrintPsm,
            this.biPrintSvr,
            this.biSubPrintSvr,
            this.biPrintSvrNew,
            this.btnSt,
            this.btnSt2,
            this.barListItem1,
            this.biPsm_Aug2015,
            this.biPrintPsm_Aug2015,
            this.biPrintPsm1_Aug2015,
            this.biPrintPsm2_Aug2015,
            this.biPrintPsm3_Aug2015,
            this.biPrintPsm4_Aug2015,
            this.biPrintFinal,
            this.btnSt4,
            this.btnStBelgorod,
            this.biPrintStatementNewReglament});
            this.barManager1.MaxItemId = 44;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new global::System.Drawing.Size(837, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 681);
            this.barDockControlBottom.Size = new global::System.Drawing.Size(837, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 681);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new global::System.Drawing.Point(837, 0);
            this.barDockControlRight.Size = new global::System.Drawing.Size(0, 681);
            // 
            // btnPrintStatement2
            // 
            this.btnPrintStatement2.Caption = "Печать заявления";
            this.btnPrintStatement2.Id = 1;
            this.btnPrintStatement2.Name = "btnPrintStatement2";
            // 
            // btnPrintPsm
            // 
            this.btnPrintPsm.Caption = "Печать ПСМ";
            this.btnPrintPsm.Id = 2;
            this.btnPrintPsm.Name = "btnPrintPsm";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Печать ПСМ";
            this.barSubItem1.Id = 3;
            this.barSubItem1.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Запись №1";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Запись №2";
            this.barButtonItem2.Id = 5;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Запись №3";
            this.barButtonItem3.Id = 6;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Запись №4";
            this.barButtonItem4.Id = 7;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Запись №5";
            this.barButtonItem5.Id = 8;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Запись №6";
            this.barButtonItem6.Id = 9;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // btnPrintStatement
            // 
            this.btnPrintStatement.Caption = "Печать заявления";
            this.btnPrintStatement.Id = 10;
            this.btnPrintStatement.Name = "btnPrintStatement";
            // 
            // biPsm
            // 
            this.biPsm.Caption = "Печать ПСМ";
            this.biPsm.Id = 11;
            this.biPsm.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem11),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem12)});
            this.biPsm.Name = "biPsm";
            // 
            // biPrintPsm
            // 
            this.biPrintPsm.Caption = "Новый";
            this.biPrintPsm.Id = 31;
            this.biPrintPsm.Name = "biPrintPsm";
            this.biPrintPsm.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.biPrintPsm_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Запись №1";
            this.barButtonItem7.Id = 12;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm1_Click);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Запись №2";
            this.barButtonItem8.Id = 13;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm2_Click);
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Запись №3";
            this.barButtonItem9.Id = 14;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm3_Click);
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "Запись №4";
            this.barButtonItem10.Id = 15;
            this.barButtonItem10.Name = "barButtonItem10";
            this.barButtonItem10.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm4_Click);
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Запись №5";
            this.barButtonItem11.Id = 16;
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem11.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm5_Click);
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "Запись №6";
            this.barButtonItem12.Id = 17;
            this.barButtonItem12.Name = "barButtonItem12";
            this.barButtonItem12.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm6_Click);
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "Печать ПСМ";
            this.barSubItem3.Id = 18;
            this.barSubItem3.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem13),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem14),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem15),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem16),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem17),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem18)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "Запись №1";
            this.barButtonItem13.Id = 19;
            this.barButtonItem13.Name = "barButtonItem13";
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Caption = "Запись №2";
            this.barButtonItem14.Id = 20;
            this.barButtonItem14.Name = "barButtonItem14";
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = "Запись №3";
            this.barButtonItem15.Id = 21;
            this.barButtonItem15.Name = "barButtonItem15";
            // 
            // barButtonItem16
            // 
            this.barButtonItem16.Caption = "Запись №4";
            this.barButtonItem16.Id = 22;
            this.barButtonItem16.Name = "barButtonItem16";
            // 
            // barButtonItem17
            // 
            this.barButtonItem17.Caption = "Запись №5";
            this.barButtonItem17.Id = 23;
            this.barButtonItem17.Name = "barButtonItem17";
            // 
            // barButtonItem18
            // 
            this.barButtonItem18.Caption = "Запись №6";
            this.barButtonItem18.Id = 24;
            this.barButtonItem18.Name = "barButtonItem18";
            // 
            // biPrintAggregate
            // 
            this.biPrintAggregate.Caption = "Печать документов на агрегат";
            this.biPrintAggregate.Id = 25;
            this.biPrintAggregate.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.biPrintAggregateWork),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.biPrintAggregateEngine),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.biPrintAggregateTransmission),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.biPrintAggregateMainAxle),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.biPrintAggregateOtherAxle)});
            this.biPrintAggregate.Name = "biPrintAggregate";
            // 
            // biPrintAggregateWork
            // 
            this.biPrintAggregateWork.Caption = "Рама";
            this.biPrintAggregateWork.Id = 28;
            this.biPrintAggregateWork.Name = "biPrintAggregateWork";
            this.biPrintAggregateWork.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.biPrintAggregateWork_ItemClick);
            // 
            // biPrintAggregateEngine
            // 
            this.biPrintAggregateEngine.Caption = "Двигатель";
            this.biPrintAggregateEngine.Id = 26;
            this.biPrintAggregateEngine.Name = "biPrintAggregateEngine";
            this.biPrintAggregateEngine.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.biPrintAggregateEngine_ItemClick);
            // 
            // biPrintAggregateTransmission
            // 
            this.biPrintAggregateTransmission.Caption = "КПП";
            this.biPrintAggregateTransmission.Id = 30;
            this.biPrintAggregateTransmission.Name = "biPrintAggregateTransmission";
            this.biPrintAggregateTransmission.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.biPrintAggregateTransmission_ItemClick);
            // 
            // biPrintAggregateMainAxle
            // 
            this.biPrintAggregateMainAxle.Caption = "Основной мост";
            this.biPrintAggregateMainAxle.Id = 27;
            this.biPrintAggregateMainAxle.Name = "biPrintAggregateMainAxle";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        #endregion

        private global::System.Windows.Forms.BindingSource viewModelBindingSource;
        private global::System.Windows.Forms.BindingSource modelBindingSource;
        private global::DevExpress.XtraTab.XtraTabControl tcMain;
        private global::DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private global::DevExpress.XtraLayout.LayoutControl layoutControl1;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private global::DevExpress.XtraEditors.GroupControl grEmpoweredPerson;
        private global::DevExpress.XtraLayout.LayoutControl layoutControl3;
        private global::System.Windows.Forms.BindingSource identityDocumentTypeBindingSource;
        private global::IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpoweredMiddlename;
        private global::IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpoweredFirstName;
        private global::IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpoweredSurname;
        private global::DevExpress.XtraLayout.LayoutControlGroup lgEmpoweredPerson;
        private global::DevExpress.XtraLayout.LayoutControlItem liEmpoweredSurname;
        private global::DevExpress.XtraLayout.LayoutControlItem liEmpoweredFirstName;
        private global::DevExpress.XtraLayout.LayoutControlItem liEmpoweredMiddlename;
        private global::System.Windows.Forms.BindingSource categoryBindingSource;
        private global::System.Windows.Forms.BindingSource parentModelBindingSource;

        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private global::DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private global::DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private global::DevExpress.XtraLayout.LayoutControl layoutControl2;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateTransmission;
        private global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateEngine;
        private global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateWork;
        private global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateMainAxle;
        private global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateOtherAxles;
        private global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateOthers;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;

        private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private global::DevExpress.XtraEditors.GroupControl groupControl3;
        private global::DevExpress.XtraEditors.GroupControl groupControl2;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private global::DevExpress.XtraLayout.LayoutControlItem liEmpoweredDocType;
        private global::DevExpress.XtraLayout.LayoutControlItem liEmpoweredDocNumber;
        private global::DevExpress.XtraLayout.LayoutControlItem liEmpowDocIssuedBy;
        private global::DevExpress.XtraLayout.LayoutControlItem liDocument;
        private global::DevExpress.XtraEditors.MemoEdit meDocument;

        private global::DevExpress.XtraEditors.TextEdit teEmpoweredDocNumber;
        private global::IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deliIssueDate;
        private global::IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit deEmpoweredDocType;
        private global::IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpowDocIssuedBy;
        private global::DevExpress.XtraLayout.LayoutControlItem liIssueDate;
        private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private global::IS.DaldeNia.UI.Common.Controls.SubmittedDocumentItemsControl submittedDocumentItemsControl1;
        private global::System.Windows.Forms.Integration.ElementHost elementHost3;
        private global::IS.DaldeNia.UI.Common.Controls.AggregateDocumentItemsControl aggregateDocumentItemsControl1;
        private global::System.Windows.Forms.Integration.ElementHost elementHost2;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private global::DevExpress.XtraEditors.CheckEdit ceCheckupTax;
        private global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentControl1;
        private global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentSvr;
        private global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentGrz;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;

        private global::IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentPsm;
        private global::IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private global::DevExpress.XtraBars.BarManager barManager1;
        private global::DevExpress.XtraBars.BarDockControl barDockControlTop;
        private global::DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private global::DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private global::DevExpress.XtraBars.BarDockControl barDockControlRight;
        private global::DevExpress.XtraBars.BarButtonItem btnPrintStatement2;
        private global::DevExpress.XtraEditors.SimpleButton btnReissueGRZ;
        private global::DevExpress.XtraBars.BarButtonItem btnPrintPsm;
        private global::DevExpress.XtraBars.BarSubItem barSubItem1;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private global::DevExpress.XtraBars.BarButtonItem btnPrintStatement;
        private global::DevExpress.XtraBars.BarSubItem biPsm;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private global::DevExpress.XtraBars.BarSubItem barSubItem3;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private global::DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private global::DevExpress.XtraBars.BarSubItem biPrintAggregate;
        private global::DevExpress.XtraBars.BarButtonItem biPrintAggregateWork;
        private global::DevExpress.XtraBars.BarButtonItem biPrintAggregateEngine;
        private global::DevExpress.XtraBars.BarButtonItem biPrintAggregateTransmission;
        private global::DevExpress.XtraBars.BarButtonItem biPrintAggregateMainAxle;
        private global::DevExpress.XtraBars.BarButtonItem biPrintAggregateOtherAxle;
        private global::DevExpress.XtraBars.BarButtonItem biPrintPsm;
        private global::DevExpress.XtraBars.BarButtonItem biPrintSvr;
        private global::DevExpress.XtraBars.BarSubItem biSubPrintSvr;
        private global::DevExpress.XtraBars.BarButtonItem biPrintSvrNew;
        private global::DevExpress.XtraBars.BarButtonItem btnSt;
        private global::DevExpress.XtraBars.BarButtonItem btnSt2;
        private global::DevExpress.XtraBars.BarListItem barListItem1;
        private global::DevExpress.XtraBars.BarSubItem biPsm_Aug2015;
        private global::DevExpress.XtraBars.BarButtonItem biPrintPsm_Aug2015;
        private global::DevExpress.XtraBars.BarButtonItem biPrintPsm1_Aug2015;
        private global::DevExpress.XtraBars.BarButtonItem biPrintPsm2_Aug2015;
        private global::DevExpress.XtraBars.BarButtonItem biPrintPsm3_Aug2015;
        private global::DevExpress.XtraBars.BarButtonItem biPrintPsm4_Aug2015;
        private global::DevExpress.XtraBars.BarButtonItem biPrintFinal;
        private global::DevExpress.XtraBars.BarButtonItem btnSt4;
        private global::DevExpress.XtraBars.BarButtonItem btnStBelgorod;
        private global::DevExpress.XtraBars.BarButtonItem biPrintStatementNewReglament;
        private global::DevExpress.XtraEditors.DropDownButton btnPrint;
        private global::DevExpress.XtraBars.PopupMenu printPopupMenu;
        private global::DevExpress.XtraLayout.LayoutControlItem liNotStandartGRZ;
        private global::DevExpress.XtraLayout.LayoutControlItem liIsGetMoneyOnReissueGRZ;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private global::DevExpress.XtraLayout.LayoutControlItem liIsGetGostaxByPSM;
        private global::DevExpress.XtraEditors.CheckEdit ceNotStandartGRZ;
        private global::DevExpress.XtraLayout.LayoutControlItem liGrzEdit1;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private global::DevExpress.XtraEditors.CheckEdit ceIsGetGostaxByPSM;
        private global::DevExpress.XtraEditors.CheckEdit ceIsGetMoneyOnReissueGRZ;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private global::DevExpress.XtraEditors.CalcEdit calcEdit1;
        private global::DevExpress.XtraEditors.CalcEdit calcEdit3;
        private global::DevExpress.XtraEditors.CalcEdit calcEdit4;
        private global::DevExpress.XtraEditors.CalcEdit calcEdit5;
        private global::DevExpress.XtraEditors.CalcEdit calcEdit6;
        private global::IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit lookUpEdit1;
        private global::IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit lookUpEdit5;
        private global::DevExpress.XtraEditors.MemoEdit memoEdit1;
        private global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit edOldEngineNumber;
        private global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOldColor;
        private global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit edOldOtherAxleNumbers;

        private global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit edOldWorkNumber;
        private global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit edOldTransmissionNumber;
        private global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit edOldMainAxleNumber;
        private global::DevExpress.XtraEditors.TextEdit textEdit2;
        private global::DevExpress.XtraEditors.TextEdit textEdit1;
        private global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit10;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit edEngineNumber;
        private global::IS.DaldeNia.UI.NSI.WinControls.MarkControl markControl2;
        private global::IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit edColor;
        private global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit edMainAxleNumber;
        private global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit edTransmissionNumber;
        private global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit edWorkNumber;
        private global::IS.DaldeNia.UI.Common.WinControls.CarNumberEdit edOtherAxleNumbers;
        private global::DevExpress.XtraEditors.MemoEdit memoEdit2;
        private global::IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit cbCarSpecialNote;
        private global::DevExpress.XtraEditors.CalcEdit edEnginePowerLS;
        private global::DevExpress.XtraEditors.MemoEdit edSvrNotes;
        private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private global::DevExpress.XtraLayout.LayoutControlItem liChangeReasonCollection;
        private global::IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit dleChangeReasonCollection;
        private global::DevExpress.XtraLayout.LayoutControlItem liChangeReason;
        private global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit teInspectorateCode;
        private global::DevExpress.XtraLayout.LayoutControlItem lcInspectorateCode;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private global::DevExpress.XtraLayout.LayoutControlGroup lcgLeasing;
        private global::DevExpress.XtraLayout.LayoutControlItem lcLeasingRemovalDate;
        private global::IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deLeasingRemovalDate;
        private global::DevExpress.XtraLayout.LayoutControlItem lcRemovalReason;
        private global::DevExpress.XtraEditors.MemoEdit memoEdit3;
        private global::DevExpress.XtraEditors.CheckButton checkButton1;
        private global::DevExpress.XtraEditors.SimpleButton simpleButton1;
        private IS.DaldeNia.UI.Common.WinControls.GrzEdit grzEdit1;
        private global::DevExpress.XtraEditors.CheckEdit ceIssueGRZWithMembrane;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private global::IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit cbCategory;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private global::DevExpress.XtraLayout.LayoutControlItem lcRegistrationEndDate;
        private global::IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtRegistrationEndDate;
        private global::IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit dtOperationDate;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private global::System.Windows.Forms.BindingSource carChangeReasonBindingSource;
        private global::DevExpress.XtraLayout.LayoutControlItem lcBtnAddNotes;
        private global::DevExpress.XtraEditors.SimpleButton sbAddNotes;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit teRemovalReason;
        private global::IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit cbMarkEngineModel;
        private global::System.Windows.Forms.BindingSource markEngineModelBindingSource;
        private global::System.Windows.Forms.BindingSource leasingRemovalBindingSource;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        public global::System.Windows.Forms.BindingSource carBindingSource;
        private global::System.Windows.Forms.BindingSource carSpecialNoteBindingSource;
    }
}
