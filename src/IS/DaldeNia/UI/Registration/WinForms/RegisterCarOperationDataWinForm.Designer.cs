namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class RegisterCarOperationDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationName;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentGRZ;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentPsm;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentSVR;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private System.Windows.Forms.Panel pnlFilter;
        private DevExpress.XtraEditors.LabelControl lblStartDate;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit edStartDate;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit edEndDate;
        private DevExpress.XtraEditors.SimpleButton btnFind;
        private IS.DaldeNia.UI.Common.WinControls.InspectorateFilterControl inspectorateFilter;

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
            this.colOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEngineNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentGRZ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentPsm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentSVR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.lblStartDate = new DevExpress.XtraEditors.LabelControl();
            this.edStartDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
            this.edEndDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.btnFind = new DevExpress.XtraEditors.SimpleButton();
            this.inspectorateFilter = new IS.DaldeNia.UI.Common.WinControls.InspectorateFilterControl();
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
            this.colOperationDate,
            this.colOperationName,
            this.colPersonName,
            this.colCarName,
            this.colMark,
            this.colIssueYear,
            this.colWorkNumber,
            this.colEngineNumber,
            this.colCurrentGRZ,
            this.colCurrentPsm,
            this.colCurrentSVR});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ColumnAutoWidth = true;
            // 
            // colOperationDate
            // 
            this.colOperationDate.Caption = "Дата";
            this.colOperationDate.FieldName = "OperationDate";
            this.colOperationDate.Name = "colOperationDate";
            this.colOperationDate.OptionsColumn.AllowEdit = false;
            this.colOperationDate.OptionsColumn.ReadOnly = true;
            this.colOperationDate.Visible = true;
            this.colOperationDate.VisibleIndex = 0;
            // 
            // colOperationName
            // 
            this.colOperationName.Caption = "Операция";
            this.colOperationName.FieldName = "OperationName";
            this.colOperationName.Name = "colOperationName";
            this.colOperationName.OptionsColumn.AllowEdit = false;
            this.colOperationName.OptionsColumn.ReadOnly = true;
            this.colOperationName.Visible = true;
            this.colOperationName.VisibleIndex = 1;
            // 
            // colPersonName
            // 
            this.colPersonName.Caption = "Владелец";
            this.colPersonName.FieldName = "PersonName";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.OptionsColumn.AllowEdit = false;
            this.colPersonName.OptionsColumn.ReadOnly = true;
            this.colPersonName.Visible = true;
            this.colPersonName.VisibleIndex = 2;
            // 
            // colCarName
            // 
            this.colCarName.Caption = "Наименование";
            this.colCarName.FieldName = "CarName";
            this.colCarName.Name = "colCarName";
            this.colCarName.OptionsColumn.AllowEdit = false;
            this.colCarName.OptionsColumn.ReadOnly = true;
            this.colCarName.Visible = true;
            this.colCarName.VisibleIndex = 3;
            // 
            // colMark
            // 
            this.colMark.Caption = "Марка";
            this.colMark.FieldName = "Mark";
            this.colMark.Name = "colMark";
            this.colMark.OptionsColumn.AllowEdit = false;
            this.colMark.OptionsColumn.ReadOnly = true;
            this.colMark.Visible = true;
            this.colMark.VisibleIndex = 4;
            // 
            // colIssueYear
            // 
            this.colIssueYear.Caption = "Год выпуска";
            this.colIssueYear.FieldName = "IssueYear";
            this.colIssueYear.Name = "colIssueYear";
            this.colIssueYear.OptionsColumn.AllowEdit = false;
            this.colIssueYear.OptionsColumn.ReadOnly = true;
            this.colIssueYear.Visible = true;
            this.colIssueYear.VisibleIndex = 5;
            // 
            // colWorkNumber
            // 
            this.colWorkNumber.Caption = "Заводской номер";
            this.colWorkNumber.FieldName = "WorkNumber";
            this.colWorkNumber.Name = "colWorkNumber";
            this.colWorkNumber.OptionsColumn.AllowEdit = false;
            this.colWorkNumber.OptionsColumn.ReadOnly = true;
            this.colWorkNumber.Visible = true;
            this.colWorkNumber.VisibleIndex = 6;
            // 
            // colEngineNumber
            // 
            this.colEngineNumber.Caption = "Двигатель";
            this.colEngineNumber.FieldName = "EngineNumber";
            this.colEngineNumber.Name = "colEngineNumber";
            this.colEngineNumber.OptionsColumn.AllowEdit = false;
            this.colEngineNumber.OptionsColumn.ReadOnly = true;
            this.colEngineNumber.Visible = true;
            this.colEngineNumber.VisibleIndex = 7;
            // 
            // colCurrentGRZ
            // 
            this.colCurrentGRZ.Caption = "ГРЗ";
            this.colCurrentGRZ.FieldName = "CurrentGRZ";
            this.colCurrentGRZ.Name = "colCurrentGRZ";
            this.colCurrentGRZ.OptionsColumn.AllowEdit = false;
            this.colCurrentGRZ.OptionsColumn.ReadOnly = true;
            this.colCurrentGRZ.Visible = true;
            this.colCurrentGRZ.VisibleIndex = 8;
            // 
            // colCurrentPsm
            // 
            this.colCurrentPsm.Caption = "ПСМ";
            this.colCurrentPsm.FieldName = "CurrentPsm";
            this.colCurrentPsm.Name = "colCurrentPsm";
            this.colCurrentPsm.OptionsColumn.AllowEdit = false;
            this.colCurrentPsm.OptionsColumn.ReadOnly = true;
            this.colCurrentPsm.Visible = true;
            this.colCurrentPsm.VisibleIndex = 9;
            // 
            // colCurrentSVR
            // 
            this.colCurrentSVR.Caption = "Свидетельство";
            this.colCurrentSVR.FieldName = "CurrentSVR";
            this.colCurrentSVR.Name = "colCurrentSVR";
            this.colCurrentSVR.OptionsColumn.AllowEdit = false;
            this.colCurrentSVR.OptionsColumn.ReadOnly = true;
            this.colCurrentSVR.Visible = true;
            this.colCurrentSVR.VisibleIndex = 10;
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
            this.pnlFilter.Controls.Add(this.inspectorateFilter);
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
            // inspectorateFilter
            // 
            this.inspectorateFilter.Location = new System.Drawing.Point(420, 8);
            this.inspectorateFilter.Name = "inspectorateFilter";
            this.inspectorateFilter.TabIndex = 5;
            // 
            // RegisterCarOperationDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RegisterCarOperationDataWinForm";
            this.Text = "Реестр операций с самоходными машинами";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
