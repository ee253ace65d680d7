namespace IS.DaldeNia.UI.Registration.WinForms.Car
{
    partial class CarTaxRateEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CalcEdit edLow;
        private DevExpress.XtraLayout.LayoutControlItem lciLow;
        private DevExpress.XtraEditors.CalcEdit edHigh;
        private DevExpress.XtraLayout.LayoutControlItem lciHigh;
        private DevExpress.XtraEditors.CalcEdit edTaxRate;
        private DevExpress.XtraLayout.LayoutControlItem lciTaxRate;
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
            this.edLow = new DevExpress.XtraEditors.CalcEdit();
            this.lciLow = new DevExpress.XtraLayout.LayoutControlItem();
            this.edHigh = new DevExpress.XtraEditors.CalcEdit();
            this.lciHigh = new DevExpress.XtraLayout.LayoutControlItem();
            this.edTaxRate = new DevExpress.XtraEditors.CalcEdit();
            this.lciTaxRate = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarTaxRate);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edLow);
            this.layoutControl1.Controls.Add(this.edHigh);
            this.layoutControl1.Controls.Add(this.edTaxRate);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLow,
            this.lciHigh,
            this.lciTaxRate
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edLow
            // 
            this.edLow.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Low", true));
            this.edLow.Name = "edLow";
            this.edLow.StyleController = this.layoutControl1;
            this.edLow.TabIndex = 0;
            // 
            // lciLow
            // 
            this.lciLow.Control = this.edLow;
            this.lciLow.Location = new System.Drawing.Point(0, 0);
            this.lciLow.Name = "lciLow";
            this.lciLow.Size = new System.Drawing.Size(454, 24);
            this.lciLow.Text = "Мощность от, л.с.";
            this.lciLow.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edHigh
            // 
            this.edHigh.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "High", true));
            this.edHigh.Name = "edHigh";
            this.edHigh.StyleController = this.layoutControl1;
            this.edHigh.TabIndex = 1;
            // 
            // lciHigh
            // 
            this.lciHigh.Control = this.edHigh;
            this.lciHigh.Location = new System.Drawing.Point(0, 24);
            this.lciHigh.Name = "lciHigh";
            this.lciHigh.Size = new System.Drawing.Size(454, 24);
            this.lciHigh.Text = "Мощность до, л.с.";
            this.lciHigh.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edTaxRate
            // 
            this.edTaxRate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "TaxRate", true));
            this.edTaxRate.Name = "edTaxRate";
            this.edTaxRate.StyleController = this.layoutControl1;
            this.edTaxRate.TabIndex = 2;
            // 
            // lciTaxRate
            // 
            this.lciTaxRate.Control = this.edTaxRate;
            this.lciTaxRate.Location = new System.Drawing.Point(0, 48);
            this.lciTaxRate.Name = "lciTaxRate";
            this.lciTaxRate.Size = new System.Drawing.Size(454, 24);
            this.lciTaxRate.Text = "Налоговая ставка, руб.";
            this.lciTaxRate.TextSize = new System.Drawing.Size(110, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(474, 36);
            this.editFormButtonsControl1.TabIndex = 1;
            // 
            // CarTaxRateEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 128);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "CarTaxRateEditWinForm";
            this.Text = "Налоговая ставка";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
