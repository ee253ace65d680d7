namespace IS.DaldeNia.UI.Registration.WinControls
{
    partial class CarDataWinControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcArchive = new System.Windows.Forms.TabControl();
            this.tpRegistered = new System.Windows.Forms.TabPage();
            this.tpArchive = new System.Windows.Forms.TabPage();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tcDetails = new System.Windows.Forms.TabControl();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colDataIssuedGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataCarNameAndMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataPSMSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataIssuedSvr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataRegistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataDeregistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataCheckupDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataNextCheckupDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataInspectorate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmCheckup = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.gcCheckup = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvCheckup = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.tpCheckup = new System.Windows.Forms.TabPage();
            this.colCheckupOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupResultName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupActSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupNextCheckupDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmOsago = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.gcOsago = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvOsago = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.tpOsago = new System.Windows.Forms.TabPage();
            this.colOsagoSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOsagoStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOsagoEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmMortgage = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.gcMortgage = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvMortgage = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.tpMortgage = new System.Windows.Forms.TabPage();
            this.colMortgageOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMortgageMortgageContractNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMortgageAgreementDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMortgageAgreementEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMortgageNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmConstraint = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.gcConstraint = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvConstraint = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.tpConstraint = new System.Windows.Forms.TabPage();
            this.colConstraintConstraintDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConstraintConstraintReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConstraintOrganisationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConstraintDocumentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConstraintDocumentNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmLeasing = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.gcLeasing = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvLeasing = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.tpLeasing = new System.Windows.Forms.TabPage();
            this.colLeasingContractNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeasingStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeasingEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmOperation = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.gcOperation = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvOperation = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.tpOperation = new System.Windows.Forms.TabPage();
            this.colOperationOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationOperationType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationNote = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmCheckup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCheckup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheckup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmOsago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOsago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOsago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMortgage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMortgage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMortgage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmConstraint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcConstraint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConstraint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmLeasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcLeasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLeasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOperation)).BeginInit();
            this.tcArchive.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tcDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcArchive
            // 
            this.tcArchive.Controls.Add(this.tpRegistered);
            this.tcArchive.Controls.Add(this.tpArchive);
            this.tcArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcArchive.Name = "tcArchive";
            this.tcArchive.SelectedIndex = 0;
            this.tcArchive.Size = new System.Drawing.Size(900, 24);
            this.tcArchive.TabIndex = 0;
            this.tcArchive.SelectedIndexChanged += new System.EventHandler(this.tcArchive_SelectedIndexChanged);
            // 
            // tpRegistered
            // 
            this.tpRegistered.Name = "tpRegistered";
            this.tpRegistered.Text = "Зарегистрированные";
            // 
            // tpArchive
            // 
            this.tpArchive.Name = "tpArchive";
            this.tpArchive.Text = "Архив";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.gcData);
            this.splitContainer.Panel2.Controls.Add(this.tcDetails);
            this.splitContainer.Size = new System.Drawing.Size(900, 576);
            this.splitContainer.SplitterDistance = 320;
            this.splitContainer.TabIndex = 1;
            // 
            // tcDetails
            // 
            this.tcDetails.Controls.Add(this.tpCheckup);
            this.tcDetails.Controls.Add(this.tpOsago);
            this.tcDetails.Controls.Add(this.tpMortgage);
            this.tcDetails.Controls.Add(this.tpConstraint);
            this.tcDetails.Controls.Add(this.tpLeasing);
            this.tcDetails.Controls.Add(this.tpOperation);
            this.tcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDetails.Name = "tcDetails";
            this.tcDetails.SelectedIndex = 0;
            this.tcDetails.TabIndex = 0;
            this.tcDetails.SelectedIndexChanged += new System.EventHandler(this.tcDetails_SelectedIndexChanged);
            // 
            // bmData
            // 
            this.bmData.Form = this.splitContainer.Panel1;
            this.bmData.MaxItemId = 0;
            // 
            // gcData
            // 
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.MainView = this.gvData;
            this.gcData.MenuManager = this.bmData;
            this.gcData.Name = "gcData";
            this.gcData.TabIndex = 0;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDataIssuedGrz,
            this.colDataCarNameAndMark,
            this.colDataWorkNumber,
            this.colDataIssueYear,
            this.colDataPSMSerieNumber,
            this.colDataIssuedSvr,
            this.colDataRegistrationDate,
            this.colDataDeregistrationDate,
            this.colDataCheckupDate,
            this.colDataNextCheckupDate,
            this.colDataInspectorate});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            // 
            // colDataIssuedGrz
            // 
            this.colDataIssuedGrz.Caption = "ГРЗ";
            this.colDataIssuedGrz.FieldName = "IssuedGrz";
            this.colDataIssuedGrz.Name = "colDataIssuedGrz";
            this.colDataIssuedGrz.Visible = true;
            this.colDataIssuedGrz.VisibleIndex = 0;
            // 
            // colDataCarNameAndMark
            // 
            this.colDataCarNameAndMark.Caption = "Марка";
            this.colDataCarNameAndMark.FieldName = "CarNameAndMark";
            this.colDataCarNameAndMark.Name = "colDataCarNameAndMark";
            this.colDataCarNameAndMark.Visible = true;
            this.colDataCarNameAndMark.VisibleIndex = 1;
            // 
            // colDataWorkNumber
            // 
            this.colDataWorkNumber.Caption = "Заводской №";
            this.colDataWorkNumber.FieldName = "WorkNumber";
            this.colDataWorkNumber.Name = "colDataWorkNumber";
            this.colDataWorkNumber.Visible = true;
            this.colDataWorkNumber.VisibleIndex = 2;
            // 
            // colDataIssueYear
            // 
            this.colDataIssueYear.Caption = "Год выпуска";
            this.colDataIssueYear.FieldName = "IssueYear";
            this.colDataIssueYear.Name = "colDataIssueYear";
            this.colDataIssueYear.Visible = true;
            this.colDataIssueYear.VisibleIndex = 3;
            // 
            // colDataPSMSerieNumber
            // 
            this.colDataPSMSerieNumber.Caption = "ПСМ";
            this.colDataPSMSerieNumber.FieldName = "PSMSerieNumber";
            this.colDataPSMSerieNumber.Name = "colDataPSMSerieNumber";
            this.colDataPSMSerieNumber.Visible = true;
            this.colDataPSMSerieNumber.VisibleIndex = 4;
            // 
            // colDataIssuedSvr
            // 
            this.colDataIssuedSvr.Caption = "СВР";
            this.colDataIssuedSvr.FieldName = "IssuedSvr";
            this.colDataIssuedSvr.Name = "colDataIssuedSvr";
            this.colDataIssuedSvr.Visible = true;
            this.colDataIssuedSvr.VisibleIndex = 5;
            // 
            // colDataRegistrationDate
            // 
            this.colDataRegistrationDate.Caption = "Дата регистрации";
            this.colDataRegistrationDate.FieldName = "RegistrationDate";
            this.colDataRegistrationDate.Name = "colDataRegistrationDate";
            this.colDataRegistrationDate.Visible = true;
            this.colDataRegistrationDate.VisibleIndex = 6;
            // 
            // colDataDeregistrationDate
            // 
            this.colDataDeregistrationDate.Caption = "Дата снятия";
            this.colDataDeregistrationDate.FieldName = "DeregistrationDate";
            this.colDataDeregistrationDate.Name = "colDataDeregistrationDate";
            this.colDataDeregistrationDate.Visible = true;
            this.colDataDeregistrationDate.VisibleIndex = 7;
            // 
            // colDataCheckupDate
            // 
            this.colDataCheckupDate.Caption = "Дата ТО";
            this.colDataCheckupDate.FieldName = "CheckupDate";
            this.colDataCheckupDate.Name = "colDataCheckupDate";
            this.colDataCheckupDate.Visible = true;
            this.colDataCheckupDate.VisibleIndex = 8;
            // 
            // colDataNextCheckupDate
            // 
            this.colDataNextCheckupDate.Caption = "Следующее ТО";
            this.colDataNextCheckupDate.FieldName = "NextCheckupDate";
            this.colDataNextCheckupDate.Name = "colDataNextCheckupDate";
            this.colDataNextCheckupDate.Visible = true;
            this.colDataNextCheckupDate.VisibleIndex = 9;
            // 
            // colDataInspectorate
            // 
            this.colDataInspectorate.Caption = "Инспекция";
            this.colDataInspectorate.FieldName = "Inspectorate";
            this.colDataInspectorate.Name = "colDataInspectorate";
            this.colDataInspectorate.Visible = true;
            this.colDataInspectorate.VisibleIndex = 10;
            // 
            // tpCheckup
            // 
            this.tpCheckup.Controls.Add(this.gcCheckup);
            this.tpCheckup.Name = "tpCheckup";
            this.tpCheckup.Text = "Техосмотры";
            // 
            // bmCheckup
            // 
            this.bmCheckup.Form = this.tpCheckup;
            this.bmCheckup.MaxItemId = 0;
            // 
            // gcCheckup
            // 
            this.gcCheckup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCheckup.MainView = this.gvCheckup;
            this.gcCheckup.MenuManager = this.bmCheckup;
            this.gcCheckup.Name = "gcCheckup";
            this.gcCheckup.TabIndex = 0;
            this.gcCheckup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCheckup});
            // 
            // gvCheckup
            // 
            this.gvCheckup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCheckupOperationDate,
            this.colCheckupResultName,
            this.colCheckupSerieNumber,
            this.colCheckupActSerieNumber,
            this.colCheckupNextCheckupDate,
            this.colCheckupNote});
            this.gvCheckup.GridControl = this.gcCheckup;
            this.gvCheckup.Name = "gvCheckup";
            // 
            // colCheckupOperationDate
            // 
            this.colCheckupOperationDate.Caption = "Дата ТО";
            this.colCheckupOperationDate.FieldName = "OperationDate";
            this.colCheckupOperationDate.Name = "colCheckupOperationDate";
            this.colCheckupOperationDate.Visible = true;
            this.colCheckupOperationDate.VisibleIndex = 0;
            // 
            // colCheckupResultName
            // 
            this.colCheckupResultName.Caption = "Результат";
            this.colCheckupResultName.FieldName = "ResultName";
            this.colCheckupResultName.Name = "colCheckupResultName";
            this.colCheckupResultName.Visible = true;
            this.colCheckupResultName.VisibleIndex = 1;
            // 
            // colCheckupSerieNumber
            // 
            this.colCheckupSerieNumber.Caption = "Талон";
            this.colCheckupSerieNumber.FieldName = "SerieNumber";
            this.colCheckupSerieNumber.Name = "colCheckupSerieNumber";
            this.colCheckupSerieNumber.Visible = true;
            this.colCheckupSerieNumber.VisibleIndex = 2;
            // 
            // colCheckupActSerieNumber
            // 
            this.colCheckupActSerieNumber.Caption = "Акт";
            this.colCheckupActSerieNumber.FieldName = "ActSerieNumber";
            this.colCheckupActSerieNumber.Name = "colCheckupActSerieNumber";
            this.colCheckupActSerieNumber.Visible = true;
            this.colCheckupActSerieNumber.VisibleIndex = 3;
            // 
            // colCheckupNextCheckupDate
            // 
            this.colCheckupNextCheckupDate.Caption = "Следующее ТО";
            this.colCheckupNextCheckupDate.FieldName = "NextCheckupDate";
            this.colCheckupNextCheckupDate.Name = "colCheckupNextCheckupDate";
            this.colCheckupNextCheckupDate.Visible = true;
            this.colCheckupNextCheckupDate.VisibleIndex = 4;
            // 
            // colCheckupNote
            // 
            this.colCheckupNote.Caption = "Примечание";
            this.colCheckupNote.FieldName = "Note";
            this.colCheckupNote.Name = "colCheckupNote";
            this.colCheckupNote.Visible = true;
            this.colCheckupNote.VisibleIndex = 5;
            // 
            // tpOsago
            // 
            this.tpOsago.Controls.Add(this.gcOsago);
            this.tpOsago.Name = "tpOsago";
            this.tpOsago.Text = "ОСАГО";
            // 
            // bmOsago
            // 
            this.bmOsago.Form = this.tpOsago;
            this.bmOsago.MaxItemId = 0;
            // 
            // gcOsago
            // 
            this.gcOsago.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOsago.MainView = this.gvOsago;
            this.gcOsago.MenuManager = this.bmOsago;
            this.gcOsago.Name = "gcOsago";
            this.gcOsago.TabIndex = 0;
            this.gcOsago.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOsago});
            // 
            // gvOsago
            // 
            this.gvOsago.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOsagoSerieNumber,
            this.colOsagoStartDate,
            this.colOsagoEndDate});
            this.gvOsago.GridControl = this.gcOsago;
            this.gvOsago.Name = "gvOsago";
            // 
            // colOsagoSerieNumber
            // 
            this.colOsagoSerieNumber.Caption = "Полис";
            this.colOsagoSerieNumber.FieldName = "SerieNumber";
            this.colOsagoSerieNumber.Name = "colOsagoSerieNumber";
            this.colOsagoSerieNumber.Visible = true;
            this.colOsagoSerieNumber.VisibleIndex = 0;
            // 
            // colOsagoStartDate
            // 
            this.colOsagoStartDate.Caption = "Начало";
            this.colOsagoStartDate.FieldName = "StartDate";
            this.colOsagoStartDate.Name = "colOsagoStartDate";
            this.colOsagoStartDate.Visible = true;
            this.colOsagoStartDate.VisibleIndex = 1;
            // 
            // colOsagoEndDate
            // 
            this.colOsagoEndDate.Caption = "Окончание";
            this.colOsagoEndDate.FieldName = "EndDate";
            this.colOsagoEndDate.Name = "colOsagoEndDate";
            this.colOsagoEndDate.Visible = true;
            this.colOsagoEndDate.VisibleIndex = 2;
            // 
            // tpMortgage
            // 
            this.tpMortgage.Controls.Add(this.gcMortgage);
            this.tpMortgage.Name = "tpMortgage";
            this.tpMortgage.Text = "Залоги";
            // 
            // bmMortgage
            // 
            this.bmMortgage.Form = this.tpMortgage;
            this.bmMortgage.MaxItemId = 0;
            // 
            // gcMortgage
            // 
            this.gcMortgage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMortgage.MainView = this.gvMortgage;
            this.gcMortgage.MenuManager = this.bmMortgage;
            this.gcMortgage.Name = "gcMortgage";
            this.gcMortgage.TabIndex = 0;
            this.gcMortgage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMortgage});
            // 
            // gvMortgage
            // 
            this.gvMortgage.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMortgageOperationDate,
            this.colMortgageMortgageContractNumber,
            this.colMortgageAgreementDate,
            this.colMortgageAgreementEndDate,
            this.colMortgageNote});
            this.gvMortgage.GridControl = this.gcMortgage;
            this.gvMortgage.Name = "gvMortgage";
            // 
            // colMortgageOperationDate
            // 
            this.colMortgageOperationDate.Caption = "Дата";
            this.colMortgageOperationDate.FieldName = "OperationDate";
            this.colMortgageOperationDate.Name = "colMortgageOperationDate";
            this.colMortgageOperationDate.Visible = true;
            this.colMortgageOperationDate.VisibleIndex = 0;
            // 
            // colMortgageMortgageContractNumber
            // 
            this.colMortgageMortgageContractNumber.Caption = "Договор";
            this.colMortgageMortgageContractNumber.FieldName = "MortgageContractNumber";
            this.colMortgageMortgageContractNumber.Name = "colMortgageMortgageContractNumber";
            this.colMortgageMortgageContractNumber.Visible = true;
            this.colMortgageMortgageContractNumber.VisibleIndex = 1;
            // 
            // colMortgageAgreementDate
            // 
            this.colMortgageAgreementDate.Caption = "Дата договора";
            this.colMortgageAgreementDate.FieldName = "AgreementDate";
            this.colMortgageAgreementDate.Name = "colMortgageAgreementDate";
            this.colMortgageAgreementDate.Visible = true;
            this.colMortgageAgreementDate.VisibleIndex = 2;
            // 
            // colMortgageAgreementEndDate
            // 
            this.colMortgageAgreementEndDate.Caption = "Окончание договора";
            this.colMortgageAgreementEndDate.FieldName = "AgreementEndDate";
            this.colMortgageAgreementEndDate.Name = "colMortgageAgreementEndDate";
            this.colMortgageAgreementEndDate.Visible = true;
            this.colMortgageAgreementEndDate.VisibleIndex = 3;
            // 
            // colMortgageNote
            // 
            this.colMortgageNote.Caption = "Примечание";
            this.colMortgageNote.FieldName = "Note";
            this.colMortgageNote.Name = "colMortgageNote";
            this.colMortgageNote.Visible = true;
            this.colMortgageNote.VisibleIndex = 4;
            // 
            // tpConstraint
            // 
            this.tpConstraint.Controls.Add(this.gcConstraint);
            this.tpConstraint.Name = "tpConstraint";
            this.tpConstraint.Text = "Ограничения";
            // 
            // bmConstraint
            // 
            this.bmConstraint.Form = this.tpConstraint;
            this.bmConstraint.MaxItemId = 0;
            // 
            // gcConstraint
            // 
            this.gcConstraint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcConstraint.MainView = this.gvConstraint;
            this.gcConstraint.MenuManager = this.bmConstraint;
            this.gcConstraint.Name = "gcConstraint";
            this.gcConstraint.TabIndex = 0;
            this.gcConstraint.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvConstraint});
            // 
            // gvConstraint
            // 
            this.gvConstraint.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colConstraintConstraintDate,
            this.colConstraintConstraintReason,
            this.colConstraintOrganisationName,
            this.colConstraintDocumentType,
            this.colConstraintDocumentNumber});
            this.gvConstraint.GridControl = this.gcConstraint;
            this.gvConstraint.Name = "gvConstraint";
            // 
            // colConstraintConstraintDate
            // 
            this.colConstraintConstraintDate.Caption = "Дата";
            this.colConstraintConstraintDate.FieldName = "ConstraintDate";
            this.colConstraintConstraintDate.Name = "colConstraintConstraintDate";
            this.colConstraintConstraintDate.Visible = true;
            this.colConstraintConstraintDate.VisibleIndex = 0;
            // 
            // colConstraintConstraintReason
            // 
            this.colConstraintConstraintReason.Caption = "Основание";
            this.colConstraintConstraintReason.FieldName = "ConstraintReason";
            this.colConstraintConstraintReason.Name = "colConstraintConstraintReason";
            this.colConstraintConstraintReason.Visible = true;
            this.colConstraintConstraintReason.VisibleIndex = 1;
            // 
            // colConstraintOrganisationName
            // 
            this.colConstraintOrganisationName.Caption = "Организация";
            this.colConstraintOrganisationName.FieldName = "OrganisationName";
            this.colConstraintOrganisationName.Name = "colConstraintOrganisationName";
            this.colConstraintOrganisationName.Visible = true;
            this.colConstraintOrganisationName.VisibleIndex = 2;
            // 
            // colConstraintDocumentType
            // 
            this.colConstraintDocumentType.Caption = "Документ";
            this.colConstraintDocumentType.FieldName = "DocumentType";
            this.colConstraintDocumentType.Name = "colConstraintDocumentType";
            this.colConstraintDocumentType.Visible = true;
            this.colConstraintDocumentType.VisibleIndex = 3;
            // 
            // colConstraintDocumentNumber
            // 
            this.colConstraintDocumentNumber.Caption = "Номер документа";
            this.colConstraintDocumentNumber.FieldName = "DocumentNumber";
            this.colConstraintDocumentNumber.Name = "colConstraintDocumentNumber";
            this.colConstraintDocumentNumber.Visible = true;
            this.colConstraintDocumentNumber.VisibleIndex = 4;
            // 
            // tpLeasing
            // 
            this.tpLeasing.Controls.Add(this.gcLeasing);
            this.tpLeasing.Name = "tpLeasing";
            this.tpLeasing.Text = "Лизинг";
            // 
            // bmLeasing
            // 
            this.bmLeasing.Form = this.tpLeasing;
            this.bmLeasing.MaxItemId = 0;
            // 
            // gcLeasing
            // 
            this.gcLeasing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLeasing.MainView = this.gvLeasing;
            this.gcLeasing.MenuManager = this.bmLeasing;
            this.gcLeasing.Name = "gcLeasing";
            this.gcLeasing.TabIndex = 0;
            this.gcLeasing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLeasing});
            // 
            // gvLeasing
            // 
            this.gvLeasing.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLeasingContractNumber,
            this.colLeasingStartDate,
            this.colLeasingEndDate});
            this.gvLeasing.GridControl = this.gcLeasing;
            this.gvLeasing.Name = "gvLeasing";
            // 
            // colLeasingContractNumber
            // 
            this.colLeasingContractNumber.Caption = "Договор";
            this.colLeasingContractNumber.FieldName = "ContractNumber";
            this.colLeasingContractNumber.Name = "colLeasingContractNumber";
            this.colLeasingContractNumber.Visible = true;
            this.colLeasingContractNumber.VisibleIndex = 0;
            // 
            // colLeasingStartDate
            // 
            this.colLeasingStartDate.Caption = "Начало";
            this.colLeasingStartDate.FieldName = "StartDate";
            this.colLeasingStartDate.Name = "colLeasingStartDate";
            this.colLeasingStartDate.Visible = true;
            this.colLeasingStartDate.VisibleIndex = 1;
            // 
            // colLeasingEndDate
            // 
            this.colLeasingEndDate.Caption = "Окончание";
            this.colLeasingEndDate.FieldName = "EndDate";
            this.colLeasingEndDate.Name = "colLeasingEndDate";
            this.colLeasingEndDate.Visible = true;
            this.colLeasingEndDate.VisibleIndex = 2;
            // 
            // tpOperation
            // 
            this.tpOperation.Controls.Add(this.gcOperation);
            this.tpOperation.Name = "tpOperation";
            this.tpOperation.Text = "Операции";
            // 
            // bmOperation
            // 
            this.bmOperation.Form = this.tpOperation;
            this.bmOperation.MaxItemId = 0;
            // 
            // gcOperation
            // 
            this.gcOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOperation.MainView = this.gvOperation;
            this.gcOperation.MenuManager = this.bmOperation;
            this.gcOperation.Name = "gcOperation";
            this.gcOperation.TabIndex = 0;
            this.gcOperation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOperation});
            // 
            // gvOperation
            // 
            this.gvOperation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOperationOperationDate,
            this.colOperationOperationType,
            this.colOperationNote});
            this.gvOperation.GridControl = this.gcOperation;
            this.gvOperation.Name = "gvOperation";
            // 
            // colOperationOperationDate
            // 
            this.colOperationOperationDate.Caption = "Дата операции";
            this.colOperationOperationDate.FieldName = "OperationDate";
            this.colOperationOperationDate.Name = "colOperationOperationDate";
            this.colOperationOperationDate.Visible = true;
            this.colOperationOperationDate.VisibleIndex = 0;
            // 
            // colOperationOperationType
            // 
            this.colOperationOperationType.Caption = "Вид операции";
            this.colOperationOperationType.FieldName = "OperationType.Name";
            this.colOperationOperationType.Name = "colOperationOperationType";
            this.colOperationOperationType.Visible = true;
            this.colOperationOperationType.VisibleIndex = 1;
            // 
            // colOperationNote
            // 
            this.colOperationNote.Caption = "Примечание";
            this.colOperationNote.FieldName = "Note";
            this.colOperationNote.Name = "colOperationNote";
            this.colOperationNote.Visible = true;
            this.colOperationNote.VisibleIndex = 2;
            // 
            // CarDataWinControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.tcArchive);
            this.Name = "CarDataWinControl";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmCheckup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCheckup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheckup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmOsago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOsago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOsago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMortgage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMortgage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMortgage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmConstraint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcConstraint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConstraint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmLeasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcLeasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLeasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOperation)).EndInit();
            this.tcArchive.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tcDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tcArchive;
        private System.Windows.Forms.TabPage tpRegistered;
        private System.Windows.Forms.TabPage tpArchive;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TabControl tcDetails;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colDataIssuedGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colDataCarNameAndMark;
        private DevExpress.XtraGrid.Columns.GridColumn colDataWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDataIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colDataPSMSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDataIssuedSvr;
        private DevExpress.XtraGrid.Columns.GridColumn colDataRegistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDataDeregistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDataCheckupDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDataNextCheckupDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDataInspectorate;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmCheckup;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcCheckup;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvCheckup;
        private System.Windows.Forms.TabPage tpCheckup;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupResultName;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupActSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupNextCheckupDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupNote;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmOsago;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcOsago;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvOsago;
        private System.Windows.Forms.TabPage tpOsago;
        private DevExpress.XtraGrid.Columns.GridColumn colOsagoSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colOsagoStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOsagoEndDate;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmMortgage;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcMortgage;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvMortgage;
        private System.Windows.Forms.TabPage tpMortgage;
        private DevExpress.XtraGrid.Columns.GridColumn colMortgageOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colMortgageMortgageContractNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colMortgageAgreementDate;
        private DevExpress.XtraGrid.Columns.GridColumn colMortgageAgreementEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colMortgageNote;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmConstraint;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcConstraint;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvConstraint;
        private System.Windows.Forms.TabPage tpConstraint;
        private DevExpress.XtraGrid.Columns.GridColumn colConstraintConstraintDate;
        private DevExpress.XtraGrid.Columns.GridColumn colConstraintConstraintReason;
        private DevExpress.XtraGrid.Columns.GridColumn colConstraintOrganisationName;
        private DevExpress.XtraGrid.Columns.GridColumn colConstraintDocumentType;
        private DevExpress.XtraGrid.Columns.GridColumn colConstraintDocumentNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmLeasing;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcLeasing;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvLeasing;
        private System.Windows.Forms.TabPage tpLeasing;
        private DevExpress.XtraGrid.Columns.GridColumn colLeasingContractNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colLeasingStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colLeasingEndDate;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmOperation;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcOperation;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvOperation;
        private System.Windows.Forms.TabPage tpOperation;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationOperationType;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationNote;
    }
}
