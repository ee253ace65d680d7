namespace IS.DaldeNia.UI.Registration.WinForms.Car
{
    partial class CarTypeEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraEditors.GroupControl grpRates;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcRates;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvRates;
        private DevExpress.XtraGrid.Columns.GridColumn colLow;
        private DevExpress.XtraGrid.Columns.GridColumn colHigh;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxRate;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmRates;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;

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
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.edName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpRates = new DevExpress.XtraEditors.GroupControl();
            this.gcRates = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvRates = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colLow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHigh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmRates = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmRates)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.grpRates.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarType);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(560, 44);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciName});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edName
            // 
            this.edName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Name", true));
            this.edName.Name = "edName";
            this.edName.StyleController = this.layoutControl1;
            this.edName.TabIndex = 0;
            // 
            // lciName
            // 
            this.lciName.Control = this.edName;
            this.lciName.Location = new System.Drawing.Point(0, 0);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(540, 24);
            this.lciName.Text = "Наименование";
            this.lciName.TextSize = new System.Drawing.Size(110, 13);
            // 
            // grpRates
            // 
            this.grpRates.Controls.Add(this.gcRates);
            this.grpRates.Controls.Add(this.standaloneBarDockControl1);
            this.grpRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRates.Name = "grpRates";
            this.grpRates.Text = "Налоговые ставки";
            // 
            // gcRates
            // 
            this.gcRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRates.MainView = this.gvRates;
            this.gcRates.Name = "gcRates";
            this.gcRates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRates});
            // 
            // gvRates
            // 
            this.gvRates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLow,
            this.colHigh,
            this.colTaxRate});
            this.gvRates.GridControl = this.gcRates;
            this.gvRates.Name = "gvRates";
            this.gvRates.OptionsView.ColumnAutoWidth = true;
            // 
            // colLow
            // 
            this.colLow.Caption = "Мощность от, л.с.";
            this.colLow.FieldName = "Low";
            this.colLow.Name = "colLow";
            this.colLow.OptionsColumn.AllowEdit = false;
            this.colLow.Visible = true;
            this.colLow.VisibleIndex = 0;
            // 
            // colHigh
            // 
            this.colHigh.Caption = "Мощность до, л.с.";
            this.colHigh.FieldName = "High";
            this.colHigh.Name = "colHigh";
            this.colHigh.OptionsColumn.AllowEdit = false;
            this.colHigh.Visible = true;
            this.colHigh.VisibleIndex = 1;
            // 
            // colTaxRate
            // 
            this.colTaxRate.Caption = "Налоговая ставка, руб.";
            this.colTaxRate.FieldName = "TaxRate";
            this.colTaxRate.Name = "colTaxRate";
            this.colTaxRate.OptionsColumn.AllowEdit = false;
            this.colTaxRate.Visible = true;
            this.colTaxRate.VisibleIndex = 2;
            // 
            // bmRates
            // 
            this.bmRates.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmRates.DockControls.Add(this.standaloneBarDockControl1);
            this.bmRates.Form = this;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Tools";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(556, 26);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = false;
            this.lblMessage.Size = new System.Drawing.Size(560, 80);
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMessage.Name = "lblMessage";
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(560, 36);
            this.editFormButtonsControl1.TabIndex = 2;
            // 
            // CarTypeEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.grpRates);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "CarTypeEditWinForm";
            this.Text = "Тип техники";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmRates)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.grpRates.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
