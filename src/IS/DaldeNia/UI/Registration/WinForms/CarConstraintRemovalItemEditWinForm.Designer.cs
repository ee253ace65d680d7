namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CarConstraintRemovalItemEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtRemovalDate;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acRemovalReason;
        private DevExpress.XtraLayout.LayoutControlItem lciRemovalDate;
        private DevExpress.XtraLayout.LayoutControlItem lciRemovalReason;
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
            this.dtRemovalDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.acRemovalReason = new IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.lciRemovalDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemovalReason = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarConstraintCarConstraintType);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.dtRemovalDate);
            this.layoutControl1.Controls.Add(this.acRemovalReason);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRemovalDate,
            this.lciRemovalReason
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // dtRemovalDate
            // 
            this.dtRemovalDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "RemovalDate", true));
            this.dtRemovalDate.Name = "dtRemovalDate";
            this.dtRemovalDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtRemovalDate.StyleController = this.layoutControl1;
            this.dtRemovalDate.TabIndex = 0;
            // 
            // acRemovalReason
            // 
            this.acRemovalReason.AutoCompleteTypeCode = "ConstraintRemovalReason";
            this.acRemovalReason.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "RemovalReason", true));
            this.acRemovalReason.Name = "acRemovalReason";
            this.acRemovalReason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.acRemovalReason.StyleController = this.layoutControl1;
            this.acRemovalReason.TabIndex = 1;
            // 
            // lciRemovalDate
            // 
            this.lciRemovalDate.Control = this.dtRemovalDate;
            this.lciRemovalDate.Location = new System.Drawing.Point(0, 0);
            this.lciRemovalDate.Name = "lciRemovalDate";
            this.lciRemovalDate.Size = new System.Drawing.Size(454, 24);
            this.lciRemovalDate.Text = "Дата снятия";
            this.lciRemovalDate.TextSize = new System.Drawing.Size(100, 13);
            // 
            // lciRemovalReason
            // 
            this.lciRemovalReason.Control = this.acRemovalReason;
            this.lciRemovalReason.Location = new System.Drawing.Point(0, 24);
            this.lciRemovalReason.Name = "lciRemovalReason";
            this.lciRemovalReason.Size = new System.Drawing.Size(454, 24);
            this.lciRemovalReason.Text = "Причина снятия";
            this.lciRemovalReason.TextSize = new System.Drawing.Size(100, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(474, 36);
            this.editFormButtonsControl1.TabIndex = 2;
            // 
            // CarConstraintRemovalItemEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 110);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "CarConstraintRemovalItemEditWinForm";
            this.Text = "Снятие вида ограничения";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
