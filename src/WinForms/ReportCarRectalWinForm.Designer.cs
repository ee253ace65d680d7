namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class ReportCarRectalWinForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dataBindingSource = new System.Windows.Forms.BindingSource();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource();
            this.inspectorateLookUpEdit1 = new IS.DaldeNia.UI.Common.WinControls.InspectorateLookUpEdit();
            this.inspectorateBindingSource = new System.Windows.Forms.BindingSource();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.dtTo = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtFrom = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssuedGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationTypeForSort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeregistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEngineNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVINText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnginePowerKW = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnginePowerLS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEngineVolume = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssuedSvr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOgrn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKpp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegionDistrict = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCityDistrict = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVillage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStreet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHouseNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuilding = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApartmentNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStealingDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReturnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupDate = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            this.SuspendLayout();
            // 
            // bmData
            // 
            this.bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmData.BarsCollection = null;
            this.bmData.DockControls.Add(this.barDockControlTop);
            this.bmData.DockControls.Add(this.barDockControlBottom);
            this.bmData.DockControls.Add(this.barDockControlLeft);
            this.bmData.DockControls.Add(this.barDockControlRight);
            this.bmData.Form = this;
            this.bmData.MaxItemId = 0;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1117, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 574);
            this.barDockControlBottom.Size = new System.Drawing.Size(1117, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 545);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1117, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 545);
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarRectalView);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.checkEdit2);
            this.panelControl1.Controls.Add(this.inspectorateLookUpEdit1);
            this.panelControl1.Controls.Add(this.checkEdit1);
            this.panelControl1.Controls.Add(this.comboBoxEdit1);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.btnRefresh);
            this.panelControl1.Controls.Add(this.dtTo);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.dtFrom);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 29);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1117, 81);
            this.panelControl1.TabIndex = 5;
            // 
            // checkEdit2
            // 
            this.checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsNotAll2", true));
            this.checkEdit2.Location = new System.Drawing.Point(208, 57);
            this.checkEdit2.MenuManager = this.bmData;
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Не включать Комбайны, Косилки, Тракторы колесные с мощностью менее 50 л.с., Тракторы гусеничные с мощностью менее 100 л.с.";
            this.checkEdit2.Size = new System.Drawing.Size(790, 19);
            this.checkEdit2.TabIndex = 15;
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.ViewModels.ReportCarRectalViewModel);
            // 
            // inspectorateLookUpEdit1
            // 
            this.inspectorateLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Inspectorate", true));
            this.inspectorateLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "InspectorateEnabled", true));
            this.inspectorateLookUpEdit1.Location = new System.Drawing.Point(72, 13);
            this.inspectorateLookUpEdit1.MenuManager = this.bmData;
            this.inspectorateLookUpEdit1.Name = "inspectorateLookUpEdit1";
            this.inspectorateLookUpEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.inspectorateLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Все", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.inspectorateLookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ShortInspectorateName", "ShortInspectorateName", 5, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.inspectorateLookUpEdit1.Properties.DataSource = this.inspectorateBindingSource;
            this.inspectorateLookUpEdit1.Properties.DisplayMember = "ShortInspectorateName";
            this.inspectorateLookUpEdit1.Properties.ShowHeader = false;
            this.inspectorateLookUpEdit1.Size = new System.Drawing.Size(121, 20);
            this.inspectorateLookUpEdit1.TabIndex = 14;
            // 
            // inspectorateBindingSource
            // 
            this.inspectorateBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.Inspectorate);
            // 
            // checkEdit1
            // 
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsNotAll1", true));
            this.checkEdit1.Location = new System.Drawing.Point(208, 39);
            this.checkEdit1.MenuManager = this.bmData;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Не включать Комбайны, Квадроциклы, Мотовездеходы, Снегоболотоходы, Самодельные, Прочие";
            this.checkEdit1.Size = new System.Drawing.Size(534, 19);
            this.checkEdit1.TabIndex = 13;
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", this.viewModelBindingSource, "PersonTypeIndex", true));
            this.comboBoxEdit1.Location = new System.Drawing.Point(72, 37);
            this.comboBoxEdit1.MenuManager = this.bmData;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "Все",
            "ФЛ",
            "ЮЛ"});
            this.comboBoxEdit1.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEdit1.TabIndex = 12;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 40);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 13);
            this.labelControl4.TabIndex = 11;
            this.labelControl4.Text = "Группа";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(577, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Обновить";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dtTo
            // 
            this.dtTo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EndDate", true));
            this.dtTo.EditValue = null;
            this.dtTo.Location = new System.Drawing.Point(471, 13);
            this.dtTo.MenuManager = this.bmData;
            this.dtTo.Name = "dtTo";
            this.dtTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtTo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtTo.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtTo.Size = new System.Drawing.Size(100, 20);
            this.dtTo.TabIndex = 7;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(453, 16);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(12, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "по";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(199, 16);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(142, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Дата последней операции с";
            // 
            // dtFrom
            // 
            this.dtFrom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "BeginDate", true));
            this.dtFrom.EditValue = null;
            this.dtFrom.Location = new System.Drawing.Point(347, 13);
            this.dtFrom.MenuManager = this.bmData;
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtFrom.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtFrom.Size = new System.Drawing.Size(100, 20);
            this.dtFrom.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Инспекция";
            // 
            // gcData
            // 
            this.gcData.DataCollection = null;
            this.gcData.DataSource = this.dataBindingSource;
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new System.Drawing.Point(0, 110);
            this.gcData.MainView = this.gvData;
            this.gcData.MenuManager = this.bmData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(1117, 464);
            this.gcData.TabIndex = 15;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.colIssuedGrz,
            this.colOperationDate,
            this.colOperationTypeForSort,
            this.colRegistrationDate,
            this.colDeregistrationDate,
            this.colMark,
            this.colCarName,
            this.colWorkNumberText,
            this.colEngineNumberText,
            this.colVINText,
            this.colEnginePowerKW,
            this.colEnginePowerLS,
            this.colEngineVolume,
            this.colCategory,
            this.colIssueYear,
            this.colIssuedSvr,
            this.colPersonName,
            this.colInn,
            this.colOgrn,
            this.colKpp,
            this.colRegion,
            this.colRegionDistrict,
            this.colCity,
            this.colCityDistrict,
            this.colVillage,
            this.colStreet,
            this.colHouseNumber,
            this.colBuilding,
            this.colApartmentNumber,
            this.colStealingDate,
            this.colReturnDate,
            this.colCheckupDate});
            this.gvData.GridControl = this.gcData;
            this.gvData.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvData.Name = "gvData";
            this.gvData.OptionsBehavior.Editable = true;
            this.gvData.OptionsBehavior.ReadOnly = false;
            this.gvData.OptionsView.ShowFooter = true;
            this.gvData.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvData_CellValueChanging);
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "*";
            this.gridColumn2.FieldName = "IsChecked";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 40;
            // 
            // colIssuedGrz
            // 
            this.colIssuedGrz.Caption = "Гос. рег. знак";
            this.colIssuedGrz.FieldName = "IssuedGrz";
            this.colIssuedGrz.Name = "colIssuedGrz";
            this.colIssuedGrz.OptionsColumn.AllowFocus = false;
            this.colIssuedGrz.OptionsColumn.ReadOnly = true;
            this.colIssuedGrz.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "IssuedGrz", "Кол-во: {0}")});
            this.colIssuedGrz.Visible = true;
            this.colIssuedGrz.VisibleIndex = 1;
            this.colIssuedGrz.Width = 100;
            // 
            // colOperationDate
            // 
            this.colOperationDate.Caption = "Дата последн. операции";
            this.colOperationDate.FieldName = "OperationDate";
            this.colOperationDate.Name = "colOperationDate";
            this.colOperationDate.OptionsColumn.AllowFocus = false;
            this.colOperationDate.OptionsColumn.ReadOnly = true;
            this.colOperationDate.Visible = true;
            this.colOperationDate.VisibleIndex = 2;
            this.colOperationDate.Width = 135;
            // 
            // colOperationTypeForSort
            // 
            this.colOperationTypeForSort.Caption = "Вид операции";
            this.colOperationTypeForSort.FieldName = "OperationTypeForSort";
            this.colOperationTypeForSort.Name = "colOperationTypeForSort";
            this.colOperationTypeForSort.OptionsColumn.AllowFocus = false;
            this.colOperationTypeForSort.OptionsColumn.ReadOnly = true;
            this.colOperationTypeForSort.Visible = true;
            this.colOperationTypeForSort.VisibleIndex = 3;
            // 
            // colRegistrationDate
            // 
            this.colRegistrationDate.Caption = "Дата регистрации";
            this.colRegistrationDate.FieldName = "RegistrationDate";
            this.colRegistrationDate.Name = "colRegistrationDate";
            this.colRegistrationDate.OptionsColumn.AllowFocus = false;
            this.colRegistrationDate.OptionsColumn.ReadOnly = true;
            this.colRegistrationDate.Visible = true;
            this.colRegistrationDate.VisibleIndex = 4;
            // 
            // colDeregistrationDate
            // 
            this.colDeregistrationDate.Caption = "Дата снятия";
            this.colDeregistrationDate.FieldName = "DeregistrationDate";
            this.colDeregistrationDate.Name = "colDeregistrationDate";
            this.colDeregistrationDate.OptionsColumn.AllowFocus = false;
            this.colDeregistrationDate.OptionsColumn.ReadOnly = true;
            this.colDeregistrationDate.Visible = true;
            this.colDeregistrationDate.VisibleIndex = 5;
            // 
            // colMark
            // 
            this.colMark.Caption = "Марка";
            this.colMark.FieldName = "Mark";
            this.colMark.Name = "colMark";
            this.colMark.OptionsColumn.AllowFocus = false;
            this.colMark.OptionsColumn.ReadOnly = true;
            this.colMark.Visible = true;
            this.colMark.VisibleIndex = 6;
            this.colMark.Width = 120;
            // 
            // colCarName
            // 
            this.colCarName.Caption = "Наименование";
            this.colCarName.FieldName = "CarName";
            this.colCarName.Name = "colCarName";
            this.colCarName.OptionsColumn.AllowFocus = false;
            this.colCarName.OptionsColumn.ReadOnly = true;
            this.colCarName.Visible = true;
            this.colCarName.VisibleIndex = 7;
            this.colCarName.Width = 120;
            // 
            // colWorkNumberText
            // 
            this.colWorkNumberText.Caption = "Зав. №";
            this.colWorkNumberText.FieldName = "WorkNumberText";
            this.colWorkNumberText.Name = "colWorkNumberText";
            this.colWorkNumberText.OptionsColumn.AllowFocus = false;
            this.colWorkNumberText.OptionsColumn.ReadOnly = true;
            this.colWorkNumberText.Visible = true;
            this.colWorkNumberText.VisibleIndex = 8;
            // 
            // colEngineNumberText
            // 
            this.colEngineNumberText.Caption = "№ двиг.";
            this.colEngineNumberText.FieldName = "EngineNumberText";
            this.colEngineNumberText.Name = "colEngineNumberText";
            this.colEngineNumberText.OptionsColumn.AllowFocus = false;
            this.colEngineNumberText.OptionsColumn.ReadOnly = true;
            this.colEngineNumberText.Visible = true;
            this.colEngineNumberText.VisibleIndex = 9;
            // 
            // colVINText
            // 
            this.colVINText.Caption = "VIN";
            this.colVINText.FieldName = "VINText";
            this.colVINText.Name = "colVINText";
            this.colVINText.OptionsColumn.AllowFocus = false;
            this.colVINText.OptionsColumn.ReadOnly = true;
            this.colVINText.Visible = true;
            this.colVINText.VisibleIndex = 10;
            // 
            // colEnginePowerKW
            // 
            this.colEnginePowerKW.Caption = "Мощн., кВт";
            this.colEnginePowerKW.FieldName = "EnginePowerKW";
            this.colEnginePowerKW.Name = "colEnginePowerKW";
            this.colEnginePowerKW.OptionsColumn.AllowFocus = false;
            this.colEnginePowerKW.OptionsColumn.ReadOnly = true;
            this.colEnginePowerKW.Visible = true;
            this.colEnginePowerKW.VisibleIndex = 11;
            // 
            // colEnginePowerLS
            // 
            this.colEnginePowerLS.Caption = "Мощн., л.с.";
            this.colEnginePowerLS.FieldName = "EnginePowerLS";
            this.colEnginePowerLS.Name = "colEnginePowerLS";
            this.colEnginePowerLS.OptionsColumn.AllowFocus = false;
            this.colEnginePowerLS.OptionsColumn.ReadOnly = true;
            this.colEnginePowerLS.Visible = true;
            this.colEnginePowerLS.VisibleIndex = 12;
            // 
            // colEngineVolume
            // 
            this.colEngineVolume.Caption = "Объем двиг.";
            this.colEngineVolume.FieldName = "EngineVolume";
            this.colEngineVolume.Name = "colEngineVolume";
            this.colEngineVolume.OptionsColumn.AllowFocus = false;
            this.colEngineVolume.OptionsColumn.ReadOnly = true;
            this.colEngineVolume.Visible = true;
            this.colEngineVolume.VisibleIndex = 13;
            // 
            // colCategory
            // 
            this.colCategory.Caption = "Категория";
            this.colCategory.FieldName = "Category";
            this.colCategory.Name = "colCategory";
            this.colCategory.OptionsColumn.AllowFocus = false;
            this.colCategory.OptionsColumn.ReadOnly = true;
            this.colCategory.Visible = true;
            this.colCategory.VisibleIndex = 14;
            // 
            // colIssueYear
            // 
            this.colIssueYear.Caption = "Год выпуска";
            this.colIssueYear.FieldName = "IssueYear";
            this.colIssueYear.Name = "colIssueYear";
            this.colIssueYear.OptionsColumn.AllowFocus = false;
            this.colIssueYear.OptionsColumn.ReadOnly = true;
            this.colIssueYear.Visible = true;
            this.colIssueYear.VisibleIndex = 15;
            // 
            // colIssuedSvr
            // 
            this.colIssuedSvr.Caption = "СВР";
            this.colIssuedSvr.FieldName = "IssuedSvr";
            this.colIssuedSvr.Name = "colIssuedSvr";
            this.colIssuedSvr.OptionsColumn.AllowFocus = false;
            this.colIssuedSvr.OptionsColumn.ReadOnly = true;
            this.colIssuedSvr.Visible = true;
            this.colIssuedSvr.VisibleIndex = 16;
            // 
            // colPersonName
            // 
            this.colPersonName.Caption = "Владелец";
            this.colPersonName.FieldName = "PersonName";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.OptionsColumn.AllowFocus = false;
            this.colPersonName.OptionsColumn.ReadOnly = true;
            this.colPersonName.Visible = true;
            this.colPersonName.VisibleIndex = 17;
            this.colPersonName.Width = 150;
            // 
            // colInn
            // 
            this.colInn.Caption = "ИНН";
            this.colInn.FieldName = "Inn";
            this.colInn.Name = "colInn";
            this.colInn.OptionsColumn.AllowFocus = false;
            this.colInn.OptionsColumn.ReadOnly = true;
            this.colInn.Visible = true;
            this.colInn.VisibleIndex = 18;
            // 
            // colOgrn
            // 
            this.colOgrn.Caption = "ОГРН";
            this.colOgrn.FieldName = "Ogrn";
            this.colOgrn.Name = "colOgrn";
            this.colOgrn.OptionsColumn.AllowFocus = false;
            this.colOgrn.OptionsColumn.ReadOnly = true;
            this.colOgrn.Visible = true;
            this.colOgrn.VisibleIndex = 19;
            // 
            // colKpp
            // 
            this.colKpp.Caption = "КПП";
            this.colKpp.FieldName = "Kpp";
            this.colKpp.Name = "colKpp";
            this.colKpp.OptionsColumn.AllowFocus = false;
            this.colKpp.OptionsColumn.ReadOnly = true;
            this.colKpp.Visible = true;
            this.colKpp.VisibleIndex = 20;
            // 
            // colRegion
            // 
            this.colRegion.Caption = "Регион";
            this.colRegion.FieldName = "Region";
            this.colRegion.Name = "colRegion";
            this.colRegion.OptionsColumn.AllowFocus = false;
            this.colRegion.OptionsColumn.ReadOnly = true;
            this.colRegion.Visible = true;
            this.colRegion.VisibleIndex = 21;
            // 
            // colRegionDistrict
            // 
            this.colRegionDistrict.Caption = "Район";
            this.colRegionDistrict.FieldName = "RegionDistrict";
            this.colRegionDistrict.Name = "colRegionDistrict";
            this.colRegionDistrict.OptionsColumn.AllowFocus = false;
            this.colRegionDistrict.OptionsColumn.ReadOnly = true;
            this.colRegionDistrict.Visible = true;
            this.colRegionDistrict.VisibleIndex = 22;
            // 
            // colCity
            // 
            this.colCity.Caption = "Город";
            this.colCity.FieldName = "City";
            this.colCity.Name = "colCity";
            this.colCity.OptionsColumn.AllowFocus = false;
            this.colCity.OptionsColumn.ReadOnly = true;
            this.colCity.Visible = true;
            this.colCity.VisibleIndex = 23;
            // 
            // colCityDistrict
            // 
            this.colCityDistrict.Caption = "Район города";
            this.colCityDistrict.FieldName = "CityDistrict";
            this.colCityDistrict.Name = "colCityDistrict";
            this.colCityDistrict.OptionsColumn.AllowFocus = false;
            this.colCityDistrict.OptionsColumn.ReadOnly = true;
            this.colCityDistrict.Visible = true;
            this.colCityDistrict.VisibleIndex = 24;
            // 
            // colVillage
            // 
            this.colVillage.Caption = "Нас. пункт";
            this.colVillage.FieldName = "Village";
            this.colVillage.Name = "colVillage";
            this.colVillage.OptionsColumn.AllowFocus = false;
            this.colVillage.OptionsColumn.ReadOnly = true;
            this.colVillage.Visible = true;
            this.colVillage.VisibleIndex = 25;
            // 
            // colStreet
            // 
            this.colStreet.Caption = "Улица";
            this.colStreet.FieldName = "Street";
            this.colStreet.Name = "colStreet";
            this.colStreet.OptionsColumn.AllowFocus = false;
            this.colStreet.OptionsColumn.ReadOnly = true;
            this.colStreet.Visible = true;
            this.colStreet.VisibleIndex = 26;
            // 
            // colHouseNumber
            // 
            this.colHouseNumber.Caption = "№ дома";
            this.colHouseNumber.FieldName = "HouseNumber";
            this.colHouseNumber.Name = "colHouseNumber";
            this.colHouseNumber.OptionsColumn.AllowFocus = false;
            this.colHouseNumber.OptionsColumn.ReadOnly = true;
            this.colHouseNumber.Visible = true;
            this.colHouseNumber.VisibleIndex = 27;
            this.colHouseNumber.Width = 40;
            // 
            // colBuilding
            // 
            this.colBuilding.Caption = "Корпус";
            this.colBuilding.FieldName = "Building";
            this.colBuilding.Name = "colBuilding";
            this.colBuilding.OptionsColumn.AllowFocus = false;
            this.colBuilding.OptionsColumn.ReadOnly = true;
            this.colBuilding.Visible = true;
            this.colBuilding.VisibleIndex = 28;
            this.colBuilding.Width = 40;
            // 
            // colApartmentNumber
            // 
            this.colApartmentNumber.Caption = "№ офиса";
            this.colApartmentNumber.FieldName = "ApartmentNumber";
            this.colApartmentNumber.Name = "colApartmentNumber";
            this.colApartmentNumber.OptionsColumn.AllowFocus = false;
            this.colApartmentNumber.OptionsColumn.ReadOnly = true;
            this.colApartmentNumber.Visible = true;
            this.colApartmentNumber.VisibleIndex = 29;
            this.colApartmentNumber.Width = 40;
            // 
            // colStealingDate
            // 
            this.colStealingDate.Caption = "Дата угона";
            this.colStealingDate.FieldName = "StealingDate";
            this.colStealingDate.Name = "colStealingDate";
            this.colStealingDate.OptionsColumn.AllowFocus = false;
            this.colStealingDate.OptionsColumn.ReadOnly = true;
            this.colStealingDate.Visible = true;
            this.colStealingDate.VisibleIndex = 30;
            // 
            // colReturnDate
            // 
            this.colReturnDate.Caption = "Дата возврата";
            this.colReturnDate.FieldName = "ReturnDate";
            this.colReturnDate.Name = "colReturnDate";
            this.colReturnDate.OptionsColumn.AllowFocus = false;
            this.colReturnDate.OptionsColumn.ReadOnly = true;
            this.colReturnDate.Visible = true;
            this.colReturnDate.VisibleIndex = 31;
            // 
            // colCheckupDate
            // 
            this.colCheckupDate.Caption = "Дата ТО";
            this.colCheckupDate.FieldName = "CheckupDate";
            this.colCheckupDate.Name = "colCheckupDate";
            this.colCheckupDate.OptionsColumn.AllowFocus = false;
            this.colCheckupDate.OptionsColumn.ReadOnly = true;
            this.colCheckupDate.Visible = true;
            this.colCheckupDate.VisibleIndex = 32;
            // 
            // ReportCarRectalWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1117, 574);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ReportCarRectalWinForm";
            this.Text = "Экспорт в военкомат";
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.BindingSource inspectorateBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtTo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtFrom;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colIssuedGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colVINText;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colEnginePowerLS;
        private DevExpress.XtraGrid.Columns.GridColumn colEnginePowerKW;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineVolume;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationTypeForSort;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colIssuedSvr;
        private DevExpress.XtraGrid.Columns.GridColumn colStealingDate;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInn;
        private DevExpress.XtraGrid.Columns.GridColumn colOgrn;
        private DevExpress.XtraGrid.Columns.GridColumn colKpp;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionDistrict;
        private DevExpress.XtraGrid.Columns.GridColumn colCity;
        private DevExpress.XtraGrid.Columns.GridColumn colCityDistrict;
        private DevExpress.XtraGrid.Columns.GridColumn colVillage;
        private DevExpress.XtraGrid.Columns.GridColumn colStreet;
        private DevExpress.XtraGrid.Columns.GridColumn colHouseNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colBuilding;
        private DevExpress.XtraGrid.Columns.GridColumn colApartmentNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private IS.DaldeNia.UI.Common.WinControls.InspectorateLookUpEdit inspectorateLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupDate;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colRegistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDeregistrationDate;
    }
}
