namespace IS.DaldeNia.UI.Registration.WinForms.EquipmentCertification
{
    partial class RegisterCertificationDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colCreationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFullNamePerson;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colInn;
        private DevExpress.XtraGrid.Columns.GridColumn colNameEquipment;
        private DevExpress.XtraGrid.Columns.GridColumn colNameEquipmentType;
        private DevExpress.XtraGrid.Columns.GridColumn colEnginePowerKW;
        private DevExpress.XtraGrid.Columns.GridColumn colFactoryInventoryNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorateCode;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private System.Windows.Forms.Panel pnlFilter;
        private DevExpress.XtraEditors.LabelControl lblStartDate;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit edStartDate;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit edEndDate;
        private DevExpress.XtraEditors.SimpleButton btnFind;
        private DevExpress.XtraEditors.LabelControl lblInspectorate;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit cbInspectorate;
        private DevExpress.XtraEditors.SimpleButton btnAllInspectorate;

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
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colCreationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullNamePerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNameEquipment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNameEquipmentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnginePowerKW = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFactoryInventoryNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorateCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.lblStartDate = new DevExpress.XtraEditors.LabelControl();
            this.edStartDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
            this.edEndDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.btnFind = new DevExpress.XtraEditors.SimpleButton();
            this.lblInspectorate = new DevExpress.XtraEditors.LabelControl();
            this.cbInspectorate = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.btnAllInspectorate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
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
            this.colCreationDate,
            this.colFullNamePerson,
            this.colAddress,
            this.colInn,
            this.colNameEquipment,
            this.colNameEquipmentType,
            this.colEnginePowerKW,
            this.colFactoryInventoryNumber,
            this.colInspectorateCode});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ColumnAutoWidth = true;
            // 
            // colCreationDate
            // 
            this.colCreationDate.Caption = "Дата";
            this.colCreationDate.FieldName = "CreationDate";
            this.colCreationDate.Name = "colCreationDate";
            this.colCreationDate.OptionsColumn.AllowEdit = false;
            this.colCreationDate.OptionsColumn.ReadOnly = true;
            this.colCreationDate.Visible = true;
            this.colCreationDate.VisibleIndex = 0;
            // 
            // colFullNamePerson
            // 
            this.colFullNamePerson.Caption = "Владелец";
            this.colFullNamePerson.FieldName = "FullNamePerson";
            this.colFullNamePerson.Name = "colFullNamePerson";
            this.colFullNamePerson.OptionsColumn.AllowEdit = false;
            this.colFullNamePerson.OptionsColumn.ReadOnly = true;
            this.colFullNamePerson.Visible = true;
            this.colFullNamePerson.VisibleIndex = 1;
            // 
            // colAddress
            // 
            this.colAddress.Caption = "Адрес";
            this.colAddress.FieldName = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.OptionsColumn.AllowEdit = false;
            this.colAddress.OptionsColumn.ReadOnly = true;
            this.colAddress.Visible = true;
            this.colAddress.VisibleIndex = 2;
            // 
            // colInn
            // 
            this.colInn.Caption = "ИНН";
            this.colInn.FieldName = "Inn";
            this.colInn.Name = "colInn";
            this.colInn.OptionsColumn.AllowEdit = false;
            this.colInn.OptionsColumn.ReadOnly = true;
            this.colInn.Visible = true;
            this.colInn.VisibleIndex = 3;
            // 
            // colNameEquipment
            // 
            this.colNameEquipment.Caption = "Оборудование";
            this.colNameEquipment.FieldName = "NameEquipment";
            this.colNameEquipment.Name = "colNameEquipment";
            this.colNameEquipment.OptionsColumn.AllowEdit = false;
            this.colNameEquipment.OptionsColumn.ReadOnly = true;
            this.colNameEquipment.Visible = true;
            this.colNameEquipment.VisibleIndex = 4;
            // 
            // colNameEquipmentType
            // 
            this.colNameEquipmentType.Caption = "Тип оборудования";
            this.colNameEquipmentType.FieldName = "NameEquipmentType";
            this.colNameEquipmentType.Name = "colNameEquipmentType";
            this.colNameEquipmentType.OptionsColumn.AllowEdit = false;
            this.colNameEquipmentType.OptionsColumn.ReadOnly = true;
            this.colNameEquipmentType.Visible = true;
            this.colNameEquipmentType.VisibleIndex = 5;
            // 
            // colEnginePowerKW
            // 
            this.colEnginePowerKW.Caption = "Мощность, кВт";
            this.colEnginePowerKW.FieldName = "EnginePowerKW";
            this.colEnginePowerKW.Name = "colEnginePowerKW";
            this.colEnginePowerKW.OptionsColumn.AllowEdit = false;
            this.colEnginePowerKW.OptionsColumn.ReadOnly = true;
            this.colEnginePowerKW.Visible = true;
            this.colEnginePowerKW.VisibleIndex = 6;
            // 
            // colFactoryInventoryNumber
            // 
            this.colFactoryInventoryNumber.Caption = "Заводской (инвентарный) номер";
            this.colFactoryInventoryNumber.FieldName = "FactoryInventoryNumber";
            this.colFactoryInventoryNumber.Name = "colFactoryInventoryNumber";
            this.colFactoryInventoryNumber.OptionsColumn.AllowEdit = false;
            this.colFactoryInventoryNumber.OptionsColumn.ReadOnly = true;
            this.colFactoryInventoryNumber.Visible = true;
            this.colFactoryInventoryNumber.VisibleIndex = 7;
            // 
            // colInspectorateCode
            // 
            this.colInspectorateCode.Caption = "Инспекция";
            this.colInspectorateCode.FieldName = "InspectorateCode";
            this.colInspectorateCode.Name = "colInspectorateCode";
            this.colInspectorateCode.OptionsColumn.AllowEdit = false;
            this.colInspectorateCode.OptionsColumn.ReadOnly = true;
            this.colInspectorateCode.Visible = true;
            this.colInspectorateCode.VisibleIndex = 8;
            // 
            // bmData
            // 
            this.bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmData.DockControls.Add(this.barDockControlTop);
            this.bmData.Form = this;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.lblStartDate);
            this.pnlFilter.Controls.Add(this.edStartDate);
            this.pnlFilter.Controls.Add(this.lblEndDate);
            this.pnlFilter.Controls.Add(this.edEndDate);
            this.pnlFilter.Controls.Add(this.btnFind);
            this.pnlFilter.Controls.Add(this.lblInspectorate);
            this.pnlFilter.Controls.Add(this.cbInspectorate);
            this.pnlFilter.Controls.Add(this.btnAllInspectorate);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(884, 36);
            this.pnlFilter.TabIndex = 1;
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(8, 11);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(56, 13);
            this.lblStartDate.Text = "Период с";
            // 
            // edStartDate
            // 
            this.edStartDate.Location = new System.Drawing.Point(66, 8);
            this.edStartDate.Name = "edStartDate";
            this.edStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edStartDate.Size = new System.Drawing.Size(100, 20);
            this.edStartDate.TabIndex = 1;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(174, 11);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(16, 13);
            this.lblEndDate.Text = "по";
            // 
            // edEndDate
            // 
            this.edEndDate.Location = new System.Drawing.Point(194, 8);
            this.edEndDate.Name = "edEndDate";
            this.edEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edEndDate.Size = new System.Drawing.Size(100, 20);
            this.edEndDate.TabIndex = 3;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(304, 6);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(100, 24);
            this.btnFind.TabIndex = 4;
            this.btnFind.Text = "Найти";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // lblInspectorate
            // 
            this.lblInspectorate.Location = new System.Drawing.Point(420, 11);
            this.lblInspectorate.Name = "lblInspectorate";
            this.lblInspectorate.Size = new System.Drawing.Size(60, 13);
            this.lblInspectorate.Text = "Инспекция";
            // 
            // cbInspectorate
            // 
            this.cbInspectorate.Location = new System.Drawing.Point(484, 8);
            this.cbInspectorate.Name = "cbInspectorate";
            this.cbInspectorate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbInspectorate.Properties.DisplayMember = "Name";
            this.cbInspectorate.Properties.NullText = "Все";
            this.cbInspectorate.Size = new System.Drawing.Size(200, 20);
            this.cbInspectorate.TabIndex = 5;
            this.cbInspectorate.EditValueChanged += new System.EventHandler(this.cbInspectorate_EditValueChanged);
            // 
            // btnAllInspectorate
            // 
            this.btnAllInspectorate.Location = new System.Drawing.Point(692, 6);
            this.btnAllInspectorate.Name = "btnAllInspectorate";
            this.btnAllInspectorate.Size = new System.Drawing.Size(60, 24);
            this.btnAllInspectorate.TabIndex = 6;
            this.btnAllInspectorate.Text = "Все";
            this.btnAllInspectorate.Click += new System.EventHandler(this.btnAllInspectorate_Click);
            // 
            // RegisterCertificationDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RegisterCertificationDataWinForm";
            this.Text = "Реестр аттестации оборудования";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
