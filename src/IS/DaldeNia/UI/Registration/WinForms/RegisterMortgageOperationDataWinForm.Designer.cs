namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class RegisterMortgageOperationDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositorSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colMortgageeName;
        private DevExpress.XtraGrid.Columns.GridColumn colMortgageContractNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colMortgageeSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colIssuedGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colAgreementEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorName;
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
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepositorSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMortgageeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMortgageContractNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMortgageeSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssuedGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgreementEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorName = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.colName,
            this.colAddress,
            this.colDepositorSerieNumber,
            this.colMortgageeName,
            this.colMortgageContractNumber,
            this.colMortgageeSerieNumber,
            this.colCarName,
            this.colMark,
            this.colIssuedGrz,
            this.colWorkNumber,
            this.colAgreementEndDate,
            this.colInspectorName});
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
            // colName
            // 
            this.colName.Caption = "Залогодатель";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            // 
            // colAddress
            // 
            this.colAddress.Caption = "Адрес залогодателя";
            this.colAddress.FieldName = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.OptionsColumn.AllowEdit = false;
            this.colAddress.OptionsColumn.ReadOnly = true;
            this.colAddress.Visible = true;
            this.colAddress.VisibleIndex = 2;
            // 
            // colDepositorSerieNumber
            // 
            this.colDepositorSerieNumber.Caption = "Свидетельство залогодателя";
            this.colDepositorSerieNumber.FieldName = "DepositorSerieNumber";
            this.colDepositorSerieNumber.Name = "colDepositorSerieNumber";
            this.colDepositorSerieNumber.OptionsColumn.AllowEdit = false;
            this.colDepositorSerieNumber.OptionsColumn.ReadOnly = true;
            this.colDepositorSerieNumber.Visible = true;
            this.colDepositorSerieNumber.VisibleIndex = 3;
            // 
            // colMortgageeName
            // 
            this.colMortgageeName.Caption = "Залогодержатель";
            this.colMortgageeName.FieldName = "MortgageeName";
            this.colMortgageeName.Name = "colMortgageeName";
            this.colMortgageeName.OptionsColumn.AllowEdit = false;
            this.colMortgageeName.OptionsColumn.ReadOnly = true;
            this.colMortgageeName.Visible = true;
            this.colMortgageeName.VisibleIndex = 4;
            // 
            // colMortgageContractNumber
            // 
            this.colMortgageContractNumber.Caption = "Договор";
            this.colMortgageContractNumber.FieldName = "MortgageContractNumber";
            this.colMortgageContractNumber.Name = "colMortgageContractNumber";
            this.colMortgageContractNumber.OptionsColumn.AllowEdit = false;
            this.colMortgageContractNumber.OptionsColumn.ReadOnly = true;
            this.colMortgageContractNumber.Visible = true;
            this.colMortgageContractNumber.VisibleIndex = 5;
            // 
            // colMortgageeSerieNumber
            // 
            this.colMortgageeSerieNumber.Caption = "Свидетельство залогодержателя";
            this.colMortgageeSerieNumber.FieldName = "MortgageeSerieNumber";
            this.colMortgageeSerieNumber.Name = "colMortgageeSerieNumber";
            this.colMortgageeSerieNumber.OptionsColumn.AllowEdit = false;
            this.colMortgageeSerieNumber.OptionsColumn.ReadOnly = true;
            this.colMortgageeSerieNumber.Visible = true;
            this.colMortgageeSerieNumber.VisibleIndex = 6;
            // 
            // colCarName
            // 
            this.colCarName.Caption = "Наименование";
            this.colCarName.FieldName = "CarName";
            this.colCarName.Name = "colCarName";
            this.colCarName.OptionsColumn.AllowEdit = false;
            this.colCarName.OptionsColumn.ReadOnly = true;
            this.colCarName.Visible = true;
            this.colCarName.VisibleIndex = 7;
            // 
            // colMark
            // 
            this.colMark.Caption = "Марка";
            this.colMark.FieldName = "Mark";
            this.colMark.Name = "colMark";
            this.colMark.OptionsColumn.AllowEdit = false;
            this.colMark.OptionsColumn.ReadOnly = true;
            this.colMark.Visible = true;
            this.colMark.VisibleIndex = 8;
            // 
            // colIssuedGrz
            // 
            this.colIssuedGrz.Caption = "ГРЗ";
            this.colIssuedGrz.FieldName = "IssuedGrz";
            this.colIssuedGrz.Name = "colIssuedGrz";
            this.colIssuedGrz.OptionsColumn.AllowEdit = false;
            this.colIssuedGrz.OptionsColumn.ReadOnly = true;
            this.colIssuedGrz.Visible = true;
            this.colIssuedGrz.VisibleIndex = 9;
            // 
            // colWorkNumber
            // 
            this.colWorkNumber.Caption = "Заводской номер";
            this.colWorkNumber.FieldName = "WorkNumber";
            this.colWorkNumber.Name = "colWorkNumber";
            this.colWorkNumber.OptionsColumn.AllowEdit = false;
            this.colWorkNumber.OptionsColumn.ReadOnly = true;
            this.colWorkNumber.Visible = true;
            this.colWorkNumber.VisibleIndex = 10;
            // 
            // colAgreementEndDate
            // 
            this.colAgreementEndDate.Caption = "Окончание договора";
            this.colAgreementEndDate.FieldName = "AgreementEndDate";
            this.colAgreementEndDate.Name = "colAgreementEndDate";
            this.colAgreementEndDate.OptionsColumn.AllowEdit = false;
            this.colAgreementEndDate.OptionsColumn.ReadOnly = true;
            this.colAgreementEndDate.Visible = true;
            this.colAgreementEndDate.VisibleIndex = 11;
            // 
            // colInspectorName
            // 
            this.colInspectorName.Caption = "Инспектор";
            this.colInspectorName.FieldName = "InspectorName";
            this.colInspectorName.Name = "colInspectorName";
            this.colInspectorName.OptionsColumn.AllowEdit = false;
            this.colInspectorName.OptionsColumn.ReadOnly = true;
            this.colInspectorName.Visible = true;
            this.colInspectorName.VisibleIndex = 12;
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
            // RegisterMortgageOperationDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RegisterMortgageOperationDataWinForm";
            this.Text = "Реестр залогов";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
