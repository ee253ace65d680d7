namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class RegisterCheckupOperationDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDeleted;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colResultName;
        private DevExpress.XtraGrid.Columns.GridColumn colSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colActSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colNextCheckupDate;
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
        private IS.DaldeNia.UI.Common.WinControls.InspectorateFilterControl inspectorateFilter;
        private DevExpress.XtraEditors.CheckEdit ceDeleteAll;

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
            this.colIsDeleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResultName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextCheckupDate = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.inspectorateFilter = new IS.DaldeNia.UI.Common.WinControls.InspectorateFilterControl();
            this.ceDeleteAll = new DevExpress.XtraEditors.CheckEdit();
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
            this.colIsDeleted,
            this.colOperationDate,
            this.colGrz,
            this.colMark,
            this.colName,
            this.colAddress,
            this.colResultName,
            this.colSerieNumber,
            this.colActSerieNumber,
            this.colNextCheckupDate,
            this.colInspectorateCode});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ColumnAutoWidth = true;
            // 
            // colIsDeleted
            // 
            this.colIsDeleted.Caption = "Удалить";
            this.colIsDeleted.FieldName = "IsDeleted";
            this.colIsDeleted.Name = "colIsDeleted";
            this.colIsDeleted.OptionsColumn.AllowEdit = true;
            this.colIsDeleted.OptionsColumn.ReadOnly = false;
            this.colIsDeleted.Visible = true;
            this.colIsDeleted.VisibleIndex = 0;
            // 
            // colOperationDate
            // 
            this.colOperationDate.Caption = "Дата ТО";
            this.colOperationDate.FieldName = "OperationDate";
            this.colOperationDate.Name = "colOperationDate";
            this.colOperationDate.OptionsColumn.AllowEdit = false;
            this.colOperationDate.OptionsColumn.ReadOnly = true;
            this.colOperationDate.Visible = true;
            this.colOperationDate.VisibleIndex = 1;
            // 
            // colGrz
            // 
            this.colGrz.Caption = "ГРЗ";
            this.colGrz.FieldName = "Grz";
            this.colGrz.Name = "colGrz";
            this.colGrz.OptionsColumn.AllowEdit = false;
            this.colGrz.OptionsColumn.ReadOnly = true;
            this.colGrz.Visible = true;
            this.colGrz.VisibleIndex = 2;
            // 
            // colMark
            // 
            this.colMark.Caption = "Марка";
            this.colMark.FieldName = "Mark";
            this.colMark.Name = "colMark";
            this.colMark.OptionsColumn.AllowEdit = false;
            this.colMark.OptionsColumn.ReadOnly = true;
            this.colMark.Visible = true;
            this.colMark.VisibleIndex = 3;
            // 
            // colName
            // 
            this.colName.Caption = "Владелец";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 4;
            // 
            // colAddress
            // 
            this.colAddress.Caption = "Адрес";
            this.colAddress.FieldName = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.OptionsColumn.AllowEdit = false;
            this.colAddress.OptionsColumn.ReadOnly = true;
            this.colAddress.Visible = true;
            this.colAddress.VisibleIndex = 5;
            // 
            // colResultName
            // 
            this.colResultName.Caption = "Результат";
            this.colResultName.FieldName = "ResultName";
            this.colResultName.Name = "colResultName";
            this.colResultName.OptionsColumn.AllowEdit = false;
            this.colResultName.OptionsColumn.ReadOnly = true;
            this.colResultName.Visible = true;
            this.colResultName.VisibleIndex = 6;
            // 
            // colSerieNumber
            // 
            this.colSerieNumber.Caption = "Талон";
            this.colSerieNumber.FieldName = "SerieNumber";
            this.colSerieNumber.Name = "colSerieNumber";
            this.colSerieNumber.OptionsColumn.AllowEdit = false;
            this.colSerieNumber.OptionsColumn.ReadOnly = true;
            this.colSerieNumber.Visible = true;
            this.colSerieNumber.VisibleIndex = 7;
            // 
            // colActSerieNumber
            // 
            this.colActSerieNumber.Caption = "Акт";
            this.colActSerieNumber.FieldName = "ActSerieNumber";
            this.colActSerieNumber.Name = "colActSerieNumber";
            this.colActSerieNumber.OptionsColumn.AllowEdit = false;
            this.colActSerieNumber.OptionsColumn.ReadOnly = true;
            this.colActSerieNumber.Visible = true;
            this.colActSerieNumber.VisibleIndex = 8;
            // 
            // colNextCheckupDate
            // 
            this.colNextCheckupDate.Caption = "Следующий ТО";
            this.colNextCheckupDate.FieldName = "NextCheckupDate";
            this.colNextCheckupDate.Name = "colNextCheckupDate";
            this.colNextCheckupDate.OptionsColumn.AllowEdit = false;
            this.colNextCheckupDate.OptionsColumn.ReadOnly = true;
            this.colNextCheckupDate.Visible = true;
            this.colNextCheckupDate.VisibleIndex = 9;
            // 
            // colInspectorateCode
            // 
            this.colInspectorateCode.Caption = "Инспекция";
            this.colInspectorateCode.FieldName = "InspectorateCode";
            this.colInspectorateCode.Name = "colInspectorateCode";
            this.colInspectorateCode.OptionsColumn.AllowEdit = false;
            this.colInspectorateCode.OptionsColumn.ReadOnly = true;
            this.colInspectorateCode.Visible = true;
            this.colInspectorateCode.VisibleIndex = 10;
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
            this.pnlFilter.Controls.Add(this.ceDeleteAll);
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
            this.inspectorateFilter.Location = new System.Drawing.Point(630, 8);
            this.inspectorateFilter.Name = "inspectorateFilter";
            this.inspectorateFilter.TabIndex = 6;
            // 
            // ceDeleteAll
            // 
            this.ceDeleteAll.Location = new System.Drawing.Point(420, 8);
            this.ceDeleteAll.Name = "ceDeleteAll";
            this.ceDeleteAll.Properties.Caption = "Отметить все для удаления";
            this.ceDeleteAll.Size = new System.Drawing.Size(200, 19);
            this.ceDeleteAll.TabIndex = 5;
            this.ceDeleteAll.CheckedChanged += new System.EventHandler(this.ceDeleteAll_CheckedChanged);
            // 
            // RegisterCheckupOperationDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RegisterCheckupOperationDataWinForm";
            this.Text = "Реестр ТО и талонов";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
