namespace IS.DaldeNia.UI.NSI.WinForms
{
    partial class MortgageRemovalEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edContractNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciContractNumber;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit edAgreementDate;
        private DevExpress.XtraLayout.LayoutControlItem lciAgreementDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edMortgagee;
        private DevExpress.XtraLayout.LayoutControlItem lciMortgagee;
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
            this.edContractNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciContractNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edAgreementDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lciAgreementDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edMortgagee = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciMortgagee = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.MortgageRemoval);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edContractNumber);
            this.layoutControl1.Controls.Add(this.edAgreementDate);
            this.layoutControl1.Controls.Add(this.edMortgagee);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.IsReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciContractNumber,
            this.lciAgreementDate,
            this.lciMortgagee
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edContractNumber
            // 
            this.edContractNumber.Name = "edContractNumber";
            this.edContractNumber.Properties.ReadOnly = true;
            this.edContractNumber.StyleController = this.layoutControl1;
            this.edContractNumber.TabIndex = 0;
            // 
            // lciContractNumber
            // 
            this.lciContractNumber.Control = this.edContractNumber;
            this.lciContractNumber.Location = new System.Drawing.Point(0, 0);
            this.lciContractNumber.Name = "lciContractNumber";
            this.lciContractNumber.Size = new System.Drawing.Size(380, 24);
            this.lciContractNumber.Text = "Номер договора залога";
            this.lciContractNumber.TextSize = new System.Drawing.Size(140, 13);
            // 
            // edAgreementDate
            // 
            this.edAgreementDate.Name = "edAgreementDate";
            this.edAgreementDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edAgreementDate.Properties.ReadOnly = true;
            this.edAgreementDate.StyleController = this.layoutControl1;
            this.edAgreementDate.TabIndex = 1;
            // 
            // lciAgreementDate
            // 
            this.lciAgreementDate.Control = this.edAgreementDate;
            this.lciAgreementDate.Location = new System.Drawing.Point(0, 24);
            this.lciAgreementDate.Name = "lciAgreementDate";
            this.lciAgreementDate.Size = new System.Drawing.Size(380, 24);
            this.lciAgreementDate.Text = "Дата договора";
            this.lciAgreementDate.TextSize = new System.Drawing.Size(140, 13);
            // 
            // edMortgagee
            // 
            this.edMortgagee.Name = "edMortgagee";
            this.edMortgagee.Properties.ReadOnly = true;
            this.edMortgagee.StyleController = this.layoutControl1;
            this.edMortgagee.TabIndex = 2;
            // 
            // lciMortgagee
            // 
            this.lciMortgagee.Control = this.edMortgagee;
            this.lciMortgagee.Location = new System.Drawing.Point(0, 48);
            this.lciMortgagee.Name = "lciMortgagee";
            this.lciMortgagee.Size = new System.Drawing.Size(380, 24);
            this.lciMortgagee.Text = "Залогодержатель";
            this.lciMortgagee.TextSize = new System.Drawing.Size(140, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(400, 36);
            this.editFormButtonsControl1.TabIndex = 3;
            // 
            // MortgageRemovalEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "MortgageRemovalEditWinForm";
            this.Text = "Снятие залога";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
