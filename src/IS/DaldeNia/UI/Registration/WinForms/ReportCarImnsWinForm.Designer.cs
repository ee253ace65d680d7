namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class ReportCarImnsWinForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl tcMain;
        private DevExpress.XtraTab.XtraTabPage tpData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colDataIsChecked;
        private DevExpress.XtraGrid.Columns.GridColumn colDataOperationTypeWithStealing;
        private DevExpress.XtraGrid.Columns.GridColumn colDataOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDataIssuedGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colDataCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colDataMark;
        private DevExpress.XtraGrid.Columns.GridColumn colDataVIN;
        private DevExpress.XtraGrid.Columns.GridColumn colDataIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colDataEnginePowerKW;
        private DevExpress.XtraGrid.Columns.GridColumn colDataEnginePowerLS;
        private DevExpress.XtraGrid.Columns.GridColumn colDataPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colDataInn;
        private DevExpress.XtraGrid.Columns.GridColumn colDataPersonAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colDataIsExported;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar barData;
        private DevExpress.XtraBars.BarDockControl barDockControlData;
        private System.Windows.Forms.Panel pnlData;
        private DevExpress.XtraEditors.LabelControl lblInspectorate;
        private DevExpress.XtraEditors.LookUpEdit leInspectorate;
        private DevExpress.XtraEditors.LabelControl lblImns;
        private DevExpress.XtraEditors.LookUpEdit leImns;
        private DevExpress.XtraEditors.LabelControl lblBegin;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deBegin;
        private DevExpress.XtraEditors.LabelControl lblEnd;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deEnd;
        private DevExpress.XtraEditors.ComboBoxEdit cbPersonType;
        private DevExpress.XtraEditors.SimpleButton btnFind;
        private DevExpress.XtraEditors.CheckEdit ceIsPowerNotEmpty;
        private DevExpress.XtraEditors.CheckEdit ceIsOnlyChangedPower;
        private DevExpress.XtraEditors.CheckEdit ceIsOnlyRegistered;
        private DevExpress.XtraEditors.CheckEdit ceIsAllOperation;
        private DevExpress.XtraEditors.CheckEdit ceWithStealing;
        private DevExpress.XtraEditors.CheckEdit ceCalculateEnginePower;
        private DevExpress.XtraEditors.LabelControl lblCityDistrict;
        private DevExpress.XtraEditors.TextEdit teCityDistrict;
        private DevExpress.XtraEditors.LabelControl lblInformationType;
        private DevExpress.XtraEditors.ComboBoxEdit cbInformationType;
        private DevExpress.XtraEditors.LabelControl lblExportPath;
        private DevExpress.XtraEditors.TextEdit teExportPath;
        private DevExpress.XtraEditors.CheckEdit ceArchive;
        private DevExpress.XtraEditors.CheckEdit ceVolume;
        private DevExpress.XtraEditors.CheckEdit ceTrailers;
        private DevExpress.XtraEditors.CheckEdit ceUseUniqueFileNumber;
        private DevExpress.XtraEditors.CheckEdit ceLogErrors;
        private DevExpress.XtraEditors.CheckEdit ceIsCorrecting;
        private DevExpress.XtraEditors.CheckEdit ceIsCorrectingPower;
        private DevExpress.XtraTab.XtraTabPage tpGibdd;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcGibdd;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvGibdd;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddIsChecked;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddTypeOperation;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddCurrentGRZ;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddMark;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddVIN;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddEnginePowerKW;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddJuridicalPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddMiddleName;
        private DevExpress.XtraGrid.Columns.GridColumn colGibddInn;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmGibdd;
        private DevExpress.XtraBars.Bar barGibdd;
        private DevExpress.XtraBars.BarDockControl barDockControlGibdd;
        private System.Windows.Forms.Panel pnlGibdd;
        private DevExpress.XtraEditors.LabelControl lblInspectorateGibdd;
        private DevExpress.XtraEditors.LookUpEdit leInspectorateGibdd;
        private DevExpress.XtraEditors.LabelControl lblImnsGibdd;
        private DevExpress.XtraEditors.LookUpEdit leImnsGibdd;
        private DevExpress.XtraEditors.LabelControl lblBeginGibdd;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deBeginGibdd;
        private DevExpress.XtraEditors.LabelControl lblEndGibdd;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deEndGibdd;
        private DevExpress.XtraEditors.ComboBoxEdit cbPersonTypeGibdd;
        private DevExpress.XtraEditors.SimpleButton btnFindGibdd;
        private DevExpress.XtraEditors.CheckEdit ceIsPowerNotEmptyGibdd;
        private DevExpress.XtraEditors.CheckEdit ceIsOnlyRegisteredGibdd;
        private DevExpress.XtraEditors.LabelControl lblCityDistrictGibdd;
        private DevExpress.XtraEditors.TextEdit teCityDistrictGibdd;
        private DevExpress.XtraEditors.LabelControl lblExportPathGibdd;
        private DevExpress.XtraEditors.TextEdit teExportPathGibdd;
        private DevExpress.XtraTab.XtraTabPage tpError;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcError;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvError;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorIsChecked;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorIssuedGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorMark;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorError;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorFileName;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorExportDate;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorIsErrorCorrected;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmError;
        private DevExpress.XtraBars.Bar barError;
        private DevExpress.XtraBars.BarDockControl barDockControlError;
        private System.Windows.Forms.Panel pnlError;
        private DevExpress.XtraEditors.LabelControl lblInspectorateError;
        private DevExpress.XtraEditors.LookUpEdit leInspectorateError;
        private DevExpress.XtraEditors.LabelControl lblBeginError;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deBeginError;
        private DevExpress.XtraEditors.LabelControl lblEndError;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deEndError;
        private DevExpress.XtraEditors.CheckEdit ceIsAllOperationError;
        private DevExpress.XtraEditors.CheckEdit ceWithStealingError;
        private DevExpress.XtraEditors.SimpleButton btnFindError;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tpData = new DevExpress.XtraTab.XtraTabPage();
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colDataIsChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataOperationTypeWithStealing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataIssuedGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataVIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataEnginePowerKW = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataEnginePowerLS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataInn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataPersonAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataIsExported = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.barData = new DevExpress.XtraBars.Bar();
            this.barDockControlData = new DevExpress.XtraBars.BarDockControl();
            this.pnlData = new System.Windows.Forms.Panel();
            this.lblInspectorate = new DevExpress.XtraEditors.LabelControl();
            this.leInspectorate = new DevExpress.XtraEditors.LookUpEdit();
            this.lblImns = new DevExpress.XtraEditors.LabelControl();
            this.leImns = new DevExpress.XtraEditors.LookUpEdit();
            this.lblBegin = new DevExpress.XtraEditors.LabelControl();
            this.deBegin = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lblEnd = new DevExpress.XtraEditors.LabelControl();
            this.deEnd = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.cbPersonType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnFind = new DevExpress.XtraEditors.SimpleButton();
            this.ceIsPowerNotEmpty = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsOnlyChangedPower = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsOnlyRegistered = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsAllOperation = new DevExpress.XtraEditors.CheckEdit();
            this.ceWithStealing = new DevExpress.XtraEditors.CheckEdit();
            this.ceCalculateEnginePower = new DevExpress.XtraEditors.CheckEdit();
            this.lblCityDistrict = new DevExpress.XtraEditors.LabelControl();
            this.teCityDistrict = new DevExpress.XtraEditors.TextEdit();
            this.lblInformationType = new DevExpress.XtraEditors.LabelControl();
            this.cbInformationType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExportPath = new DevExpress.XtraEditors.LabelControl();
            this.teExportPath = new DevExpress.XtraEditors.TextEdit();
            this.ceArchive = new DevExpress.XtraEditors.CheckEdit();
            this.ceVolume = new DevExpress.XtraEditors.CheckEdit();
            this.ceTrailers = new DevExpress.XtraEditors.CheckEdit();
            this.ceUseUniqueFileNumber = new DevExpress.XtraEditors.CheckEdit();
            this.ceLogErrors = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsCorrecting = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsCorrectingPower = new DevExpress.XtraEditors.CheckEdit();
            this.tpGibdd = new DevExpress.XtraTab.XtraTabPage();
            this.gcGibdd = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvGibdd = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colGibddIsChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGibddTypeOperation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGibddOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGibddCurrentGRZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGibddMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGibddVIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGibddIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGibddEnginePowerKW = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGibddJuridicalPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGibddFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGibddMiddleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGibddInn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmGibdd = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.barGibdd = new DevExpress.XtraBars.Bar();
            this.barDockControlGibdd = new DevExpress.XtraBars.BarDockControl();
            this.pnlGibdd = new System.Windows.Forms.Panel();
            this.lblInspectorateGibdd = new DevExpress.XtraEditors.LabelControl();
            this.leInspectorateGibdd = new DevExpress.XtraEditors.LookUpEdit();
            this.lblImnsGibdd = new DevExpress.XtraEditors.LabelControl();
            this.leImnsGibdd = new DevExpress.XtraEditors.LookUpEdit();
            this.lblBeginGibdd = new DevExpress.XtraEditors.LabelControl();
            this.deBeginGibdd = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lblEndGibdd = new DevExpress.XtraEditors.LabelControl();
            this.deEndGibdd = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.cbPersonTypeGibdd = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnFindGibdd = new DevExpress.XtraEditors.SimpleButton();
            this.ceIsPowerNotEmptyGibdd = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsOnlyRegisteredGibdd = new DevExpress.XtraEditors.CheckEdit();
            this.lblCityDistrictGibdd = new DevExpress.XtraEditors.LabelControl();
            this.teCityDistrictGibdd = new DevExpress.XtraEditors.TextEdit();
            this.lblExportPathGibdd = new DevExpress.XtraEditors.LabelControl();
            this.teExportPathGibdd = new DevExpress.XtraEditors.TextEdit();
            this.tpError = new DevExpress.XtraTab.XtraTabPage();
            this.gcError = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvError = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colErrorIsChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorIssuedGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorError = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorExportDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorIsErrorCorrected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmError = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.barError = new DevExpress.XtraBars.Bar();
            this.barDockControlError = new DevExpress.XtraBars.BarDockControl();
            this.pnlError = new System.Windows.Forms.Panel();
            this.lblInspectorateError = new DevExpress.XtraEditors.LabelControl();
            this.leInspectorateError = new DevExpress.XtraEditors.LookUpEdit();
            this.lblBeginError = new DevExpress.XtraEditors.LabelControl();
            this.deBeginError = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lblEndError = new DevExpress.XtraEditors.LabelControl();
            this.deEndError = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.ceIsAllOperationError = new DevExpress.XtraEditors.CheckEdit();
            this.ceWithStealingError = new DevExpress.XtraEditors.CheckEdit();
            this.btnFindError = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGibdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGibdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmGibdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmError)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpData.SuspendLayout();
            this.pnlData.SuspendLayout();
            this.tpGibdd.SuspendLayout();
            this.pnlGibdd.SuspendLayout();
            this.tpError.SuspendLayout();
            this.pnlError.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Name = "tcMain";
            this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpData,
            this.tpGibdd,
            this.tpError});
            this.tcMain.SelectedTabPage = this.tpData;
            // 
            // tpData
            // 
            this.tpData.Controls.Add(this.gcData);
            this.tpData.Controls.Add(this.pnlData);
            this.tpData.Controls.Add(this.barDockControlData);
            this.tpData.Name = "tpData";
            this.tpData.Text = "Сведения в ФНС";
            // 
            // gcData
            // 
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.TabIndex = 0;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDataIsChecked,
            this.colDataOperationTypeWithStealing,
            this.colDataOperationDate,
            this.colDataIssuedGrz,
            this.colDataCarName,
            this.colDataMark,
            this.colDataVIN,
            this.colDataIssueYear,
            this.colDataEnginePowerKW,
            this.colDataEnginePowerLS,
            this.colDataPersonName,
            this.colDataInn,
            this.colDataPersonAddress,
            this.colDataIsExported});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ColumnAutoWidth = true;
            this.gvData.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvData_RowStyle);
            // 
            // colDataIsChecked
            // 
            this.colDataIsChecked.Caption = "Отметка";
            this.colDataIsChecked.FieldName = "IsChecked";
            this.colDataIsChecked.Name = "colDataIsChecked";
            this.colDataIsChecked.OptionsColumn.AllowEdit = true;
            this.colDataIsChecked.OptionsColumn.ReadOnly = false;
            this.colDataIsChecked.Visible = true;
            this.colDataIsChecked.VisibleIndex = 0;
            // 
            // colDataOperationTypeWithStealing
            // 
            this.colDataOperationTypeWithStealing.Caption = "Операция";
            this.colDataOperationTypeWithStealing.FieldName = "OperationTypeWithStealing";
            this.colDataOperationTypeWithStealing.Name = "colDataOperationTypeWithStealing";
            this.colDataOperationTypeWithStealing.OptionsColumn.AllowEdit = false;
            this.colDataOperationTypeWithStealing.OptionsColumn.ReadOnly = true;
            this.colDataOperationTypeWithStealing.Visible = true;
            this.colDataOperationTypeWithStealing.VisibleIndex = 1;
            // 
            // colDataOperationDate
            // 
            this.colDataOperationDate.Caption = "Дата операции";
            this.colDataOperationDate.FieldName = "OperationDate";
            this.colDataOperationDate.Name = "colDataOperationDate";
            this.colDataOperationDate.OptionsColumn.AllowEdit = false;
            this.colDataOperationDate.OptionsColumn.ReadOnly = true;
            this.colDataOperationDate.Visible = true;
            this.colDataOperationDate.VisibleIndex = 2;
            // 
            // colDataIssuedGrz
            // 
            this.colDataIssuedGrz.Caption = "ГРЗ";
            this.colDataIssuedGrz.FieldName = "IssuedGrz";
            this.colDataIssuedGrz.Name = "colDataIssuedGrz";
            this.colDataIssuedGrz.OptionsColumn.AllowEdit = false;
            this.colDataIssuedGrz.OptionsColumn.ReadOnly = true;
            this.colDataIssuedGrz.Visible = true;
            this.colDataIssuedGrz.VisibleIndex = 3;
            // 
            // colDataCarName
            // 
            this.colDataCarName.Caption = "Наименование";
            this.colDataCarName.FieldName = "CarName";
            this.colDataCarName.Name = "colDataCarName";
            this.colDataCarName.OptionsColumn.AllowEdit = false;
            this.colDataCarName.OptionsColumn.ReadOnly = true;
            this.colDataCarName.Visible = true;
            this.colDataCarName.VisibleIndex = 4;
            // 
            // colDataMark
            // 
            this.colDataMark.Caption = "Марка";
            this.colDataMark.FieldName = "Mark";
            this.colDataMark.Name = "colDataMark";
            this.colDataMark.OptionsColumn.AllowEdit = false;
            this.colDataMark.OptionsColumn.ReadOnly = true;
            this.colDataMark.Visible = true;
            this.colDataMark.VisibleIndex = 5;
            // 
            // colDataVIN
            // 
            this.colDataVIN.Caption = "Заводской номер (VIN)";
            this.colDataVIN.FieldName = "VIN";
            this.colDataVIN.Name = "colDataVIN";
            this.colDataVIN.OptionsColumn.AllowEdit = false;
            this.colDataVIN.OptionsColumn.ReadOnly = true;
            this.colDataVIN.Visible = true;
            this.colDataVIN.VisibleIndex = 6;
            // 
            // colDataIssueYear
            // 
            this.colDataIssueYear.Caption = "Год выпуска";
            this.colDataIssueYear.FieldName = "IssueYear";
            this.colDataIssueYear.Name = "colDataIssueYear";
            this.colDataIssueYear.OptionsColumn.AllowEdit = false;
            this.colDataIssueYear.OptionsColumn.ReadOnly = true;
            this.colDataIssueYear.Visible = true;
            this.colDataIssueYear.VisibleIndex = 7;
            // 
            // colDataEnginePowerKW
            // 
            this.colDataEnginePowerKW.Caption = "Мощность, кВт";
            this.colDataEnginePowerKW.FieldName = "EnginePowerKW";
            this.colDataEnginePowerKW.Name = "colDataEnginePowerKW";
            this.colDataEnginePowerKW.OptionsColumn.AllowEdit = false;
            this.colDataEnginePowerKW.OptionsColumn.ReadOnly = true;
            this.colDataEnginePowerKW.Visible = true;
            this.colDataEnginePowerKW.VisibleIndex = 8;
            // 
            // colDataEnginePowerLS
            // 
            this.colDataEnginePowerLS.Caption = "Мощность, л.с.";
            this.colDataEnginePowerLS.FieldName = "EnginePowerLS";
            this.colDataEnginePowerLS.Name = "colDataEnginePowerLS";
            this.colDataEnginePowerLS.OptionsColumn.AllowEdit = false;
            this.colDataEnginePowerLS.OptionsColumn.ReadOnly = true;
            this.colDataEnginePowerLS.Visible = true;
            this.colDataEnginePowerLS.VisibleIndex = 9;
            // 
            // colDataPersonName
            // 
            this.colDataPersonName.Caption = "Владелец";
            this.colDataPersonName.FieldName = "PersonName";
            this.colDataPersonName.Name = "colDataPersonName";
            this.colDataPersonName.OptionsColumn.AllowEdit = false;
            this.colDataPersonName.OptionsColumn.ReadOnly = true;
            this.colDataPersonName.Visible = true;
            this.colDataPersonName.VisibleIndex = 10;
            // 
            // colDataInn
            // 
            this.colDataInn.Caption = "ИНН";
            this.colDataInn.FieldName = "Inn";
            this.colDataInn.Name = "colDataInn";
            this.colDataInn.OptionsColumn.AllowEdit = false;
            this.colDataInn.OptionsColumn.ReadOnly = true;
            this.colDataInn.Visible = true;
            this.colDataInn.VisibleIndex = 11;
            // 
            // colDataPersonAddress
            // 
            this.colDataPersonAddress.Caption = "Адрес";
            this.colDataPersonAddress.FieldName = "PersonAddress";
            this.colDataPersonAddress.Name = "colDataPersonAddress";
            this.colDataPersonAddress.OptionsColumn.AllowEdit = false;
            this.colDataPersonAddress.OptionsColumn.ReadOnly = true;
            this.colDataPersonAddress.Visible = true;
            this.colDataPersonAddress.VisibleIndex = 12;
            // 
            // colDataIsExported
            // 
            this.colDataIsExported.Caption = "Выгружено";
            this.colDataIsExported.FieldName = "IsExported";
            this.colDataIsExported.Name = "colDataIsExported";
            this.colDataIsExported.OptionsColumn.AllowEdit = false;
            this.colDataIsExported.OptionsColumn.ReadOnly = true;
            this.colDataIsExported.Visible = true;
            this.colDataIsExported.VisibleIndex = 13;
            // 
            // bmData
            // 
            this.bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barData});
            this.bmData.DockControls.Add(this.barDockControlData);
            this.bmData.Form = this.tpData;
            // 
            // barData
            // 
            this.barData.BarName = "Tools";
            this.barData.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barData.Text = "Tools";
            // 
            // barDockControlData
            // 
            this.barDockControlData.CausesValidation = false;
            this.barDockControlData.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.lblInspectorate);
            this.pnlData.Controls.Add(this.leInspectorate);
            this.pnlData.Controls.Add(this.lblImns);
            this.pnlData.Controls.Add(this.leImns);
            this.pnlData.Controls.Add(this.lblBegin);
            this.pnlData.Controls.Add(this.deBegin);
            this.pnlData.Controls.Add(this.lblEnd);
            this.pnlData.Controls.Add(this.deEnd);
            this.pnlData.Controls.Add(this.cbPersonType);
            this.pnlData.Controls.Add(this.btnFind);
            this.pnlData.Controls.Add(this.ceIsPowerNotEmpty);
            this.pnlData.Controls.Add(this.ceIsOnlyChangedPower);
            this.pnlData.Controls.Add(this.ceIsOnlyRegistered);
            this.pnlData.Controls.Add(this.ceIsAllOperation);
            this.pnlData.Controls.Add(this.ceWithStealing);
            this.pnlData.Controls.Add(this.ceCalculateEnginePower);
            this.pnlData.Controls.Add(this.lblCityDistrict);
            this.pnlData.Controls.Add(this.teCityDistrict);
            this.pnlData.Controls.Add(this.lblInformationType);
            this.pnlData.Controls.Add(this.cbInformationType);
            this.pnlData.Controls.Add(this.lblExportPath);
            this.pnlData.Controls.Add(this.teExportPath);
            this.pnlData.Controls.Add(this.ceArchive);
            this.pnlData.Controls.Add(this.ceVolume);
            this.pnlData.Controls.Add(this.ceTrailers);
            this.pnlData.Controls.Add(this.ceUseUniqueFileNumber);
            this.pnlData.Controls.Add(this.ceLogErrors);
            this.pnlData.Controls.Add(this.ceIsCorrecting);
            this.pnlData.Controls.Add(this.ceIsCorrectingPower);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(1184, 122);
            this.pnlData.TabIndex = 1;
            // 
            // lblInspectorate
            // 
            this.lblInspectorate.Location = new System.Drawing.Point(8, 11);
            this.lblInspectorate.Name = "lblInspectorate";
            this.lblInspectorate.Size = new System.Drawing.Size(60, 13);
            this.lblInspectorate.Text = "Инспекция";
            // 
            // leInspectorate
            // 
            this.leInspectorate.Location = new System.Drawing.Point(70, 8);
            this.leInspectorate.Name = "leInspectorate";
            this.leInspectorate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leInspectorate.Size = new System.Drawing.Size(180, 20);
            this.leInspectorate.TabIndex = 1;
            this.leInspectorate.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblImns
            // 
            this.lblImns.Location = new System.Drawing.Point(260, 11);
            this.lblImns.Name = "lblImns";
            this.lblImns.Size = new System.Drawing.Size(90, 13);
            this.lblImns.Text = "Налоговый орган";
            // 
            // leImns
            // 
            this.leImns.Location = new System.Drawing.Point(352, 8);
            this.leImns.Name = "leImns";
            this.leImns.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leImns.Size = new System.Drawing.Size(180, 20);
            this.leImns.TabIndex = 3;
            this.leImns.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblBegin
            // 
            this.lblBegin.Location = new System.Drawing.Point(542, 11);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(50, 13);
            this.lblBegin.Text = "Период с";
            // 
            // deBegin
            // 
            this.deBegin.Location = new System.Drawing.Point(594, 8);
            this.deBegin.Name = "deBegin";
            this.deBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBegin.Size = new System.Drawing.Size(100, 20);
            this.deBegin.TabIndex = 5;
            this.deBegin.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblEnd
            // 
            this.lblEnd.Location = new System.Drawing.Point(700, 11);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(16, 13);
            this.lblEnd.Text = "по";
            // 
            // deEnd
            // 
            this.deEnd.Location = new System.Drawing.Point(718, 8);
            this.deEnd.Name = "deEnd";
            this.deEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEnd.Size = new System.Drawing.Size(100, 20);
            this.deEnd.TabIndex = 7;
            this.deEnd.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // cbPersonType
            // 
            this.cbPersonType.Location = new System.Drawing.Point(828, 8);
            this.cbPersonType.Name = "cbPersonType";
            this.cbPersonType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPersonType.Size = new System.Drawing.Size(130, 20);
            this.cbPersonType.TabIndex = 8;
            this.cbPersonType.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            this.cbPersonType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(968, 6);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(90, 24);
            this.btnFind.TabIndex = 9;
            this.btnFind.Text = "Найти";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // ceIsPowerNotEmpty
            // 
            this.ceIsPowerNotEmpty.Location = new System.Drawing.Point(8, 36);
            this.ceIsPowerNotEmpty.Name = "ceIsPowerNotEmpty";
            this.ceIsPowerNotEmpty.Size = new System.Drawing.Size(130, 19);
            this.ceIsPowerNotEmpty.TabIndex = 10;
            this.ceIsPowerNotEmpty.Properties.Caption = "Мощность указана";
            this.ceIsPowerNotEmpty.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceIsOnlyChangedPower
            // 
            this.ceIsOnlyChangedPower.Location = new System.Drawing.Point(142, 36);
            this.ceIsOnlyChangedPower.Name = "ceIsOnlyChangedPower";
            this.ceIsOnlyChangedPower.Size = new System.Drawing.Size(180, 19);
            this.ceIsOnlyChangedPower.TabIndex = 11;
            this.ceIsOnlyChangedPower.Properties.Caption = "Только изменение мощности";
            this.ceIsOnlyChangedPower.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceIsOnlyRegistered
            // 
            this.ceIsOnlyRegistered.Location = new System.Drawing.Point(326, 36);
            this.ceIsOnlyRegistered.Name = "ceIsOnlyRegistered";
            this.ceIsOnlyRegistered.Size = new System.Drawing.Size(180, 19);
            this.ceIsOnlyRegistered.TabIndex = 12;
            this.ceIsOnlyRegistered.Properties.Caption = "Только зарегистрированные";
            this.ceIsOnlyRegistered.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceIsAllOperation
            // 
            this.ceIsAllOperation.Location = new System.Drawing.Point(510, 36);
            this.ceIsAllOperation.Name = "ceIsAllOperation";
            this.ceIsAllOperation.Size = new System.Drawing.Size(110, 19);
            this.ceIsAllOperation.TabIndex = 13;
            this.ceIsAllOperation.Properties.Caption = "Все операции";
            this.ceIsAllOperation.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceWithStealing
            // 
            this.ceWithStealing.Location = new System.Drawing.Point(624, 36);
            this.ceWithStealing.Name = "ceWithStealing";
            this.ceWithStealing.Size = new System.Drawing.Size(130, 19);
            this.ceWithStealing.TabIndex = 14;
            this.ceWithStealing.Properties.Caption = "Сведения о кражах";
            this.ceWithStealing.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceCalculateEnginePower
            // 
            this.ceCalculateEnginePower.Location = new System.Drawing.Point(758, 36);
            this.ceCalculateEnginePower.Name = "ceCalculateEnginePower";
            this.ceCalculateEnginePower.Size = new System.Drawing.Size(150, 19);
            this.ceCalculateEnginePower.TabIndex = 15;
            this.ceCalculateEnginePower.Properties.Caption = "Определять мощность";
            this.ceCalculateEnginePower.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblCityDistrict
            // 
            this.lblCityDistrict.Location = new System.Drawing.Point(912, 39);
            this.lblCityDistrict.Name = "lblCityDistrict";
            this.lblCityDistrict.Size = new System.Drawing.Size(100, 13);
            this.lblCityDistrict.Text = "Муниц. образование";
            // 
            // teCityDistrict
            // 
            this.teCityDistrict.Location = new System.Drawing.Point(1014, 36);
            this.teCityDistrict.Name = "teCityDistrict";
            this.teCityDistrict.Size = new System.Drawing.Size(140, 20);
            this.teCityDistrict.TabIndex = 17;
            this.teCityDistrict.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblInformationType
            // 
            this.lblInformationType.Location = new System.Drawing.Point(8, 67);
            this.lblInformationType.Name = "lblInformationType";
            this.lblInformationType.Size = new System.Drawing.Size(70, 13);
            this.lblInformationType.Text = "Тип сведений";
            // 
            // cbInformationType
            // 
            this.cbInformationType.Location = new System.Drawing.Point(80, 64);
            this.cbInformationType.Name = "cbInformationType";
            this.cbInformationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbInformationType.Size = new System.Drawing.Size(140, 20);
            this.cbInformationType.TabIndex = 19;
            this.cbInformationType.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            this.cbInformationType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblExportPath
            // 
            this.lblExportPath.Location = new System.Drawing.Point(230, 67);
            this.lblExportPath.Name = "lblExportPath";
            this.lblExportPath.Size = new System.Drawing.Size(36, 13);
            this.lblExportPath.Text = "Папка";
            // 
            // teExportPath
            // 
            this.teExportPath.Location = new System.Drawing.Point(268, 64);
            this.teExportPath.Name = "teExportPath";
            this.teExportPath.Size = new System.Drawing.Size(220, 20);
            this.teExportPath.TabIndex = 21;
            this.teExportPath.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceArchive
            // 
            this.ceArchive.Location = new System.Drawing.Point(496, 64);
            this.ceArchive.Name = "ceArchive";
            this.ceArchive.Size = new System.Drawing.Size(100, 19);
            this.ceArchive.TabIndex = 22;
            this.ceArchive.Properties.Caption = "Архивировать";
            this.ceArchive.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceVolume
            // 
            this.ceVolume.Location = new System.Drawing.Point(598, 64);
            this.ceVolume.Name = "ceVolume";
            this.ceVolume.Size = new System.Drawing.Size(130, 19);
            this.ceVolume.TabIndex = 23;
            this.ceVolume.Properties.Caption = "Разбивать на тома";
            this.ceVolume.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceTrailers
            // 
            this.ceTrailers.Location = new System.Drawing.Point(730, 64);
            this.ceTrailers.Name = "ceTrailers";
            this.ceTrailers.Size = new System.Drawing.Size(100, 19);
            this.ceTrailers.TabIndex = 24;
            this.ceTrailers.Properties.Caption = "С прицепами";
            this.ceTrailers.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceUseUniqueFileNumber
            // 
            this.ceUseUniqueFileNumber.Location = new System.Drawing.Point(832, 64);
            this.ceUseUniqueFileNumber.Name = "ceUseUniqueFileNumber";
            this.ceUseUniqueFileNumber.Size = new System.Drawing.Size(170, 19);
            this.ceUseUniqueFileNumber.TabIndex = 25;
            this.ceUseUniqueFileNumber.Properties.Caption = "Уникальный номер файла";
            this.ceUseUniqueFileNumber.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceLogErrors
            // 
            this.ceLogErrors.Location = new System.Drawing.Point(8, 92);
            this.ceLogErrors.Name = "ceLogErrors";
            this.ceLogErrors.Size = new System.Drawing.Size(130, 19);
            this.ceLogErrors.TabIndex = 26;
            this.ceLogErrors.Properties.Caption = "Отчет об ошибках";
            this.ceLogErrors.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceIsCorrecting
            // 
            this.ceIsCorrecting.Location = new System.Drawing.Point(142, 92);
            this.ceIsCorrecting.Name = "ceIsCorrecting";
            this.ceIsCorrecting.Size = new System.Drawing.Size(130, 19);
            this.ceIsCorrecting.TabIndex = 27;
            this.ceIsCorrecting.Properties.Caption = "Корректирующие";
            this.ceIsCorrecting.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceIsCorrectingPower
            // 
            this.ceIsCorrectingPower.Location = new System.Drawing.Point(276, 92);
            this.ceIsCorrectingPower.Name = "ceIsCorrectingPower";
            this.ceIsCorrectingPower.Size = new System.Drawing.Size(200, 19);
            this.ceIsCorrectingPower.TabIndex = 28;
            this.ceIsCorrectingPower.Properties.Caption = "Корректирующие по мощности";
            this.ceIsCorrectingPower.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // tpGibdd
            // 
            this.tpGibdd.Controls.Add(this.gcGibdd);
            this.tpGibdd.Controls.Add(this.pnlGibdd);
            this.tpGibdd.Controls.Add(this.barDockControlGibdd);
            this.tpGibdd.Name = "tpGibdd";
            this.tpGibdd.Text = "Обмен с ГИБДД";
            // 
            // gcGibdd
            // 
            this.gcGibdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGibdd.MainView = this.gvGibdd;
            this.gcGibdd.Name = "gcGibdd";
            this.gcGibdd.TabIndex = 0;
            this.gcGibdd.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGibdd});
            // 
            // gvGibdd
            // 
            this.gvGibdd.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGibddIsChecked,
            this.colGibddTypeOperation,
            this.colGibddOperationDate,
            this.colGibddCurrentGRZ,
            this.colGibddMark,
            this.colGibddVIN,
            this.colGibddIssueYear,
            this.colGibddEnginePowerKW,
            this.colGibddJuridicalPersonName,
            this.colGibddFirstName,
            this.colGibddMiddleName,
            this.colGibddInn});
            this.gvGibdd.GridControl = this.gcGibdd;
            this.gvGibdd.Name = "gvGibdd";
            this.gvGibdd.OptionsView.ColumnAutoWidth = true;
            // 
            // colGibddIsChecked
            // 
            this.colGibddIsChecked.Caption = "Отметка";
            this.colGibddIsChecked.FieldName = "IsChecked";
            this.colGibddIsChecked.Name = "colGibddIsChecked";
            this.colGibddIsChecked.OptionsColumn.AllowEdit = true;
            this.colGibddIsChecked.OptionsColumn.ReadOnly = false;
            this.colGibddIsChecked.Visible = true;
            this.colGibddIsChecked.VisibleIndex = 0;
            // 
            // colGibddTypeOperation
            // 
            this.colGibddTypeOperation.Caption = "Тип операции";
            this.colGibddTypeOperation.FieldName = "TypeOperation";
            this.colGibddTypeOperation.Name = "colGibddTypeOperation";
            this.colGibddTypeOperation.OptionsColumn.AllowEdit = false;
            this.colGibddTypeOperation.OptionsColumn.ReadOnly = true;
            this.colGibddTypeOperation.Visible = true;
            this.colGibddTypeOperation.VisibleIndex = 1;
            // 
            // colGibddOperationDate
            // 
            this.colGibddOperationDate.Caption = "Дата операции";
            this.colGibddOperationDate.FieldName = "OperationDate";
            this.colGibddOperationDate.Name = "colGibddOperationDate";
            this.colGibddOperationDate.OptionsColumn.AllowEdit = false;
            this.colGibddOperationDate.OptionsColumn.ReadOnly = true;
            this.colGibddOperationDate.Visible = true;
            this.colGibddOperationDate.VisibleIndex = 2;
            // 
            // colGibddCurrentGRZ
            // 
            this.colGibddCurrentGRZ.Caption = "ГРЗ";
            this.colGibddCurrentGRZ.FieldName = "CurrentGRZ";
            this.colGibddCurrentGRZ.Name = "colGibddCurrentGRZ";
            this.colGibddCurrentGRZ.OptionsColumn.AllowEdit = false;
            this.colGibddCurrentGRZ.OptionsColumn.ReadOnly = true;
            this.colGibddCurrentGRZ.Visible = true;
            this.colGibddCurrentGRZ.VisibleIndex = 3;
            // 
            // colGibddMark
            // 
            this.colGibddMark.Caption = "Марка";
            this.colGibddMark.FieldName = "Mark";
            this.colGibddMark.Name = "colGibddMark";
            this.colGibddMark.OptionsColumn.AllowEdit = false;
            this.colGibddMark.OptionsColumn.ReadOnly = true;
            this.colGibddMark.Visible = true;
            this.colGibddMark.VisibleIndex = 4;
            // 
            // colGibddVIN
            // 
            this.colGibddVIN.Caption = "Заводской номер (VIN)";
            this.colGibddVIN.FieldName = "VIN";
            this.colGibddVIN.Name = "colGibddVIN";
            this.colGibddVIN.OptionsColumn.AllowEdit = false;
            this.colGibddVIN.OptionsColumn.ReadOnly = true;
            this.colGibddVIN.Visible = true;
            this.colGibddVIN.VisibleIndex = 5;
            // 
            // colGibddIssueYear
            // 
            this.colGibddIssueYear.Caption = "Год выпуска";
            this.colGibddIssueYear.FieldName = "IssueYear";
            this.colGibddIssueYear.Name = "colGibddIssueYear";
            this.colGibddIssueYear.OptionsColumn.AllowEdit = false;
            this.colGibddIssueYear.OptionsColumn.ReadOnly = true;
            this.colGibddIssueYear.Visible = true;
            this.colGibddIssueYear.VisibleIndex = 6;
            // 
            // colGibddEnginePowerKW
            // 
            this.colGibddEnginePowerKW.Caption = "Мощность, кВт";
            this.colGibddEnginePowerKW.FieldName = "EnginePowerKW";
            this.colGibddEnginePowerKW.Name = "colGibddEnginePowerKW";
            this.colGibddEnginePowerKW.OptionsColumn.AllowEdit = false;
            this.colGibddEnginePowerKW.OptionsColumn.ReadOnly = true;
            this.colGibddEnginePowerKW.Visible = true;
            this.colGibddEnginePowerKW.VisibleIndex = 7;
            // 
            // colGibddJuridicalPersonName
            // 
            this.colGibddJuridicalPersonName.Caption = "Владелец (наименование, фамилия)";
            this.colGibddJuridicalPersonName.FieldName = "JuridicalPersonName";
            this.colGibddJuridicalPersonName.Name = "colGibddJuridicalPersonName";
            this.colGibddJuridicalPersonName.OptionsColumn.AllowEdit = false;
            this.colGibddJuridicalPersonName.OptionsColumn.ReadOnly = true;
            this.colGibddJuridicalPersonName.Visible = true;
            this.colGibddJuridicalPersonName.VisibleIndex = 8;
            // 
            // colGibddFirstName
            // 
            this.colGibddFirstName.Caption = "Имя";
            this.colGibddFirstName.FieldName = "FirstName";
            this.colGibddFirstName.Name = "colGibddFirstName";
            this.colGibddFirstName.OptionsColumn.AllowEdit = false;
            this.colGibddFirstName.OptionsColumn.ReadOnly = true;
            this.colGibddFirstName.Visible = true;
            this.colGibddFirstName.VisibleIndex = 9;
            // 
            // colGibddMiddleName
            // 
            this.colGibddMiddleName.Caption = "Отчество";
            this.colGibddMiddleName.FieldName = "MiddleName";
            this.colGibddMiddleName.Name = "colGibddMiddleName";
            this.colGibddMiddleName.OptionsColumn.AllowEdit = false;
            this.colGibddMiddleName.OptionsColumn.ReadOnly = true;
            this.colGibddMiddleName.Visible = true;
            this.colGibddMiddleName.VisibleIndex = 10;
            // 
            // colGibddInn
            // 
            this.colGibddInn.Caption = "ИНН";
            this.colGibddInn.FieldName = "Inn";
            this.colGibddInn.Name = "colGibddInn";
            this.colGibddInn.OptionsColumn.AllowEdit = false;
            this.colGibddInn.OptionsColumn.ReadOnly = true;
            this.colGibddInn.Visible = true;
            this.colGibddInn.VisibleIndex = 11;
            // 
            // bmGibdd
            // 
            this.bmGibdd.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barGibdd});
            this.bmGibdd.DockControls.Add(this.barDockControlGibdd);
            this.bmGibdd.Form = this.tpGibdd;
            // 
            // barGibdd
            // 
            this.barGibdd.BarName = "Tools";
            this.barGibdd.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barGibdd.Text = "Tools";
            // 
            // barDockControlGibdd
            // 
            this.barDockControlGibdd.CausesValidation = false;
            this.barDockControlGibdd.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // pnlGibdd
            // 
            this.pnlGibdd.Controls.Add(this.lblInspectorateGibdd);
            this.pnlGibdd.Controls.Add(this.leInspectorateGibdd);
            this.pnlGibdd.Controls.Add(this.lblImnsGibdd);
            this.pnlGibdd.Controls.Add(this.leImnsGibdd);
            this.pnlGibdd.Controls.Add(this.lblBeginGibdd);
            this.pnlGibdd.Controls.Add(this.deBeginGibdd);
            this.pnlGibdd.Controls.Add(this.lblEndGibdd);
            this.pnlGibdd.Controls.Add(this.deEndGibdd);
            this.pnlGibdd.Controls.Add(this.cbPersonTypeGibdd);
            this.pnlGibdd.Controls.Add(this.btnFindGibdd);
            this.pnlGibdd.Controls.Add(this.ceIsPowerNotEmptyGibdd);
            this.pnlGibdd.Controls.Add(this.ceIsOnlyRegisteredGibdd);
            this.pnlGibdd.Controls.Add(this.lblCityDistrictGibdd);
            this.pnlGibdd.Controls.Add(this.teCityDistrictGibdd);
            this.pnlGibdd.Controls.Add(this.lblExportPathGibdd);
            this.pnlGibdd.Controls.Add(this.teExportPathGibdd);
            this.pnlGibdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGibdd.Name = "pnlGibdd";
            this.pnlGibdd.Size = new System.Drawing.Size(1184, 66);
            this.pnlGibdd.TabIndex = 1;
            // 
            // lblInspectorateGibdd
            // 
            this.lblInspectorateGibdd.Location = new System.Drawing.Point(8, 11);
            this.lblInspectorateGibdd.Name = "lblInspectorateGibdd";
            this.lblInspectorateGibdd.Size = new System.Drawing.Size(60, 13);
            this.lblInspectorateGibdd.Text = "Инспекция";
            // 
            // leInspectorateGibdd
            // 
            this.leInspectorateGibdd.Location = new System.Drawing.Point(70, 8);
            this.leInspectorateGibdd.Name = "leInspectorateGibdd";
            this.leInspectorateGibdd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leInspectorateGibdd.Size = new System.Drawing.Size(180, 20);
            this.leInspectorateGibdd.TabIndex = 1;
            this.leInspectorateGibdd.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblImnsGibdd
            // 
            this.lblImnsGibdd.Location = new System.Drawing.Point(260, 11);
            this.lblImnsGibdd.Name = "lblImnsGibdd";
            this.lblImnsGibdd.Size = new System.Drawing.Size(90, 13);
            this.lblImnsGibdd.Text = "Налоговый орган";
            // 
            // leImnsGibdd
            // 
            this.leImnsGibdd.Location = new System.Drawing.Point(352, 8);
            this.leImnsGibdd.Name = "leImnsGibdd";
            this.leImnsGibdd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leImnsGibdd.Size = new System.Drawing.Size(180, 20);
            this.leImnsGibdd.TabIndex = 3;
            this.leImnsGibdd.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblBeginGibdd
            // 
            this.lblBeginGibdd.Location = new System.Drawing.Point(542, 11);
            this.lblBeginGibdd.Name = "lblBeginGibdd";
            this.lblBeginGibdd.Size = new System.Drawing.Size(50, 13);
            this.lblBeginGibdd.Text = "Период с";
            // 
            // deBeginGibdd
            // 
            this.deBeginGibdd.Location = new System.Drawing.Point(594, 8);
            this.deBeginGibdd.Name = "deBeginGibdd";
            this.deBeginGibdd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBeginGibdd.Size = new System.Drawing.Size(100, 20);
            this.deBeginGibdd.TabIndex = 5;
            this.deBeginGibdd.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblEndGibdd
            // 
            this.lblEndGibdd.Location = new System.Drawing.Point(700, 11);
            this.lblEndGibdd.Name = "lblEndGibdd";
            this.lblEndGibdd.Size = new System.Drawing.Size(16, 13);
            this.lblEndGibdd.Text = "по";
            // 
            // deEndGibdd
            // 
            this.deEndGibdd.Location = new System.Drawing.Point(718, 8);
            this.deEndGibdd.Name = "deEndGibdd";
            this.deEndGibdd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEndGibdd.Size = new System.Drawing.Size(100, 20);
            this.deEndGibdd.TabIndex = 7;
            this.deEndGibdd.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // cbPersonTypeGibdd
            // 
            this.cbPersonTypeGibdd.Location = new System.Drawing.Point(828, 8);
            this.cbPersonTypeGibdd.Name = "cbPersonTypeGibdd";
            this.cbPersonTypeGibdd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPersonTypeGibdd.Size = new System.Drawing.Size(130, 20);
            this.cbPersonTypeGibdd.TabIndex = 8;
            this.cbPersonTypeGibdd.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            this.cbPersonTypeGibdd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnFindGibdd
            // 
            this.btnFindGibdd.Location = new System.Drawing.Point(968, 6);
            this.btnFindGibdd.Name = "btnFindGibdd";
            this.btnFindGibdd.Size = new System.Drawing.Size(90, 24);
            this.btnFindGibdd.TabIndex = 9;
            this.btnFindGibdd.Text = "Найти";
            this.btnFindGibdd.Click += new System.EventHandler(this.btnFindGibdd_Click);
            // 
            // ceIsPowerNotEmptyGibdd
            // 
            this.ceIsPowerNotEmptyGibdd.Location = new System.Drawing.Point(8, 36);
            this.ceIsPowerNotEmptyGibdd.Name = "ceIsPowerNotEmptyGibdd";
            this.ceIsPowerNotEmptyGibdd.Size = new System.Drawing.Size(130, 19);
            this.ceIsPowerNotEmptyGibdd.TabIndex = 10;
            this.ceIsPowerNotEmptyGibdd.Properties.Caption = "Мощность указана";
            this.ceIsPowerNotEmptyGibdd.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceIsOnlyRegisteredGibdd
            // 
            this.ceIsOnlyRegisteredGibdd.Location = new System.Drawing.Point(142, 36);
            this.ceIsOnlyRegisteredGibdd.Name = "ceIsOnlyRegisteredGibdd";
            this.ceIsOnlyRegisteredGibdd.Size = new System.Drawing.Size(180, 19);
            this.ceIsOnlyRegisteredGibdd.TabIndex = 11;
            this.ceIsOnlyRegisteredGibdd.Properties.Caption = "Только зарегистрированные";
            this.ceIsOnlyRegisteredGibdd.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblCityDistrictGibdd
            // 
            this.lblCityDistrictGibdd.Location = new System.Drawing.Point(330, 39);
            this.lblCityDistrictGibdd.Name = "lblCityDistrictGibdd";
            this.lblCityDistrictGibdd.Size = new System.Drawing.Size(100, 13);
            this.lblCityDistrictGibdd.Text = "Муниц. образование";
            // 
            // teCityDistrictGibdd
            // 
            this.teCityDistrictGibdd.Location = new System.Drawing.Point(432, 36);
            this.teCityDistrictGibdd.Name = "teCityDistrictGibdd";
            this.teCityDistrictGibdd.Size = new System.Drawing.Size(140, 20);
            this.teCityDistrictGibdd.TabIndex = 13;
            this.teCityDistrictGibdd.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblExportPathGibdd
            // 
            this.lblExportPathGibdd.Location = new System.Drawing.Point(582, 39);
            this.lblExportPathGibdd.Name = "lblExportPathGibdd";
            this.lblExportPathGibdd.Size = new System.Drawing.Size(36, 13);
            this.lblExportPathGibdd.Text = "Папка";
            // 
            // teExportPathGibdd
            // 
            this.teExportPathGibdd.Location = new System.Drawing.Point(620, 36);
            this.teExportPathGibdd.Name = "teExportPathGibdd";
            this.teExportPathGibdd.Size = new System.Drawing.Size(240, 20);
            this.teExportPathGibdd.TabIndex = 15;
            this.teExportPathGibdd.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // tpError
            // 
            this.tpError.Controls.Add(this.gcError);
            this.tpError.Controls.Add(this.pnlError);
            this.tpError.Controls.Add(this.barDockControlError);
            this.tpError.Name = "tpError";
            this.tpError.Text = "Ошибки протоколов";
            // 
            // gcError
            // 
            this.gcError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcError.MainView = this.gvError;
            this.gcError.Name = "gcError";
            this.gcError.TabIndex = 0;
            this.gcError.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvError});
            // 
            // gvError
            // 
            this.gvError.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colErrorIsChecked,
            this.colErrorOperationDate,
            this.colErrorIssuedGrz,
            this.colErrorMark,
            this.colErrorPersonName,
            this.colErrorError,
            this.colErrorFileName,
            this.colErrorExportDate,
            this.colErrorIsErrorCorrected});
            this.gvError.GridControl = this.gcError;
            this.gvError.Name = "gvError";
            this.gvError.OptionsView.ColumnAutoWidth = true;
            this.gvError.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvError_RowStyle);
            // 
            // colErrorIsChecked
            // 
            this.colErrorIsChecked.Caption = "Отметка";
            this.colErrorIsChecked.FieldName = "IsChecked";
            this.colErrorIsChecked.Name = "colErrorIsChecked";
            this.colErrorIsChecked.OptionsColumn.AllowEdit = true;
            this.colErrorIsChecked.OptionsColumn.ReadOnly = false;
            this.colErrorIsChecked.Visible = true;
            this.colErrorIsChecked.VisibleIndex = 0;
            // 
            // colErrorOperationDate
            // 
            this.colErrorOperationDate.Caption = "Дата операции";
            this.colErrorOperationDate.FieldName = "OperationDate";
            this.colErrorOperationDate.Name = "colErrorOperationDate";
            this.colErrorOperationDate.OptionsColumn.AllowEdit = false;
            this.colErrorOperationDate.OptionsColumn.ReadOnly = true;
            this.colErrorOperationDate.Visible = true;
            this.colErrorOperationDate.VisibleIndex = 1;
            // 
            // colErrorIssuedGrz
            // 
            this.colErrorIssuedGrz.Caption = "ГРЗ";
            this.colErrorIssuedGrz.FieldName = "IssuedGrz";
            this.colErrorIssuedGrz.Name = "colErrorIssuedGrz";
            this.colErrorIssuedGrz.OptionsColumn.AllowEdit = false;
            this.colErrorIssuedGrz.OptionsColumn.ReadOnly = true;
            this.colErrorIssuedGrz.Visible = true;
            this.colErrorIssuedGrz.VisibleIndex = 2;
            // 
            // colErrorMark
            // 
            this.colErrorMark.Caption = "Марка";
            this.colErrorMark.FieldName = "Mark";
            this.colErrorMark.Name = "colErrorMark";
            this.colErrorMark.OptionsColumn.AllowEdit = false;
            this.colErrorMark.OptionsColumn.ReadOnly = true;
            this.colErrorMark.Visible = true;
            this.colErrorMark.VisibleIndex = 3;
            // 
            // colErrorPersonName
            // 
            this.colErrorPersonName.Caption = "Владелец";
            this.colErrorPersonName.FieldName = "PersonName";
            this.colErrorPersonName.Name = "colErrorPersonName";
            this.colErrorPersonName.OptionsColumn.AllowEdit = false;
            this.colErrorPersonName.OptionsColumn.ReadOnly = true;
            this.colErrorPersonName.Visible = true;
            this.colErrorPersonName.VisibleIndex = 4;
            // 
            // colErrorError
            // 
            this.colErrorError.Caption = "Ошибка";
            this.colErrorError.FieldName = "Error";
            this.colErrorError.Name = "colErrorError";
            this.colErrorError.OptionsColumn.AllowEdit = false;
            this.colErrorError.OptionsColumn.ReadOnly = true;
            this.colErrorError.Visible = true;
            this.colErrorError.VisibleIndex = 5;
            // 
            // colErrorFileName
            // 
            this.colErrorFileName.Caption = "Файл";
            this.colErrorFileName.FieldName = "FileName";
            this.colErrorFileName.Name = "colErrorFileName";
            this.colErrorFileName.OptionsColumn.AllowEdit = false;
            this.colErrorFileName.OptionsColumn.ReadOnly = true;
            this.colErrorFileName.Visible = true;
            this.colErrorFileName.VisibleIndex = 6;
            // 
            // colErrorExportDate
            // 
            this.colErrorExportDate.Caption = "Дата выгрузки";
            this.colErrorExportDate.FieldName = "ExportDate";
            this.colErrorExportDate.Name = "colErrorExportDate";
            this.colErrorExportDate.OptionsColumn.AllowEdit = false;
            this.colErrorExportDate.OptionsColumn.ReadOnly = true;
            this.colErrorExportDate.Visible = true;
            this.colErrorExportDate.VisibleIndex = 7;
            // 
            // colErrorIsErrorCorrected
            // 
            this.colErrorIsErrorCorrected.Caption = "Исправлено";
            this.colErrorIsErrorCorrected.FieldName = "IsErrorCorrected";
            this.colErrorIsErrorCorrected.Name = "colErrorIsErrorCorrected";
            this.colErrorIsErrorCorrected.OptionsColumn.AllowEdit = false;
            this.colErrorIsErrorCorrected.OptionsColumn.ReadOnly = true;
            this.colErrorIsErrorCorrected.Visible = true;
            this.colErrorIsErrorCorrected.VisibleIndex = 8;
            // 
            // bmError
            // 
            this.bmError.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barError});
            this.bmError.DockControls.Add(this.barDockControlError);
            this.bmError.Form = this.tpError;
            // 
            // barError
            // 
            this.barError.BarName = "Tools";
            this.barError.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barError.Text = "Tools";
            // 
            // barDockControlError
            // 
            this.barDockControlError.CausesValidation = false;
            this.barDockControlError.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // pnlError
            // 
            this.pnlError.Controls.Add(this.lblInspectorateError);
            this.pnlError.Controls.Add(this.leInspectorateError);
            this.pnlError.Controls.Add(this.lblBeginError);
            this.pnlError.Controls.Add(this.deBeginError);
            this.pnlError.Controls.Add(this.lblEndError);
            this.pnlError.Controls.Add(this.deEndError);
            this.pnlError.Controls.Add(this.ceIsAllOperationError);
            this.pnlError.Controls.Add(this.ceWithStealingError);
            this.pnlError.Controls.Add(this.btnFindError);
            this.pnlError.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(1184, 38);
            this.pnlError.TabIndex = 1;
            // 
            // lblInspectorateError
            // 
            this.lblInspectorateError.Location = new System.Drawing.Point(8, 11);
            this.lblInspectorateError.Name = "lblInspectorateError";
            this.lblInspectorateError.Size = new System.Drawing.Size(60, 13);
            this.lblInspectorateError.Text = "Инспекция";
            // 
            // leInspectorateError
            // 
            this.leInspectorateError.Location = new System.Drawing.Point(70, 8);
            this.leInspectorateError.Name = "leInspectorateError";
            this.leInspectorateError.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leInspectorateError.Size = new System.Drawing.Size(180, 20);
            this.leInspectorateError.TabIndex = 1;
            this.leInspectorateError.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblBeginError
            // 
            this.lblBeginError.Location = new System.Drawing.Point(260, 11);
            this.lblBeginError.Name = "lblBeginError";
            this.lblBeginError.Size = new System.Drawing.Size(50, 13);
            this.lblBeginError.Text = "Период с";
            // 
            // deBeginError
            // 
            this.deBeginError.Location = new System.Drawing.Point(312, 8);
            this.deBeginError.Name = "deBeginError";
            this.deBeginError.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBeginError.Size = new System.Drawing.Size(100, 20);
            this.deBeginError.TabIndex = 3;
            this.deBeginError.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // lblEndError
            // 
            this.lblEndError.Location = new System.Drawing.Point(418, 11);
            this.lblEndError.Name = "lblEndError";
            this.lblEndError.Size = new System.Drawing.Size(16, 13);
            this.lblEndError.Text = "по";
            // 
            // deEndError
            // 
            this.deEndError.Location = new System.Drawing.Point(436, 8);
            this.deEndError.Name = "deEndError";
            this.deEndError.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEndError.Size = new System.Drawing.Size(100, 20);
            this.deEndError.TabIndex = 5;
            this.deEndError.EditValueChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceIsAllOperationError
            // 
            this.ceIsAllOperationError.Location = new System.Drawing.Point(546, 8);
            this.ceIsAllOperationError.Name = "ceIsAllOperationError";
            this.ceIsAllOperationError.Size = new System.Drawing.Size(110, 19);
            this.ceIsAllOperationError.TabIndex = 6;
            this.ceIsAllOperationError.Properties.Caption = "Все операции";
            this.ceIsAllOperationError.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // ceWithStealingError
            // 
            this.ceWithStealingError.Location = new System.Drawing.Point(660, 8);
            this.ceWithStealingError.Name = "ceWithStealingError";
            this.ceWithStealingError.Size = new System.Drawing.Size(130, 19);
            this.ceWithStealingError.TabIndex = 7;
            this.ceWithStealingError.Properties.Caption = "Сведения о кражах";
            this.ceWithStealingError.CheckedChanged += new System.EventHandler(this.Editor_Changed);
            // 
            // btnFindError
            // 
            this.btnFindError.Location = new System.Drawing.Point(800, 6);
            this.btnFindError.Name = "btnFindError";
            this.btnFindError.Size = new System.Drawing.Size(90, 24);
            this.btnFindError.TabIndex = 8;
            this.btnFindError.Text = "Найти";
            this.btnFindError.Click += new System.EventHandler(this.btnFindError_Click);
            // 
            // ReportCarImnsWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.tcMain);
            this.Name = "ReportCarImnsWinForm";
            this.Text = "Сведения в налоговый орган (ФНС)";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGibdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGibdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmGibdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmError)).EndInit();
            this.pnlData.ResumeLayout(false);
            this.tpData.ResumeLayout(false);
            this.pnlGibdd.ResumeLayout(false);
            this.tpGibdd.ResumeLayout(false);
            this.pnlError.ResumeLayout(false);
            this.tpError.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
