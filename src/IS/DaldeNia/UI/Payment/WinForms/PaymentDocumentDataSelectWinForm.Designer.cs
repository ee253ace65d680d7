namespace IS.DaldeNia.UI.Payment.WinForms
{
    partial class PaymentDocumentDataSelectWinForm
    {
        private System.ComponentModel.IContainer components;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentDate;
        private DevExpress.XtraGrid.Columns.GridColumn colMoneySum;
        private DevExpress.XtraGrid.Columns.GridColumn colRest;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;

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
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMoneySum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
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
            this.colType,
            this.colNumber,
            this.colPaymentDate,
            this.colMoneySum,
            this.colRest});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ColumnAutoWidth = true;
            // 
            // colType
            // 
            this.colType.Caption = "Вид";
            this.colType.FieldName = "PaymentDocumentType.ShortName";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.OptionsColumn.ReadOnly = true;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 0;
            // 
            // colNumber
            // 
            this.colNumber.Caption = "Номер";
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 1;
            // 
            // colPaymentDate
            // 
            this.colPaymentDate.Caption = "Дата";
            this.colPaymentDate.FieldName = "PaymentDate";
            this.colPaymentDate.Name = "colPaymentDate";
            this.colPaymentDate.OptionsColumn.AllowEdit = false;
            this.colPaymentDate.OptionsColumn.ReadOnly = true;
            this.colPaymentDate.Visible = true;
            this.colPaymentDate.VisibleIndex = 2;
            // 
            // colMoneySum
            // 
            this.colMoneySum.Caption = "Сумма";
            this.colMoneySum.FieldName = "MoneySum";
            this.colMoneySum.Name = "colMoneySum";
            this.colMoneySum.OptionsColumn.AllowEdit = false;
            this.colMoneySum.OptionsColumn.ReadOnly = true;
            this.colMoneySum.Visible = true;
            this.colMoneySum.VisibleIndex = 3;
            // 
            // colRest
            // 
            this.colRest.Caption = "Остаток";
            this.colRest.FieldName = "Rest";
            this.colRest.Name = "colRest";
            this.colRest.OptionsColumn.AllowEdit = false;
            this.colRest.OptionsColumn.ReadOnly = true;
            this.colRest.Visible = true;
            this.colRest.VisibleIndex = 4;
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
            // PaymentDocumentDataSelectWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PaymentDocumentDataSelectWinForm";
            this.Text = "Платёжные документы";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
