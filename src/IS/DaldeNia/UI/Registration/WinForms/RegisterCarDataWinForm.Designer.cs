namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class RegisterCarDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpInspectorate;
        private System.Windows.Forms.TabPage tpAll;
        private DevExpress.XtraEditors.GroupControl lgMain;
        private System.Windows.Forms.Panel pnlAll;
        private System.Windows.Forms.TabControl tcAll;
        private System.Windows.Forms.TabPage tpAllCurrent;
        private System.Windows.Forms.TabPage tpAllArchive;
        private System.Windows.Forms.TabPage tpStealing;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colDataGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colDataMark;
        private DevExpress.XtraGrid.Columns.GridColumn colDataCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colDataWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDataIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colDataVIN;
        private DevExpress.XtraGrid.Columns.GridColumn colDataPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colDataPersonAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colDataRegistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDataDeregistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDataInspectorate;
        private DevExpress.XtraGrid.Columns.GridColumn colDataPsm;
        private DevExpress.XtraGrid.Columns.GridColumn colDataSvr;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcAll;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvAll;
        private DevExpress.XtraGrid.Columns.GridColumn colAllGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colAllMark;
        private DevExpress.XtraGrid.Columns.GridColumn colAllCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colAllWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colAllIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colAllVIN;
        private DevExpress.XtraGrid.Columns.GridColumn colAllPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colAllPersonAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colAllRegistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAllDeregistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAllInspectorate;
        private DevExpress.XtraGrid.Columns.GridColumn colAllPsm;
        private DevExpress.XtraGrid.Columns.GridColumn colAllSvr;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcAllArchive;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvAllArchive;
        private DevExpress.XtraGrid.Columns.GridColumn colArchiveGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colArchiveMark;
        private DevExpress.XtraGrid.Columns.GridColumn colArchiveCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colArchiveWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colArchiveIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colArchiveVIN;
        private DevExpress.XtraGrid.Columns.GridColumn colArchivePersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colArchivePersonAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colArchiveRegistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colArchiveDeregistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colArchiveInspectorate;
        private DevExpress.XtraGrid.Columns.GridColumn colArchivePsm;
        private DevExpress.XtraGrid.Columns.GridColumn colArchiveSvr;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcStealing;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvStealing;
        private DevExpress.XtraGrid.Columns.GridColumn colStealingDate;
        private DevExpress.XtraGrid.Columns.GridColumn colStealingGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colStealingMark;
        private DevExpress.XtraGrid.Columns.GridColumn colStealingWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colStealingVIN;
        private DevExpress.XtraGrid.Columns.GridColumn colStealingEngineNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colStealingOwnerName;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bmDataBar;
        private DevExpress.XtraBars.BarDockControl barDockDataTop;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmAll;
        private DevExpress.XtraBars.Bar bmAllBar;
        private DevExpress.XtraBars.BarDockControl barDockAllTop;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmStealing;
        private DevExpress.XtraBars.Bar bmStealingBar;
        private DevExpress.XtraBars.BarDockControl barDockStealingTop;
        private DevExpress.XtraEditors.LabelControl lblGrz;
        private DevExpress.XtraEditors.TextEdit edGrz;
        private DevExpress.XtraEditors.LabelControl lblVIN;
        private DevExpress.XtraEditors.TextEdit edVIN;
        private DevExpress.XtraEditors.LabelControl lblWorkNumber;
        private DevExpress.XtraEditors.TextEdit edWorkNumber;
        private DevExpress.XtraEditors.LabelControl lblEngineNumber;
        private DevExpress.XtraEditors.TextEdit edEngineNumber;
        private DevExpress.XtraEditors.LabelControl lblPsm;
        private DevExpress.XtraEditors.TextEdit edPsm;
        private DevExpress.XtraEditors.LabelControl lblSvr;
        private DevExpress.XtraEditors.TextEdit edSvr;
        private DevExpress.XtraEditors.LabelControl lblTransmissionNumber;
        private DevExpress.XtraEditors.TextEdit edTransmissionNumber;
        private DevExpress.XtraEditors.LabelControl lblMainAxleNumber;
        private DevExpress.XtraEditors.TextEdit edMainAxleNumber;
        private DevExpress.XtraEditors.LabelControl lblPersonName;
        private DevExpress.XtraEditors.TextEdit edPersonName;
        private DevExpress.XtraEditors.LabelControl lblPersonNumber;
        private DevExpress.XtraEditors.TextEdit edPersonNumber;
        private DevExpress.XtraEditors.LabelControl lblColor;
        private DevExpress.XtraEditors.TextEdit edColor;
        private DevExpress.XtraEditors.LabelControl lblEngineModel;
        private DevExpress.XtraEditors.TextEdit edEngineModel;
        private DevExpress.XtraEditors.LabelControl lblRegistrationDateFrom;
        private DevExpress.XtraEditors.DateEdit deRegistrationDateFrom;
        private DevExpress.XtraEditors.LabelControl lblRegistrationDateTo;
        private DevExpress.XtraEditors.DateEdit deRegistrationDateTo;
        private DevExpress.XtraEditors.LabelControl lblDeregistrationDateFrom;
        private DevExpress.XtraEditors.DateEdit deDeregistrationDateFrom;
        private DevExpress.XtraEditors.LabelControl lblDeregistrationDateTo;
        private DevExpress.XtraEditors.DateEdit deDeregistrationDateTo;
        private DevExpress.XtraEditors.LabelControl lblSelectType;
        private System.Windows.Forms.ComboBox cbSelectType;
        private DevExpress.XtraEditors.LabelControl lblInspectorate;
        private DevExpress.XtraEditors.CheckEdit ceLoadFullArchiveUS;
        private DevExpress.XtraEditors.SimpleButton btnFind;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnAllInspectorates;
        private DevExpress.XtraEditors.LabelControl lblPersonGroups;
        private System.Windows.Forms.CheckedListBox clbPersonGroups;
        private DevExpress.XtraEditors.LabelControl lblNeededGrz;
        private DevExpress.XtraEditors.TextEdit edNeededGrz;
        private DevExpress.XtraEditors.LabelControl lblNeededVIN;
        private DevExpress.XtraEditors.TextEdit edNeededVIN;
        private DevExpress.XtraEditors.LabelControl lblNeededWorkNumber;
        private DevExpress.XtraEditors.TextEdit edNeededWorkNumber;
        private DevExpress.XtraEditors.LabelControl lblNeededEngineNumber;
        private DevExpress.XtraEditors.TextEdit edNeededEngineNumber;
        private DevExpress.XtraEditors.LabelControl lblNeededKpp;
        private DevExpress.XtraEditors.TextEdit edNeededKpp;
        private DevExpress.XtraEditors.LabelControl lblNeededMainAxleNumber;
        private DevExpress.XtraEditors.TextEdit edNeededMainAxleNumber;
        private DevExpress.XtraEditors.LabelControl lblNeededMark;
        private DevExpress.XtraEditors.TextEdit edNeededMark;
        private DevExpress.XtraEditors.LabelControl lblNeededOwner;
        private DevExpress.XtraEditors.TextEdit edNeededOwner;
        private DevExpress.XtraEditors.LabelControl lblNeedPsm;
        private DevExpress.XtraEditors.TextEdit edNeedPsm;
        private DevExpress.XtraEditors.LabelControl lblNeedSvr;
        private DevExpress.XtraEditors.TextEdit edNeedSvr;
        private DevExpress.XtraEditors.LabelControl lblSelectTop;
        private DevExpress.XtraEditors.TextEdit edSelectTop;
        private DevExpress.XtraEditors.CheckEdit ceLoadFullArchive;
        private DevExpress.XtraEditors.SimpleButton btnFindAll;
        private DevExpress.XtraEditors.SimpleButton btnClearAll;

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
            this.components = new System.ComponentModel.Container();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpInspectorate = new System.Windows.Forms.TabPage();
            this.tpAll = new System.Windows.Forms.TabPage();
            this.lgMain = new DevExpress.XtraEditors.GroupControl();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.tcAll = new System.Windows.Forms.TabControl();
            this.tpAllCurrent = new System.Windows.Forms.TabPage();
            this.tpAllArchive = new System.Windows.Forms.TabPage();
            this.tpStealing = new System.Windows.Forms.TabPage();
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colDataGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataVIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataPersonAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataRegistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataDeregistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataInspectorate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataPsm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataSvr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAll = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvAll = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colAllGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllVIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllPersonAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllRegistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllDeregistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllInspectorate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllPsm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllSvr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAllArchive = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvAllArchive = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colArchiveGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchiveMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchiveCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchiveWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchiveIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchiveVIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchivePersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchivePersonAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchiveRegistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchiveDeregistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchiveInspectorate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchivePsm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchiveSvr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStealing = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvStealing = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colStealingDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStealingGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStealingMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStealingWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStealingVIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStealingEngineNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStealingOwnerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bmDataBar = new DevExpress.XtraBars.Bar();
            this.barDockDataTop = new DevExpress.XtraBars.BarDockControl();
            this.bmAll = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bmAllBar = new DevExpress.XtraBars.Bar();
            this.barDockAllTop = new DevExpress.XtraBars.BarDockControl();
            this.bmStealing = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bmStealingBar = new DevExpress.XtraBars.Bar();
            this.barDockStealingTop = new DevExpress.XtraBars.BarDockControl();
            this.lblGrz = new DevExpress.XtraEditors.LabelControl();
            this.edGrz = new DevExpress.XtraEditors.TextEdit();
            this.lblVIN = new DevExpress.XtraEditors.LabelControl();
            this.edVIN = new DevExpress.XtraEditors.TextEdit();
            this.lblWorkNumber = new DevExpress.XtraEditors.LabelControl();
            this.edWorkNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblEngineNumber = new DevExpress.XtraEditors.LabelControl();
            this.edEngineNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblPsm = new DevExpress.XtraEditors.LabelControl();
            this.edPsm = new DevExpress.XtraEditors.TextEdit();
            this.lblSvr = new DevExpress.XtraEditors.LabelControl();
            this.edSvr = new DevExpress.XtraEditors.TextEdit();
            this.lblTransmissionNumber = new DevExpress.XtraEditors.LabelControl();
            this.edTransmissionNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblMainAxleNumber = new DevExpress.XtraEditors.LabelControl();
            this.edMainAxleNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblPersonName = new DevExpress.XtraEditors.LabelControl();
            this.edPersonName = new DevExpress.XtraEditors.TextEdit();
            this.lblPersonNumber = new DevExpress.XtraEditors.LabelControl();
            this.edPersonNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblColor = new DevExpress.XtraEditors.LabelControl();
            this.edColor = new DevExpress.XtraEditors.TextEdit();
            this.lblEngineModel = new DevExpress.XtraEditors.LabelControl();
            this.edEngineModel = new DevExpress.XtraEditors.TextEdit();
            this.lblRegistrationDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.deRegistrationDateFrom = new DevExpress.XtraEditors.DateEdit();
            this.lblRegistrationDateTo = new DevExpress.XtraEditors.LabelControl();
            this.deRegistrationDateTo = new DevExpress.XtraEditors.DateEdit();
            this.lblDeregistrationDateFrom = new DevExpress.XtraEditors.LabelControl();
            this.deDeregistrationDateFrom = new DevExpress.XtraEditors.DateEdit();
            this.lblDeregistrationDateTo = new DevExpress.XtraEditors.LabelControl();
            this.deDeregistrationDateTo = new DevExpress.XtraEditors.DateEdit();
            this.lblSelectType = new DevExpress.XtraEditors.LabelControl();
            this.cbSelectType = new System.Windows.Forms.ComboBox();
            this.lblInspectorate = new DevExpress.XtraEditors.LabelControl();
            this.ceLoadFullArchiveUS = new DevExpress.XtraEditors.CheckEdit();
            this.btnFind = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnAllInspectorates = new DevExpress.XtraEditors.SimpleButton();
            this.lblPersonGroups = new DevExpress.XtraEditors.LabelControl();
            this.clbPersonGroups = new System.Windows.Forms.CheckedListBox();
            this.lblNeededGrz = new DevExpress.XtraEditors.LabelControl();
            this.edNeededGrz = new DevExpress.XtraEditors.TextEdit();
            this.lblNeededVIN = new DevExpress.XtraEditors.LabelControl();
            this.edNeededVIN = new DevExpress.XtraEditors.TextEdit();
            this.lblNeededWorkNumber = new DevExpress.XtraEditors.LabelControl();
            this.edNeededWorkNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblNeededEngineNumber = new DevExpress.XtraEditors.LabelControl();
            this.edNeededEngineNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblNeededKpp = new DevExpress.XtraEditors.LabelControl();
            this.edNeededKpp = new DevExpress.XtraEditors.TextEdit();
            this.lblNeededMainAxleNumber = new DevExpress.XtraEditors.LabelControl();
            this.edNeededMainAxleNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblNeededMark = new DevExpress.XtraEditors.LabelControl();
            this.edNeededMark = new DevExpress.XtraEditors.TextEdit();
            this.lblNeededOwner = new DevExpress.XtraEditors.LabelControl();
            this.edNeededOwner = new DevExpress.XtraEditors.TextEdit();
            this.lblNeedPsm = new DevExpress.XtraEditors.LabelControl();
            this.edNeedPsm = new DevExpress.XtraEditors.TextEdit();
            this.lblNeedSvr = new DevExpress.XtraEditors.LabelControl();
            this.edNeedSvr = new DevExpress.XtraEditors.TextEdit();
            this.lblSelectTop = new DevExpress.XtraEditors.LabelControl();
            this.edSelectTop = new DevExpress.XtraEditors.TextEdit();
            this.ceLoadFullArchive = new DevExpress.XtraEditors.CheckEdit();
            this.btnFindAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearAll = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAllArchive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllArchive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStealing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStealing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmStealing)).BeginInit();
            this.tcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcData
            // 
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.TabIndex = 1;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDataGrz,
            this.colDataMark,
            this.colDataCarName,
            this.colDataWorkNumber,
            this.colDataIssueYear,
            this.colDataVIN,
            this.colDataPersonName,
            this.colDataPersonAddress,
            this.colDataRegistrationDate,
            this.colDataDeregistrationDate,
            this.colDataInspectorate,
            this.colDataPsm,
            this.colDataSvr});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ColumnAutoWidth = true;
            // 
            // colDataGrz
            // 
            this.colDataGrz.Caption = "ГРЗ";
            this.colDataGrz.FieldName = "IssuedGrz";
            this.colDataGrz.Name = "colDataGrz";
            this.colDataGrz.OptionsColumn.AllowEdit = false;
            this.colDataGrz.OptionsColumn.ReadOnly = true;
            this.colDataGrz.Visible = true;
            this.colDataGrz.VisibleIndex = 0;
            // 
            // colDataMark
            // 
            this.colDataMark.Caption = "Марка";
            this.colDataMark.FieldName = "Mark";
            this.colDataMark.Name = "colDataMark";
            this.colDataMark.OptionsColumn.AllowEdit = false;
            this.colDataMark.OptionsColumn.ReadOnly = true;
            this.colDataMark.Visible = true;
            this.colDataMark.VisibleIndex = 1;
            // 
            // colDataCarName
            // 
            this.colDataCarName.Caption = "Наименование";
            this.colDataCarName.FieldName = "CarName";
            this.colDataCarName.Name = "colDataCarName";
            this.colDataCarName.OptionsColumn.AllowEdit = false;
            this.colDataCarName.OptionsColumn.ReadOnly = true;
            this.colDataCarName.Visible = true;
            this.colDataCarName.VisibleIndex = 2;
            // 
            // colDataWorkNumber
            // 
            this.colDataWorkNumber.Caption = "Заводской номер";
            this.colDataWorkNumber.FieldName = "WorkNumber";
            this.colDataWorkNumber.Name = "colDataWorkNumber";
            this.colDataWorkNumber.OptionsColumn.AllowEdit = false;
            this.colDataWorkNumber.OptionsColumn.ReadOnly = true;
            this.colDataWorkNumber.Visible = true;
            this.colDataWorkNumber.VisibleIndex = 3;
            // 
            // colDataIssueYear
            // 
            this.colDataIssueYear.Caption = "Год выпуска";
            this.colDataIssueYear.FieldName = "IssueYear";
            this.colDataIssueYear.Name = "colDataIssueYear";
            this.colDataIssueYear.OptionsColumn.AllowEdit = false;
            this.colDataIssueYear.OptionsColumn.ReadOnly = true;
            this.colDataIssueYear.Visible = true;
            this.colDataIssueYear.VisibleIndex = 4;
            // 
            // colDataVIN
            // 
            this.colDataVIN.Caption = "VIN";
            this.colDataVIN.FieldName = "VIN";
            this.colDataVIN.Name = "colDataVIN";
            this.colDataVIN.OptionsColumn.AllowEdit = false;
            this.colDataVIN.OptionsColumn.ReadOnly = true;
            this.colDataVIN.Visible = true;
            this.colDataVIN.VisibleIndex = 5;
            // 
            // colDataPersonName
            // 
            this.colDataPersonName.Caption = "Владелец";
            this.colDataPersonName.FieldName = "PersonName";
            this.colDataPersonName.Name = "colDataPersonName";
            this.colDataPersonName.OptionsColumn.AllowEdit = false;
            this.colDataPersonName.OptionsColumn.ReadOnly = true;
            this.colDataPersonName.Visible = true;
            this.colDataPersonName.VisibleIndex = 6;
            // 
            // colDataPersonAddress
            // 
            this.colDataPersonAddress.Caption = "Адрес";
            this.colDataPersonAddress.FieldName = "PersonAddress";
            this.colDataPersonAddress.Name = "colDataPersonAddress";
            this.colDataPersonAddress.OptionsColumn.AllowEdit = false;
            this.colDataPersonAddress.OptionsColumn.ReadOnly = true;
            this.colDataPersonAddress.Visible = true;
            this.colDataPersonAddress.VisibleIndex = 7;
            // 
            // colDataRegistrationDate
            // 
            this.colDataRegistrationDate.Caption = "Дата регистрации";
            this.colDataRegistrationDate.FieldName = "RegistrationDate";
            this.colDataRegistrationDate.Name = "colDataRegistrationDate";
            this.colDataRegistrationDate.OptionsColumn.AllowEdit = false;
            this.colDataRegistrationDate.OptionsColumn.ReadOnly = true;
            this.colDataRegistrationDate.Visible = true;
            this.colDataRegistrationDate.VisibleIndex = 8;
            // 
            // colDataDeregistrationDate
            // 
            this.colDataDeregistrationDate.Caption = "Дата снятия";
            this.colDataDeregistrationDate.FieldName = "DeregistrationDate";
            this.colDataDeregistrationDate.Name = "colDataDeregistrationDate";
            this.colDataDeregistrationDate.OptionsColumn.AllowEdit = false;
            this.colDataDeregistrationDate.OptionsColumn.ReadOnly = true;
            this.colDataDeregistrationDate.Visible = true;
            this.colDataDeregistrationDate.VisibleIndex = 9;
            // 
            // colDataInspectorate
            // 
            this.colDataInspectorate.Caption = "Инспекция";
            this.colDataInspectorate.FieldName = "Inspectorate";
            this.colDataInspectorate.Name = "colDataInspectorate";
            this.colDataInspectorate.OptionsColumn.AllowEdit = false;
            this.colDataInspectorate.OptionsColumn.ReadOnly = true;
            this.colDataInspectorate.Visible = true;
            this.colDataInspectorate.VisibleIndex = 10;
            // 
            // colDataPsm
            // 
            this.colDataPsm.Caption = "ПСМ";
            this.colDataPsm.FieldName = "CurrentPsm";
            this.colDataPsm.Name = "colDataPsm";
            this.colDataPsm.OptionsColumn.AllowEdit = false;
            this.colDataPsm.OptionsColumn.ReadOnly = true;
            this.colDataPsm.Visible = true;
            this.colDataPsm.VisibleIndex = 11;
            // 
            // colDataSvr
            // 
            this.colDataSvr.Caption = "СР";
            this.colDataSvr.FieldName = "CurrentSvr";
            this.colDataSvr.Name = "colDataSvr";
            this.colDataSvr.OptionsColumn.AllowEdit = false;
            this.colDataSvr.OptionsColumn.ReadOnly = true;
            this.colDataSvr.Visible = true;
            this.colDataSvr.VisibleIndex = 12;
            // 
            // gcAll
            // 
            this.gcAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAll.MainView = this.gvAll;
            this.gcAll.Name = "gcAll";
            this.gcAll.TabIndex = 1;
            this.gcAll.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAll});
            // 
            // gvAll
            // 
            this.gvAll.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAllGrz,
            this.colAllMark,
            this.colAllCarName,
            this.colAllWorkNumber,
            this.colAllIssueYear,
            this.colAllVIN,
            this.colAllPersonName,
            this.colAllPersonAddress,
            this.colAllRegistrationDate,
            this.colAllDeregistrationDate,
            this.colAllInspectorate,
            this.colAllPsm,
            this.colAllSvr});
            this.gvAll.GridControl = this.gcAll;
            this.gvAll.Name = "gvAll";
            this.gvAll.OptionsView.ColumnAutoWidth = true;
            // 
            // colAllGrz
            // 
            this.colAllGrz.Caption = "ГРЗ";
            this.colAllGrz.FieldName = "IssuedGrz";
            this.colAllGrz.Name = "colAllGrz";
            this.colAllGrz.OptionsColumn.AllowEdit = false;
            this.colAllGrz.OptionsColumn.ReadOnly = true;
            this.colAllGrz.Visible = true;
            this.colAllGrz.VisibleIndex = 0;
            // 
            // colAllMark
            // 
            this.colAllMark.Caption = "Марка";
            this.colAllMark.FieldName = "Mark";
            this.colAllMark.Name = "colAllMark";
            this.colAllMark.OptionsColumn.AllowEdit = false;
            this.colAllMark.OptionsColumn.ReadOnly = true;
            this.colAllMark.Visible = true;
            this.colAllMark.VisibleIndex = 1;
            // 
            // colAllCarName
            // 
            this.colAllCarName.Caption = "Наименование";
            this.colAllCarName.FieldName = "CarName";
            this.colAllCarName.Name = "colAllCarName";
            this.colAllCarName.OptionsColumn.AllowEdit = false;
            this.colAllCarName.OptionsColumn.ReadOnly = true;
            this.colAllCarName.Visible = true;
            this.colAllCarName.VisibleIndex = 2;
            // 
            // colAllWorkNumber
            // 
            this.colAllWorkNumber.Caption = "Заводской номер";
            this.colAllWorkNumber.FieldName = "WorkNumber";
            this.colAllWorkNumber.Name = "colAllWorkNumber";
            this.colAllWorkNumber.OptionsColumn.AllowEdit = false;
            this.colAllWorkNumber.OptionsColumn.ReadOnly = true;
            this.colAllWorkNumber.Visible = true;
            this.colAllWorkNumber.VisibleIndex = 3;
            // 
            // colAllIssueYear
            // 
            this.colAllIssueYear.Caption = "Год выпуска";
            this.colAllIssueYear.FieldName = "IssueYear";
            this.colAllIssueYear.Name = "colAllIssueYear";
            this.colAllIssueYear.OptionsColumn.AllowEdit = false;
            this.colAllIssueYear.OptionsColumn.ReadOnly = true;
            this.colAllIssueYear.Visible = true;
            this.colAllIssueYear.VisibleIndex = 4;
            // 
            // colAllVIN
            // 
            this.colAllVIN.Caption = "VIN";
            this.colAllVIN.FieldName = "VIN";
            this.colAllVIN.Name = "colAllVIN";
            this.colAllVIN.OptionsColumn.AllowEdit = false;
            this.colAllVIN.OptionsColumn.ReadOnly = true;
            this.colAllVIN.Visible = true;
            this.colAllVIN.VisibleIndex = 5;
            // 
            // colAllPersonName
            // 
            this.colAllPersonName.Caption = "Владелец";
            this.colAllPersonName.FieldName = "PersonName";
            this.colAllPersonName.Name = "colAllPersonName";
            this.colAllPersonName.OptionsColumn.AllowEdit = false;
            this.colAllPersonName.OptionsColumn.ReadOnly = true;
            this.colAllPersonName.Visible = true;
            this.colAllPersonName.VisibleIndex = 6;
            // 
            // colAllPersonAddress
            // 
            this.colAllPersonAddress.Caption = "Адрес";
            this.colAllPersonAddress.FieldName = "PersonAddress";
            this.colAllPersonAddress.Name = "colAllPersonAddress";
            this.colAllPersonAddress.OptionsColumn.AllowEdit = false;
            this.colAllPersonAddress.OptionsColumn.ReadOnly = true;
            this.colAllPersonAddress.Visible = true;
            this.colAllPersonAddress.VisibleIndex = 7;
            // 
            // colAllRegistrationDate
            // 
            this.colAllRegistrationDate.Caption = "Дата регистрации";
            this.colAllRegistrationDate.FieldName = "RegistrationDate";
            this.colAllRegistrationDate.Name = "colAllRegistrationDate";
            this.colAllRegistrationDate.OptionsColumn.AllowEdit = false;
            this.colAllRegistrationDate.OptionsColumn.ReadOnly = true;
            this.colAllRegistrationDate.Visible = true;
            this.colAllRegistrationDate.VisibleIndex = 8;
            // 
            // colAllDeregistrationDate
            // 
            this.colAllDeregistrationDate.Caption = "Дата снятия";
            this.colAllDeregistrationDate.FieldName = "DeregistrationDate";
            this.colAllDeregistrationDate.Name = "colAllDeregistrationDate";
            this.colAllDeregistrationDate.OptionsColumn.AllowEdit = false;
            this.colAllDeregistrationDate.OptionsColumn.ReadOnly = true;
            this.colAllDeregistrationDate.Visible = true;
            this.colAllDeregistrationDate.VisibleIndex = 9;
            // 
            // colAllInspectorate
            // 
            this.colAllInspectorate.Caption = "Инспекция";
            this.colAllInspectorate.FieldName = "Inspectorate";
            this.colAllInspectorate.Name = "colAllInspectorate";
            this.colAllInspectorate.OptionsColumn.AllowEdit = false;
            this.colAllInspectorate.OptionsColumn.ReadOnly = true;
            this.colAllInspectorate.Visible = true;
            this.colAllInspectorate.VisibleIndex = 10;
            // 
            // colAllPsm
            // 
            this.colAllPsm.Caption = "ПСМ";
            this.colAllPsm.FieldName = "CurrentPsm";
            this.colAllPsm.Name = "colAllPsm";
            this.colAllPsm.OptionsColumn.AllowEdit = false;
            this.colAllPsm.OptionsColumn.ReadOnly = true;
            this.colAllPsm.Visible = true;
            this.colAllPsm.VisibleIndex = 11;
            // 
            // colAllSvr
            // 
            this.colAllSvr.Caption = "СР";
            this.colAllSvr.FieldName = "CurrentSvr";
            this.colAllSvr.Name = "colAllSvr";
            this.colAllSvr.OptionsColumn.AllowEdit = false;
            this.colAllSvr.OptionsColumn.ReadOnly = true;
            this.colAllSvr.Visible = true;
            this.colAllSvr.VisibleIndex = 12;
            // 
            // gcAllArchive
            // 
            this.gcAllArchive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAllArchive.MainView = this.gvAllArchive;
            this.gcAllArchive.Name = "gcAllArchive";
            this.gcAllArchive.TabIndex = 1;
            this.gcAllArchive.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAllArchive});
            // 
            // gvAllArchive
            // 
            this.gvAllArchive.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colArchiveGrz,
            this.colArchiveMark,
            this.colArchiveCarName,
            this.colArchiveWorkNumber,
            this.colArchiveIssueYear,
            this.colArchiveVIN,
            this.colArchivePersonName,
            this.colArchivePersonAddress,
            this.colArchiveRegistrationDate,
            this.colArchiveDeregistrationDate,
            this.colArchiveInspectorate,
            this.colArchivePsm,
            this.colArchiveSvr});
            this.gvAllArchive.GridControl = this.gcAllArchive;
            this.gvAllArchive.Name = "gvAllArchive";
            this.gvAllArchive.OptionsView.ColumnAutoWidth = true;
            // 
            // colArchiveGrz
            // 
            this.colArchiveGrz.Caption = "ГРЗ";
            this.colArchiveGrz.FieldName = "IssuedGrz";
            this.colArchiveGrz.Name = "colArchiveGrz";
            this.colArchiveGrz.OptionsColumn.AllowEdit = false;
            this.colArchiveGrz.OptionsColumn.ReadOnly = true;
            this.colArchiveGrz.Visible = true;
            this.colArchiveGrz.VisibleIndex = 0;
            // 
            // colArchiveMark
            // 
            this.colArchiveMark.Caption = "Марка";
            this.colArchiveMark.FieldName = "Mark";
            this.colArchiveMark.Name = "colArchiveMark";
            this.colArchiveMark.OptionsColumn.AllowEdit = false;
            this.colArchiveMark.OptionsColumn.ReadOnly = true;
            this.colArchiveMark.Visible = true;
            this.colArchiveMark.VisibleIndex = 1;
            // 
            // colArchiveCarName
            // 
            this.colArchiveCarName.Caption = "Наименование";
            this.colArchiveCarName.FieldName = "CarName";
            this.colArchiveCarName.Name = "colArchiveCarName";
            this.colArchiveCarName.OptionsColumn.AllowEdit = false;
            this.colArchiveCarName.OptionsColumn.ReadOnly = true;
            this.colArchiveCarName.Visible = true;
            this.colArchiveCarName.VisibleIndex = 2;
            // 
            // colArchiveWorkNumber
            // 
            this.colArchiveWorkNumber.Caption = "Заводской номер";
            this.colArchiveWorkNumber.FieldName = "WorkNumber";
            this.colArchiveWorkNumber.Name = "colArchiveWorkNumber";
            this.colArchiveWorkNumber.OptionsColumn.AllowEdit = false;
            this.colArchiveWorkNumber.OptionsColumn.ReadOnly = true;
            this.colArchiveWorkNumber.Visible = true;
            this.colArchiveWorkNumber.VisibleIndex = 3;
            // 
            // colArchiveIssueYear
            // 
            this.colArchiveIssueYear.Caption = "Год выпуска";
            this.colArchiveIssueYear.FieldName = "IssueYear";
            this.colArchiveIssueYear.Name = "colArchiveIssueYear";
            this.colArchiveIssueYear.OptionsColumn.AllowEdit = false;
            this.colArchiveIssueYear.OptionsColumn.ReadOnly = true;
            this.colArchiveIssueYear.Visible = true;
            this.colArchiveIssueYear.VisibleIndex = 4;
            // 
            // colArchiveVIN
            // 
            this.colArchiveVIN.Caption = "VIN";
            this.colArchiveVIN.FieldName = "VIN";
            this.colArchiveVIN.Name = "colArchiveVIN";
            this.colArchiveVIN.OptionsColumn.AllowEdit = false;
            this.colArchiveVIN.OptionsColumn.ReadOnly = true;
            this.colArchiveVIN.Visible = true;
            this.colArchiveVIN.VisibleIndex = 5;
            // 
            // colArchivePersonName
            // 
            this.colArchivePersonName.Caption = "Владелец";
            this.colArchivePersonName.FieldName = "PersonName";
            this.colArchivePersonName.Name = "colArchivePersonName";
            this.colArchivePersonName.OptionsColumn.AllowEdit = false;
            this.colArchivePersonName.OptionsColumn.ReadOnly = true;
            this.colArchivePersonName.Visible = true;
            this.colArchivePersonName.VisibleIndex = 6;
            // 
            // colArchivePersonAddress
            // 
            this.colArchivePersonAddress.Caption = "Адрес";
            this.colArchivePersonAddress.FieldName = "PersonAddress";
            this.colArchivePersonAddress.Name = "colArchivePersonAddress";
            this.colArchivePersonAddress.OptionsColumn.AllowEdit = false;
            this.colArchivePersonAddress.OptionsColumn.ReadOnly = true;
            this.colArchivePersonAddress.Visible = true;
            this.colArchivePersonAddress.VisibleIndex = 7;
            // 
            // colArchiveRegistrationDate
            // 
            this.colArchiveRegistrationDate.Caption = "Дата регистрации";
            this.colArchiveRegistrationDate.FieldName = "RegistrationDate";
            this.colArchiveRegistrationDate.Name = "colArchiveRegistrationDate";
            this.colArchiveRegistrationDate.OptionsColumn.AllowEdit = false;
            this.colArchiveRegistrationDate.OptionsColumn.ReadOnly = true;
            this.colArchiveRegistrationDate.Visible = true;
            this.colArchiveRegistrationDate.VisibleIndex = 8;
            // 
            // colArchiveDeregistrationDate
            // 
            this.colArchiveDeregistrationDate.Caption = "Дата снятия";
            this.colArchiveDeregistrationDate.FieldName = "DeregistrationDate";
            this.colArchiveDeregistrationDate.Name = "colArchiveDeregistrationDate";
            this.colArchiveDeregistrationDate.OptionsColumn.AllowEdit = false;
            this.colArchiveDeregistrationDate.OptionsColumn.ReadOnly = true;
            this.colArchiveDeregistrationDate.Visible = true;
            this.colArchiveDeregistrationDate.VisibleIndex = 9;
            // 
            // colArchiveInspectorate
            // 
            this.colArchiveInspectorate.Caption = "Инспекция";
            this.colArchiveInspectorate.FieldName = "Inspectorate";
            this.colArchiveInspectorate.Name = "colArchiveInspectorate";
            this.colArchiveInspectorate.OptionsColumn.AllowEdit = false;
            this.colArchiveInspectorate.OptionsColumn.ReadOnly = true;
            this.colArchiveInspectorate.Visible = true;
            this.colArchiveInspectorate.VisibleIndex = 10;
            // 
            // colArchivePsm
            // 
            this.colArchivePsm.Caption = "ПСМ";
            this.colArchivePsm.FieldName = "CurrentPsm";
            this.colArchivePsm.Name = "colArchivePsm";
            this.colArchivePsm.OptionsColumn.AllowEdit = false;
            this.colArchivePsm.OptionsColumn.ReadOnly = true;
            this.colArchivePsm.Visible = true;
            this.colArchivePsm.VisibleIndex = 11;
            // 
            // colArchiveSvr
            // 
            this.colArchiveSvr.Caption = "СР";
            this.colArchiveSvr.FieldName = "CurrentSvr";
            this.colArchiveSvr.Name = "colArchiveSvr";
            this.colArchiveSvr.OptionsColumn.AllowEdit = false;
            this.colArchiveSvr.OptionsColumn.ReadOnly = true;
            this.colArchiveSvr.Visible = true;
            this.colArchiveSvr.VisibleIndex = 12;
            // 
            // gcStealing
            // 
            this.gcStealing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcStealing.MainView = this.gvStealing;
            this.gcStealing.Name = "gcStealing";
            this.gcStealing.TabIndex = 1;
            this.gcStealing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStealing});
            // 
            // gvStealing
            // 
            this.gvStealing.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStealingDate,
            this.colStealingGrz,
            this.colStealingMark,
            this.colStealingWorkNumber,
            this.colStealingVIN,
            this.colStealingEngineNumber,
            this.colStealingOwnerName});
            this.gvStealing.GridControl = this.gcStealing;
            this.gvStealing.Name = "gvStealing";
            this.gvStealing.OptionsView.ColumnAutoWidth = true;
            // 
            // colStealingDate
            // 
            this.colStealingDate.Caption = "Дата угона";
            this.colStealingDate.FieldName = "StealingDate";
            this.colStealingDate.Name = "colStealingDate";
            this.colStealingDate.OptionsColumn.AllowEdit = false;
            this.colStealingDate.OptionsColumn.ReadOnly = true;
            this.colStealingDate.Visible = true;
            this.colStealingDate.VisibleIndex = 0;
            // 
            // colStealingGrz
            // 
            this.colStealingGrz.Caption = "ГРЗ";
            this.colStealingGrz.FieldName = "GrzNumber";
            this.colStealingGrz.Name = "colStealingGrz";
            this.colStealingGrz.OptionsColumn.AllowEdit = false;
            this.colStealingGrz.OptionsColumn.ReadOnly = true;
            this.colStealingGrz.Visible = true;
            this.colStealingGrz.VisibleIndex = 1;
            // 
            // colStealingMark
            // 
            this.colStealingMark.Caption = "Марка";
            this.colStealingMark.FieldName = "Mark";
            this.colStealingMark.Name = "colStealingMark";
            this.colStealingMark.OptionsColumn.AllowEdit = false;
            this.colStealingMark.OptionsColumn.ReadOnly = true;
            this.colStealingMark.Visible = true;
            this.colStealingMark.VisibleIndex = 2;
            // 
            // colStealingWorkNumber
            // 
            this.colStealingWorkNumber.Caption = "Заводской номер";
            this.colStealingWorkNumber.FieldName = "WorkNumber";
            this.colStealingWorkNumber.Name = "colStealingWorkNumber";
            this.colStealingWorkNumber.OptionsColumn.AllowEdit = false;
            this.colStealingWorkNumber.OptionsColumn.ReadOnly = true;
            this.colStealingWorkNumber.Visible = true;
            this.colStealingWorkNumber.VisibleIndex = 3;
            // 
            // colStealingVIN
            // 
            this.colStealingVIN.Caption = "VIN";
            this.colStealingVIN.FieldName = "VIN";
            this.colStealingVIN.Name = "colStealingVIN";
            this.colStealingVIN.OptionsColumn.AllowEdit = false;
            this.colStealingVIN.OptionsColumn.ReadOnly = true;
            this.colStealingVIN.Visible = true;
            this.colStealingVIN.VisibleIndex = 4;
            // 
            // colStealingEngineNumber
            // 
            this.colStealingEngineNumber.Caption = "Номер двигателя";
            this.colStealingEngineNumber.FieldName = "EngineNumber";
            this.colStealingEngineNumber.Name = "colStealingEngineNumber";
            this.colStealingEngineNumber.OptionsColumn.AllowEdit = false;
            this.colStealingEngineNumber.OptionsColumn.ReadOnly = true;
            this.colStealingEngineNumber.Visible = true;
            this.colStealingEngineNumber.VisibleIndex = 5;
            // 
            // colStealingOwnerName
            // 
            this.colStealingOwnerName.Caption = "Владелец";
            this.colStealingOwnerName.FieldName = "OwnerName";
            this.colStealingOwnerName.Name = "colStealingOwnerName";
            this.colStealingOwnerName.OptionsColumn.AllowEdit = false;
            this.colStealingOwnerName.OptionsColumn.ReadOnly = true;
            this.colStealingOwnerName.Visible = true;
            this.colStealingOwnerName.VisibleIndex = 6;
            // 
            // bmData
            // 
            this.bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bmDataBar});
            this.bmData.DockControls.Add(this.barDockDataTop);
            this.bmData.Form = this;
            this.bmDataBar.BarName = "Tools";
            this.bmDataBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bmDataBar.Text = "Tools";
            this.barDockDataTop.CausesValidation = false;
            this.barDockDataTop.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // bmAll
            // 
            this.bmAll.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bmAllBar});
            this.bmAll.DockControls.Add(this.barDockAllTop);
            this.bmAll.Form = this;
            this.bmAllBar.BarName = "Tools";
            this.bmAllBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bmAllBar.Text = "Tools";
            this.barDockAllTop.CausesValidation = false;
            this.barDockAllTop.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // bmStealing
            // 
            this.bmStealing.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bmStealingBar});
            this.bmStealing.DockControls.Add(this.barDockStealingTop);
            this.bmStealing.Form = this;
            this.bmStealingBar.BarName = "Tools";
            this.bmStealingBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bmStealingBar.Text = "Tools";
            this.barDockStealingTop.CausesValidation = false;
            this.barDockStealingTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGrz.Location = new System.Drawing.Point(8, 23);
            this.lblGrz.Name = "lblGrz";
            this.lblGrz.Size = new System.Drawing.Size(90, 13);
            this.lblGrz.Text = "ГРЗ";
            this.edGrz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Grz", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edGrz.Location = new System.Drawing.Point(100, 20);
            this.edGrz.Name = "edGrz";
            this.edGrz.Size = new System.Drawing.Size(130, 20);
            this.lblVIN.Location = new System.Drawing.Point(236, 23);
            this.lblVIN.Name = "lblVIN";
            this.lblVIN.Size = new System.Drawing.Size(90, 13);
            this.lblVIN.Text = "VIN";
            this.edVIN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "VIN", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edVIN.Location = new System.Drawing.Point(328, 20);
            this.edVIN.Name = "edVIN";
            this.edVIN.Size = new System.Drawing.Size(130, 20);
            this.lblWorkNumber.Location = new System.Drawing.Point(464, 23);
            this.lblWorkNumber.Name = "lblWorkNumber";
            this.lblWorkNumber.Size = new System.Drawing.Size(90, 13);
            this.lblWorkNumber.Text = "Заводской №";
            this.edWorkNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "WorkNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edWorkNumber.Location = new System.Drawing.Point(556, 20);
            this.edWorkNumber.Name = "edWorkNumber";
            this.edWorkNumber.Size = new System.Drawing.Size(130, 20);
            this.lblEngineNumber.Location = new System.Drawing.Point(692, 23);
            this.lblEngineNumber.Name = "lblEngineNumber";
            this.lblEngineNumber.Size = new System.Drawing.Size(90, 13);
            this.lblEngineNumber.Text = "№ двигателя";
            this.edEngineNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EngineNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edEngineNumber.Location = new System.Drawing.Point(784, 20);
            this.edEngineNumber.Name = "edEngineNumber";
            this.edEngineNumber.Size = new System.Drawing.Size(130, 20);
            this.lblPsm.Location = new System.Drawing.Point(8, 49);
            this.lblPsm.Name = "lblPsm";
            this.lblPsm.Size = new System.Drawing.Size(90, 13);
            this.lblPsm.Text = "ПСМ";
            this.edPsm.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Psm", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edPsm.Location = new System.Drawing.Point(100, 46);
            this.edPsm.Name = "edPsm";
            this.edPsm.Size = new System.Drawing.Size(130, 20);
            this.lblSvr.Location = new System.Drawing.Point(236, 49);
            this.lblSvr.Name = "lblSvr";
            this.lblSvr.Size = new System.Drawing.Size(90, 13);
            this.lblSvr.Text = "СР";
            this.edSvr.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Svr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edSvr.Location = new System.Drawing.Point(328, 46);
            this.edSvr.Name = "edSvr";
            this.edSvr.Size = new System.Drawing.Size(130, 20);
            this.lblTransmissionNumber.Location = new System.Drawing.Point(464, 49);
            this.lblTransmissionNumber.Name = "lblTransmissionNumber";
            this.lblTransmissionNumber.Size = new System.Drawing.Size(90, 13);
            this.lblTransmissionNumber.Text = "№ КПП";
            this.edTransmissionNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "TransmissionNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edTransmissionNumber.Location = new System.Drawing.Point(556, 46);
            this.edTransmissionNumber.Name = "edTransmissionNumber";
            this.edTransmissionNumber.Size = new System.Drawing.Size(130, 20);
            this.lblMainAxleNumber.Location = new System.Drawing.Point(692, 49);
            this.lblMainAxleNumber.Name = "lblMainAxleNumber";
            this.lblMainAxleNumber.Size = new System.Drawing.Size(90, 13);
            this.lblMainAxleNumber.Text = "№ осн. моста";
            this.edMainAxleNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "MainAxleNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edMainAxleNumber.Location = new System.Drawing.Point(784, 46);
            this.edMainAxleNumber.Name = "edMainAxleNumber";
            this.edMainAxleNumber.Size = new System.Drawing.Size(130, 20);
            this.lblPersonName.Location = new System.Drawing.Point(8, 75);
            this.lblPersonName.Name = "lblPersonName";
            this.lblPersonName.Size = new System.Drawing.Size(90, 13);
            this.lblPersonName.Text = "Владелец";
            this.edPersonName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "PersonName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edPersonName.Location = new System.Drawing.Point(100, 72);
            this.edPersonName.Name = "edPersonName";
            this.edPersonName.Size = new System.Drawing.Size(130, 20);
            this.lblPersonNumber.Location = new System.Drawing.Point(236, 75);
            this.lblPersonNumber.Name = "lblPersonNumber";
            this.lblPersonNumber.Size = new System.Drawing.Size(90, 13);
            this.lblPersonNumber.Text = "№ владельца";
            this.edPersonNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "PersonNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edPersonNumber.Location = new System.Drawing.Point(328, 72);
            this.edPersonNumber.Name = "edPersonNumber";
            this.edPersonNumber.Size = new System.Drawing.Size(130, 20);
            this.lblColor.Location = new System.Drawing.Point(464, 75);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(90, 13);
            this.lblColor.Text = "Цвет";
            this.edColor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Color", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edColor.Location = new System.Drawing.Point(556, 72);
            this.edColor.Name = "edColor";
            this.edColor.Size = new System.Drawing.Size(130, 20);
            this.lblEngineModel.Location = new System.Drawing.Point(692, 75);
            this.lblEngineModel.Name = "lblEngineModel";
            this.lblEngineModel.Size = new System.Drawing.Size(90, 13);
            this.lblEngineModel.Text = "Модель двигателя";
            this.edEngineModel.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EngineModel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edEngineModel.Location = new System.Drawing.Point(784, 72);
            this.edEngineModel.Name = "edEngineModel";
            this.edEngineModel.Size = new System.Drawing.Size(130, 20);
            this.lblRegistrationDateFrom.Location = new System.Drawing.Point(8, 101);
            this.lblRegistrationDateFrom.Name = "lblRegistrationDateFrom";
            this.lblRegistrationDateFrom.Size = new System.Drawing.Size(90, 13);
            this.lblRegistrationDateFrom.Text = "Регистрация с";
            this.deRegistrationDateFrom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "RegistrationDateFrom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.deRegistrationDateFrom.Location = new System.Drawing.Point(100, 98);
            this.deRegistrationDateFrom.Name = "deRegistrationDateFrom";
            this.deRegistrationDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deRegistrationDateFrom.Size = new System.Drawing.Size(130, 20);
            this.lblRegistrationDateTo.Location = new System.Drawing.Point(236, 101);
            this.lblRegistrationDateTo.Name = "lblRegistrationDateTo";
            this.lblRegistrationDateTo.Size = new System.Drawing.Size(90, 13);
            this.lblRegistrationDateTo.Text = "Регистрация по";
            this.deRegistrationDateTo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "RegistrationDateTo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.deRegistrationDateTo.Location = new System.Drawing.Point(328, 98);
            this.deRegistrationDateTo.Name = "deRegistrationDateTo";
            this.deRegistrationDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deRegistrationDateTo.Size = new System.Drawing.Size(130, 20);
            this.lblDeregistrationDateFrom.Location = new System.Drawing.Point(464, 101);
            this.lblDeregistrationDateFrom.Name = "lblDeregistrationDateFrom";
            this.lblDeregistrationDateFrom.Size = new System.Drawing.Size(90, 13);
            this.lblDeregistrationDateFrom.Text = "Снятие с";
            this.deDeregistrationDateFrom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "DeregistrationDateFrom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.deDeregistrationDateFrom.Location = new System.Drawing.Point(556, 98);
            this.deDeregistrationDateFrom.Name = "deDeregistrationDateFrom";
            this.deDeregistrationDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDeregistrationDateFrom.Size = new System.Drawing.Size(130, 20);
            this.lblDeregistrationDateTo.Location = new System.Drawing.Point(692, 101);
            this.lblDeregistrationDateTo.Name = "lblDeregistrationDateTo";
            this.lblDeregistrationDateTo.Size = new System.Drawing.Size(90, 13);
            this.lblDeregistrationDateTo.Text = "Снятие по";
            this.deDeregistrationDateTo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "DeregistrationDateTo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.deDeregistrationDateTo.Location = new System.Drawing.Point(784, 98);
            this.deDeregistrationDateTo.Name = "deDeregistrationDateTo";
            this.deDeregistrationDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDeregistrationDateTo.Size = new System.Drawing.Size(130, 20);
            this.lblSelectType.Location = new System.Drawing.Point(8, 127);
            this.lblSelectType.Name = "lblSelectType";
            this.lblSelectType.Size = new System.Drawing.Size(90, 13);
            this.lblSelectType.Text = "Машины";
            this.cbSelectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelectType.Items.AddRange(new object[] {
            "На учете",
            "Снятые с учета",
            "Все"});
            this.cbSelectType.Location = new System.Drawing.Point(100, 124);
            this.cbSelectType.Name = "cbSelectType";
            this.cbSelectType.Size = new System.Drawing.Size(150, 21);
            this.cbSelectType.SelectedIndexChanged += new System.EventHandler(this.cbSelectType_SelectedIndexChanged);
            this.lblInspectorate.Location = new System.Drawing.Point(8, 154);
            this.lblInspectorate.Name = "lblInspectorate";
            this.lblInspectorate.Size = new System.Drawing.Size(400, 13);
            this.lblInspectorate.Text = "";
            this.ceLoadFullArchiveUS.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "LoadFullArchiveUS", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ceLoadFullArchiveUS.Location = new System.Drawing.Point(270, 124);
            this.ceLoadFullArchiveUS.Name = "ceLoadFullArchiveUS";
            this.ceLoadFullArchiveUS.Properties.Caption = "Весь архив";
            this.ceLoadFullArchiveUS.Size = new System.Drawing.Size(120, 19);
            this.btnFind.Location = new System.Drawing.Point(464, 124);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(120, 23);
            this.btnFind.Text = "Найти";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnClear.Location = new System.Drawing.Point(590, 124);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(120, 23);
            this.btnClear.Text = "Очистить";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnAllInspectorates.Location = new System.Drawing.Point(734, 124);
            this.btnAllInspectorates.Name = "btnAllInspectorates";
            this.btnAllInspectorates.Size = new System.Drawing.Size(120, 23);
            this.btnAllInspectorates.Text = "Все подразделения";
            this.btnAllInspectorates.Click += new System.EventHandler(this.btnAllInspectorates_Click);
            this.lblPersonGroups.Location = new System.Drawing.Point(920, 23);
            this.lblPersonGroups.Name = "lblPersonGroups";
            this.lblPersonGroups.Size = new System.Drawing.Size(160, 13);
            this.lblPersonGroups.Text = "Группы владельцев";
            this.clbPersonGroups.CheckOnClick = true;
            this.clbPersonGroups.Location = new System.Drawing.Point(920, 40);
            this.clbPersonGroups.Name = "clbPersonGroups";
            this.clbPersonGroups.Size = new System.Drawing.Size(150, 100);
            this.clbPersonGroups.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbPersonGroups_ItemCheck);
            this.lblNeededGrz.Location = new System.Drawing.Point(8, 11);
            this.lblNeededGrz.Name = "lblNeededGrz";
            this.lblNeededGrz.Size = new System.Drawing.Size(90, 13);
            this.lblNeededGrz.Text = "ГРЗ";
            this.edNeededGrz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NeededGrz", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edNeededGrz.Location = new System.Drawing.Point(100, 8);
            this.edNeededGrz.Name = "edNeededGrz";
            this.edNeededGrz.Size = new System.Drawing.Size(130, 20);
            this.lblNeededVIN.Location = new System.Drawing.Point(236, 11);
            this.lblNeededVIN.Name = "lblNeededVIN";
            this.lblNeededVIN.Size = new System.Drawing.Size(90, 13);
            this.lblNeededVIN.Text = "VIN";
            this.edNeededVIN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NeededVIN", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edNeededVIN.Location = new System.Drawing.Point(328, 8);
            this.edNeededVIN.Name = "edNeededVIN";
            this.edNeededVIN.Size = new System.Drawing.Size(130, 20);
            this.lblNeededWorkNumber.Location = new System.Drawing.Point(464, 11);
            this.lblNeededWorkNumber.Name = "lblNeededWorkNumber";
            this.lblNeededWorkNumber.Size = new System.Drawing.Size(90, 13);
            this.lblNeededWorkNumber.Text = "Заводской №";
            this.edNeededWorkNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NeededWorkNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edNeededWorkNumber.Location = new System.Drawing.Point(556, 8);
            this.edNeededWorkNumber.Name = "edNeededWorkNumber";
            this.edNeededWorkNumber.Size = new System.Drawing.Size(130, 20);
            this.lblNeededEngineNumber.Location = new System.Drawing.Point(692, 11);
            this.lblNeededEngineNumber.Name = "lblNeededEngineNumber";
            this.lblNeededEngineNumber.Size = new System.Drawing.Size(90, 13);
            this.lblNeededEngineNumber.Text = "№ двигателя";
            this.edNeededEngineNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NeededEngineNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edNeededEngineNumber.Location = new System.Drawing.Point(784, 8);
            this.edNeededEngineNumber.Name = "edNeededEngineNumber";
            this.edNeededEngineNumber.Size = new System.Drawing.Size(130, 20);
            this.lblNeededKpp.Location = new System.Drawing.Point(8, 37);
            this.lblNeededKpp.Name = "lblNeededKpp";
            this.lblNeededKpp.Size = new System.Drawing.Size(90, 13);
            this.lblNeededKpp.Text = "№ КПП";
            this.edNeededKpp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NeededKpp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edNeededKpp.Location = new System.Drawing.Point(100, 34);
            this.edNeededKpp.Name = "edNeededKpp";
            this.edNeededKpp.Size = new System.Drawing.Size(130, 20);
            this.lblNeededMainAxleNumber.Location = new System.Drawing.Point(236, 37);
            this.lblNeededMainAxleNumber.Name = "lblNeededMainAxleNumber";
            this.lblNeededMainAxleNumber.Size = new System.Drawing.Size(90, 13);
            this.lblNeededMainAxleNumber.Text = "№ осн. моста";
            this.edNeededMainAxleNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NeededMainAxleNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edNeededMainAxleNumber.Location = new System.Drawing.Point(328, 34);
            this.edNeededMainAxleNumber.Name = "edNeededMainAxleNumber";
            this.edNeededMainAxleNumber.Size = new System.Drawing.Size(130, 20);
            this.lblNeededMark.Location = new System.Drawing.Point(464, 37);
            this.lblNeededMark.Name = "lblNeededMark";
            this.lblNeededMark.Size = new System.Drawing.Size(90, 13);
            this.lblNeededMark.Text = "Марка";
            this.edNeededMark.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NeededMark", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edNeededMark.Location = new System.Drawing.Point(556, 34);
            this.edNeededMark.Name = "edNeededMark";
            this.edNeededMark.Size = new System.Drawing.Size(130, 20);
            this.lblNeededOwner.Location = new System.Drawing.Point(692, 37);
            this.lblNeededOwner.Name = "lblNeededOwner";
            this.lblNeededOwner.Size = new System.Drawing.Size(90, 13);
            this.lblNeededOwner.Text = "Владелец";
            this.edNeededOwner.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NeededOwner", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edNeededOwner.Location = new System.Drawing.Point(784, 34);
            this.edNeededOwner.Name = "edNeededOwner";
            this.edNeededOwner.Size = new System.Drawing.Size(130, 20);
            this.lblNeedPsm.Location = new System.Drawing.Point(8, 63);
            this.lblNeedPsm.Name = "lblNeedPsm";
            this.lblNeedPsm.Size = new System.Drawing.Size(90, 13);
            this.lblNeedPsm.Text = "ПСМ";
            this.edNeedPsm.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NeedPsm", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edNeedPsm.Location = new System.Drawing.Point(100, 60);
            this.edNeedPsm.Name = "edNeedPsm";
            this.edNeedPsm.Size = new System.Drawing.Size(130, 20);
            this.lblNeedSvr.Location = new System.Drawing.Point(236, 63);
            this.lblNeedSvr.Name = "lblNeedSvr";
            this.lblNeedSvr.Size = new System.Drawing.Size(90, 13);
            this.lblNeedSvr.Text = "СР";
            this.edNeedSvr.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NeedSvr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edNeedSvr.Location = new System.Drawing.Point(328, 60);
            this.edNeedSvr.Name = "edNeedSvr";
            this.edNeedSvr.Size = new System.Drawing.Size(130, 20);
            this.lblSelectTop.Location = new System.Drawing.Point(464, 63);
            this.lblSelectTop.Name = "lblSelectTop";
            this.lblSelectTop.Size = new System.Drawing.Size(90, 13);
            this.lblSelectTop.Text = "Не более строк";
            this.edSelectTop.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "SelectTop", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edSelectTop.Location = new System.Drawing.Point(556, 60);
            this.edSelectTop.Name = "edSelectTop";
            this.edSelectTop.Size = new System.Drawing.Size(130, 20);
            this.ceLoadFullArchive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "LoadFullArchive", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ceLoadFullArchive.Location = new System.Drawing.Point(692, 60);
            this.ceLoadFullArchive.Name = "ceLoadFullArchive";
            this.ceLoadFullArchive.Properties.Caption = "Весь архив";
            this.ceLoadFullArchive.Size = new System.Drawing.Size(120, 19);
            this.btnFindAll.Location = new System.Drawing.Point(920, 8);
            this.btnFindAll.Name = "btnFindAll";
            this.btnFindAll.Size = new System.Drawing.Size(120, 23);
            this.btnFindAll.Text = "Найти";
            this.btnFindAll.Click += new System.EventHandler(this.btnFindAll_Click);
            this.btnClearAll.Location = new System.Drawing.Point(920, 34);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(120, 23);
            this.btnClearAll.Text = "Очистить";
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.ViewModels.RegisterCarDataViewModel);
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpInspectorate);
            this.tcMain.Controls.Add(this.tpAll);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.TabIndex = 1;
            // 
            // tpInspectorate
            // 
            this.tpInspectorate.Controls.Add(this.gcData);
            this.tpInspectorate.Controls.Add(this.lgMain);
            this.tpInspectorate.Controls.Add(this.barDockDataTop);
            this.tpInspectorate.Name = "tpInspectorate";
            this.tpInspectorate.Text = "Машины инспекции";
            // 
            // lgMain
            // 
            this.lgMain.Controls.Add(this.lblGrz);
            this.lgMain.Controls.Add(this.edGrz);
            this.lgMain.Controls.Add(this.lblVIN);
            this.lgMain.Controls.Add(this.edVIN);
            this.lgMain.Controls.Add(this.lblWorkNumber);
            this.lgMain.Controls.Add(this.edWorkNumber);
            this.lgMain.Controls.Add(this.lblEngineNumber);
            this.lgMain.Controls.Add(this.edEngineNumber);
            this.lgMain.Controls.Add(this.lblPsm);
            this.lgMain.Controls.Add(this.edPsm);
            this.lgMain.Controls.Add(this.lblSvr);
            this.lgMain.Controls.Add(this.edSvr);
            this.lgMain.Controls.Add(this.lblTransmissionNumber);
            this.lgMain.Controls.Add(this.edTransmissionNumber);
            this.lgMain.Controls.Add(this.lblMainAxleNumber);
            this.lgMain.Controls.Add(this.edMainAxleNumber);
            this.lgMain.Controls.Add(this.lblPersonName);
            this.lgMain.Controls.Add(this.edPersonName);
            this.lgMain.Controls.Add(this.lblPersonNumber);
            this.lgMain.Controls.Add(this.edPersonNumber);
            this.lgMain.Controls.Add(this.lblColor);
            this.lgMain.Controls.Add(this.edColor);
            this.lgMain.Controls.Add(this.lblEngineModel);
            this.lgMain.Controls.Add(this.edEngineModel);
            this.lgMain.Controls.Add(this.lblRegistrationDateFrom);
            this.lgMain.Controls.Add(this.deRegistrationDateFrom);
            this.lgMain.Controls.Add(this.lblRegistrationDateTo);
            this.lgMain.Controls.Add(this.deRegistrationDateTo);
            this.lgMain.Controls.Add(this.lblDeregistrationDateFrom);
            this.lgMain.Controls.Add(this.deDeregistrationDateFrom);
            this.lgMain.Controls.Add(this.lblDeregistrationDateTo);
            this.lgMain.Controls.Add(this.deDeregistrationDateTo);
            this.lgMain.Controls.Add(this.lblSelectType);
            this.lgMain.Controls.Add(this.cbSelectType);
            this.lgMain.Controls.Add(this.lblInspectorate);
            this.lgMain.Controls.Add(this.ceLoadFullArchiveUS);
            this.lgMain.Controls.Add(this.btnFind);
            this.lgMain.Controls.Add(this.btnClear);
            this.lgMain.Controls.Add(this.btnAllInspectorates);
            this.lgMain.Controls.Add(this.lblPersonGroups);
            this.lgMain.Controls.Add(this.clbPersonGroups);
            this.lgMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.lgMain.Name = "lgMain";
            this.lgMain.Size = new System.Drawing.Size(1200, 176);
            this.lgMain.Text = "Фильтр";
            // 
            // tpAll
            // 
            this.tpAll.Controls.Add(this.tcAll);
            this.tpAll.Controls.Add(this.barDockAllTop);
            this.tpAll.Controls.Add(this.pnlAll);
            this.tpAll.Name = "tpAll";
            this.tpAll.Text = "Все подразделения";
            // 
            // pnlAll
            // 
            this.pnlAll.Controls.Add(this.lblNeededGrz);
            this.pnlAll.Controls.Add(this.edNeededGrz);
            this.pnlAll.Controls.Add(this.lblNeededVIN);
            this.pnlAll.Controls.Add(this.edNeededVIN);
            this.pnlAll.Controls.Add(this.lblNeededWorkNumber);
            this.pnlAll.Controls.Add(this.edNeededWorkNumber);
            this.pnlAll.Controls.Add(this.lblNeededEngineNumber);
            this.pnlAll.Controls.Add(this.edNeededEngineNumber);
            this.pnlAll.Controls.Add(this.lblNeededKpp);
            this.pnlAll.Controls.Add(this.edNeededKpp);
            this.pnlAll.Controls.Add(this.lblNeededMainAxleNumber);
            this.pnlAll.Controls.Add(this.edNeededMainAxleNumber);
            this.pnlAll.Controls.Add(this.lblNeededMark);
            this.pnlAll.Controls.Add(this.edNeededMark);
            this.pnlAll.Controls.Add(this.lblNeededOwner);
            this.pnlAll.Controls.Add(this.edNeededOwner);
            this.pnlAll.Controls.Add(this.lblNeedPsm);
            this.pnlAll.Controls.Add(this.edNeedPsm);
            this.pnlAll.Controls.Add(this.lblNeedSvr);
            this.pnlAll.Controls.Add(this.edNeedSvr);
            this.pnlAll.Controls.Add(this.lblSelectTop);
            this.pnlAll.Controls.Add(this.edSelectTop);
            this.pnlAll.Controls.Add(this.ceLoadFullArchive);
            this.pnlAll.Controls.Add(this.btnFindAll);
            this.pnlAll.Controls.Add(this.btnClearAll);
            this.pnlAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new System.Drawing.Size(1200, 88);
            // 
            // tcAll
            // 
            this.tcAll.Controls.Add(this.tpAllCurrent);
            this.tcAll.Controls.Add(this.tpAllArchive);
            this.tcAll.Controls.Add(this.tpStealing);
            this.tcAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcAll.Name = "tcAll";
            this.tcAll.SelectedIndex = 0;
            this.tpAllCurrent.Controls.Add(this.gcAll);
            this.tpAllCurrent.Name = "tpAllCurrent";
            this.tpAllCurrent.Text = "На учете";
            this.tpAllArchive.Controls.Add(this.gcAllArchive);
            this.tpAllArchive.Name = "tpAllArchive";
            this.tpAllArchive.Text = "Архив";
            this.tpStealing.Controls.Add(this.gcStealing);
            this.tpStealing.Controls.Add(this.barDockStealingTop);
            this.tpStealing.Name = "tpStealing";
            this.tpStealing.Text = "В угоне";
            // 
            // RegisterCarDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1220, 700);
            this.Controls.Add(this.tcMain);
            this.Name = "RegisterCarDataWinForm";
            this.Text = "Реестр машин";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAllArchive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllArchive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStealing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStealing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmStealing)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
