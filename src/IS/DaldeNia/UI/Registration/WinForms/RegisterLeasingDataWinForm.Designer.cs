namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class RegisterLeasingDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colContractNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colLeasingCompanyName;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colIssuedGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colRemovalDate;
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
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeasingCompanyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssuedGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemovalDate = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.colStartDate,
            this.colEndDate,
            this.colContractNumber,
            this.colLeasingCompanyName,
            this.colPersonName,
            this.colPersonAddress,
            this.colCarName,
            this.colMark,
            this.colIssuedGrz,
            this.colWorkNumberText,
            this.colRemovalDate,
            this.colNote});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ColumnAutoWidth = true;
            // 
            // colStartDate
            // 
            this.colStartDate.Caption = "Начало лизинга";
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.OptionsColumn.AllowEdit = false;
            this.colStartDate.OptionsColumn.ReadOnly = true;
            this.colStartDate.Visible = true;
            this.colStartDate.VisibleIndex = 0;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "Окончание лизинга";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.OptionsColumn.AllowEdit = false;
            this.colEndDate.OptionsColumn.ReadOnly = true;
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 1;
            // 
            // colContractNumber
            // 
            this.colContractNumber.Caption = "Договор";
            this.colContractNumber.FieldName = "ContractNumber";
            this.colContractNumber.Name = "colContractNumber";
            this.colContractNumber.OptionsColumn.AllowEdit = false;
            this.colContractNumber.OptionsColumn.ReadOnly = true;
            this.colContractNumber.Visible = true;
            this.colContractNumber.VisibleIndex = 2;
            // 
            // colLeasingCompanyName
            // 
            this.colLeasingCompanyName.Caption = "Лизингодатель";
            this.colLeasingCompanyName.FieldName = "LeasingCompanyName";
            this.colLeasingCompanyName.Name = "colLeasingCompanyName";
            this.colLeasingCompanyName.OptionsColumn.AllowEdit = false;
            this.colLeasingCompanyName.OptionsColumn.ReadOnly = true;
            this.colLeasingCompanyName.Visible = true;
            this.colLeasingCompanyName.VisibleIndex = 3;
            // 
            // colPersonName
            // 
            this.colPersonName.Caption = "Лизингополучатель";
            this.colPersonName.FieldName = "PersonName";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.OptionsColumn.AllowEdit = false;
            this.colPersonName.OptionsColumn.ReadOnly = true;
            this.colPersonName.Visible = true;
            this.colPersonName.VisibleIndex = 4;
            // 
            // colPersonAddress
            // 
            this.colPersonAddress.Caption = "Адрес";
            this.colPersonAddress.FieldName = "PersonAddress";
            this.colPersonAddress.Name = "colPersonAddress";
            this.colPersonAddress.OptionsColumn.AllowEdit = false;
            this.colPersonAddress.OptionsColumn.ReadOnly = true;
            this.colPersonAddress.Visible = true;
            this.colPersonAddress.VisibleIndex = 5;
            // 
            // colCarName
            // 
            this.colCarName.Caption = "Наименование";
            this.colCarName.FieldName = "CarName";
            this.colCarName.Name = "colCarName";
            this.colCarName.OptionsColumn.AllowEdit = false;
            this.colCarName.OptionsColumn.ReadOnly = true;
            this.colCarName.Visible = true;
            this.colCarName.VisibleIndex = 6;
            // 
            // colMark
            // 
            this.colMark.Caption = "Марка";
            this.colMark.FieldName = "Mark";
            this.colMark.Name = "colMark";
            this.colMark.OptionsColumn.AllowEdit = false;
            this.colMark.OptionsColumn.ReadOnly = true;
            this.colMark.Visible = true;
            this.colMark.VisibleIndex = 7;
            // 
            // colIssuedGrz
            // 
            this.colIssuedGrz.Caption = "ГРЗ";
            this.colIssuedGrz.FieldName = "IssuedGrz";
            this.colIssuedGrz.Name = "colIssuedGrz";
            this.colIssuedGrz.OptionsColumn.AllowEdit = false;
            this.colIssuedGrz.OptionsColumn.ReadOnly = true;
            this.colIssuedGrz.Visible = true;
            this.colIssuedGrz.VisibleIndex = 8;
            // 
            // colWorkNumberText
            // 
            this.colWorkNumberText.Caption = "Заводской номер";
            this.colWorkNumberText.FieldName = "WorkNumberText";
            this.colWorkNumberText.Name = "colWorkNumberText";
            this.colWorkNumberText.OptionsColumn.AllowEdit = false;
            this.colWorkNumberText.OptionsColumn.ReadOnly = true;
            this.colWorkNumberText.Visible = true;
            this.colWorkNumberText.VisibleIndex = 9;
            // 
            // colRemovalDate
            // 
            this.colRemovalDate.Caption = "Снятие лизинга";
            this.colRemovalDate.FieldName = "RemovalDate";
            this.colRemovalDate.Name = "colRemovalDate";
            this.colRemovalDate.OptionsColumn.AllowEdit = false;
            this.colRemovalDate.OptionsColumn.ReadOnly = true;
            this.colRemovalDate.Visible = true;
            this.colRemovalDate.VisibleIndex = 10;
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
            // RegisterLeasingDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RegisterLeasingDataWinForm";
            this.Text = "Реестр учета лизинга";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
