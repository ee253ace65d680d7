namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class RegisterCarTempRegistrationOperationDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colGRZNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colDeregistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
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
        private DevExpress.XtraEditors.GroupControl grpCheckup;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcCheckup;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvCheckup;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupCheckupSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupActCheckupSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupNextCheckupDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupCheckupResultNote;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmCheckup;
        private DevExpress.XtraBars.Bar barCheckup;
        private DevExpress.XtraBars.StandaloneBarDockControl sbdcCheckup;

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
            this.colGRZNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEngineNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeregistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.grpCheckup = new DevExpress.XtraEditors.GroupControl();
            this.gcCheckup = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvCheckup = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colCheckupOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupCheckupSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupActCheckupSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupNextCheckupDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupCheckupResultNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmCheckup = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.barCheckup = new DevExpress.XtraBars.Bar();
            this.sbdcCheckup = new DevExpress.XtraBars.StandaloneBarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCheckup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheckup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmCheckup)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.grpCheckup.SuspendLayout();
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
            this.colGRZNumber,
            this.colOperationDate,
            this.colEndDate,
            this.colCarName,
            this.colMark,
            this.colIssueYear,
            this.colWorkNumber,
            this.colEngineNumber,
            this.colPersonName,
            this.colPersonAddress,
            this.colDeregistrationDate,
            this.colNote});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ColumnAutoWidth = true;
            // 
            // colGRZNumber
            // 
            this.colGRZNumber.Caption = "Гос. рег. знак";
            this.colGRZNumber.FieldName = "GRZNumber";
            this.colGRZNumber.Name = "colGRZNumber";
            this.colGRZNumber.OptionsColumn.AllowEdit = false;
            this.colGRZNumber.OptionsColumn.ReadOnly = true;
            this.colGRZNumber.Visible = true;
            this.colGRZNumber.VisibleIndex = 0;
            // 
            // colOperationDate
            // 
            this.colOperationDate.Caption = "Дата";
            this.colOperationDate.FieldName = "OperationDate";
            this.colOperationDate.Name = "colOperationDate";
            this.colOperationDate.OptionsColumn.AllowEdit = false;
            this.colOperationDate.OptionsColumn.ReadOnly = true;
            this.colOperationDate.Visible = true;
            this.colOperationDate.VisibleIndex = 1;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "Дата окончания";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.OptionsColumn.AllowEdit = false;
            this.colEndDate.OptionsColumn.ReadOnly = true;
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 2;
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
            this.colWorkNumber.Caption = "Зав. №";
            this.colWorkNumber.FieldName = "WorkNumber";
            this.colWorkNumber.Name = "colWorkNumber";
            this.colWorkNumber.OptionsColumn.AllowEdit = false;
            this.colWorkNumber.OptionsColumn.ReadOnly = true;
            this.colWorkNumber.Visible = true;
            this.colWorkNumber.VisibleIndex = 6;
            // 
            // colEngineNumber
            // 
            this.colEngineNumber.Caption = "№ двиг.";
            this.colEngineNumber.FieldName = "EngineNumber";
            this.colEngineNumber.Name = "colEngineNumber";
            this.colEngineNumber.OptionsColumn.AllowEdit = false;
            this.colEngineNumber.OptionsColumn.ReadOnly = true;
            this.colEngineNumber.Visible = true;
            this.colEngineNumber.VisibleIndex = 7;
            // 
            // colPersonName
            // 
            this.colPersonName.Caption = "Владелец";
            this.colPersonName.FieldName = "PersonName";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.OptionsColumn.AllowEdit = false;
            this.colPersonName.OptionsColumn.ReadOnly = true;
            this.colPersonName.Visible = true;
            this.colPersonName.VisibleIndex = 8;
            // 
            // colPersonAddress
            // 
            this.colPersonAddress.Caption = "Адрес";
            this.colPersonAddress.FieldName = "PersonAddress";
            this.colPersonAddress.Name = "colPersonAddress";
            this.colPersonAddress.OptionsColumn.AllowEdit = false;
            this.colPersonAddress.OptionsColumn.ReadOnly = true;
            this.colPersonAddress.Visible = true;
            this.colPersonAddress.VisibleIndex = 9;
            // 
            // colDeregistrationDate
            // 
            this.colDeregistrationDate.Caption = "Снят с учёта";
            this.colDeregistrationDate.FieldName = "DeregistrationDate";
            this.colDeregistrationDate.Name = "colDeregistrationDate";
            this.colDeregistrationDate.OptionsColumn.AllowEdit = false;
            this.colDeregistrationDate.OptionsColumn.ReadOnly = true;
            this.colDeregistrationDate.Visible = true;
            this.colDeregistrationDate.VisibleIndex = 10;
            // 
            // colNote
            // 
            this.colNote.Caption = "Примечание";
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.OptionsColumn.AllowEdit = false;
            this.colNote.OptionsColumn.ReadOnly = true;
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 11;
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
            // grpCheckup
            // 
            this.grpCheckup.Controls.Add(this.gcCheckup);
            this.grpCheckup.Controls.Add(this.sbdcCheckup);
            this.grpCheckup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpCheckup.Name = "grpCheckup";
            this.grpCheckup.Size = new System.Drawing.Size(884, 180);
            this.grpCheckup.TabIndex = 2;
            this.grpCheckup.Text = "Техосмотр";
            // 
            // gcCheckup
            // 
            this.gcCheckup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCheckup.MainView = this.gvCheckup;
            this.gcCheckup.Name = "gcCheckup";
            this.gcCheckup.TabIndex = 0;
            this.gcCheckup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCheckup});
            // 
            // gvCheckup
            // 
            this.gvCheckup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCheckupOperationDate,
            this.colCheckupCheckupSerieNumber,
            this.colCheckupActCheckupSerieNumber,
            this.colCheckupNextCheckupDate,
            this.colCheckupCheckupResultNote});
            this.gvCheckup.GridControl = this.gcCheckup;
            this.gvCheckup.Name = "gvCheckup";
            this.gvCheckup.OptionsView.ColumnAutoWidth = true;
            // 
            // colCheckupOperationDate
            // 
            this.colCheckupOperationDate.Caption = "Дата ТО";
            this.colCheckupOperationDate.FieldName = "OperationDate";
            this.colCheckupOperationDate.Name = "colCheckupOperationDate";
            this.colCheckupOperationDate.OptionsColumn.AllowEdit = false;
            this.colCheckupOperationDate.OptionsColumn.ReadOnly = true;
            this.colCheckupOperationDate.Visible = true;
            this.colCheckupOperationDate.VisibleIndex = 0;
            // 
            // colCheckupCheckupSerieNumber
            // 
            this.colCheckupCheckupSerieNumber.Caption = "Талон";
            this.colCheckupCheckupSerieNumber.FieldName = "CheckupSerieNumber";
            this.colCheckupCheckupSerieNumber.Name = "colCheckupCheckupSerieNumber";
            this.colCheckupCheckupSerieNumber.OptionsColumn.AllowEdit = false;
            this.colCheckupCheckupSerieNumber.OptionsColumn.ReadOnly = true;
            this.colCheckupCheckupSerieNumber.Visible = true;
            this.colCheckupCheckupSerieNumber.VisibleIndex = 1;
            // 
            // colCheckupActCheckupSerieNumber
            // 
            this.colCheckupActCheckupSerieNumber.Caption = "Акт";
            this.colCheckupActCheckupSerieNumber.FieldName = "ActCheckupSerieNumber";
            this.colCheckupActCheckupSerieNumber.Name = "colCheckupActCheckupSerieNumber";
            this.colCheckupActCheckupSerieNumber.OptionsColumn.AllowEdit = false;
            this.colCheckupActCheckupSerieNumber.OptionsColumn.ReadOnly = true;
            this.colCheckupActCheckupSerieNumber.Visible = true;
            this.colCheckupActCheckupSerieNumber.VisibleIndex = 2;
            // 
            // colCheckupNextCheckupDate
            // 
            this.colCheckupNextCheckupDate.Caption = "Следующий ТО";
            this.colCheckupNextCheckupDate.FieldName = "NextCheckupDate";
            this.colCheckupNextCheckupDate.Name = "colCheckupNextCheckupDate";
            this.colCheckupNextCheckupDate.OptionsColumn.AllowEdit = false;
            this.colCheckupNextCheckupDate.OptionsColumn.ReadOnly = true;
            this.colCheckupNextCheckupDate.Visible = true;
            this.colCheckupNextCheckupDate.VisibleIndex = 3;
            // 
            // colCheckupCheckupResultNote
            // 
            this.colCheckupCheckupResultNote.Caption = "Результат";
            this.colCheckupCheckupResultNote.FieldName = "CheckupResultNote";
            this.colCheckupCheckupResultNote.Name = "colCheckupCheckupResultNote";
            this.colCheckupCheckupResultNote.OptionsColumn.AllowEdit = false;
            this.colCheckupCheckupResultNote.OptionsColumn.ReadOnly = true;
            this.colCheckupCheckupResultNote.Visible = true;
            this.colCheckupCheckupResultNote.VisibleIndex = 4;
            // 
            // sbdcCheckup
            // 
            this.sbdcCheckup.CausesValidation = false;
            this.sbdcCheckup.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbdcCheckup.Name = "sbdcCheckup";
            this.sbdcCheckup.Size = new System.Drawing.Size(880, 29);
            // 
            // bmCheckup
            // 
            this.bmCheckup.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barCheckup});
            this.bmCheckup.Form = this;
            // 
            // barCheckup
            // 
            this.barCheckup.BarName = "Toolbox";
            this.barCheckup.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barCheckup.StandaloneBarDockControl = this.sbdcCheckup;
            this.barCheckup.Text = "Toolbox";
            // 
            // RegisterCarTempRegistrationOperationDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 601);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.grpCheckup);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RegisterCarTempRegistrationOperationDataWinForm";
            this.Text = "Реестр временной регистрации";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCheckup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheckup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmCheckup)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.grpCheckup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
