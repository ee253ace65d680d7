namespace IS.DaldeNia.UI.AdministrativeViolation.WinForms
{
    partial class AdministrativeViolationEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPersonName;
        private DevExpress.XtraLayout.LayoutControlItem lciPersonName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edViolationAgentName;
        private DevExpress.XtraLayout.LayoutControlItem lciViolationAgentName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciNumber;
        private DevExpress.XtraEditors.DateEdit edProtocolDate;
        private DevExpress.XtraLayout.LayoutControlItem lciProtocolDate;
        private DevExpress.XtraEditors.MemoEdit edDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciDescription;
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
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.edPersonName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPersonName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edViolationAgentName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciViolationAgentName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edProtocolDate = new DevExpress.XtraEditors.DateEdit();
            this.lciProtocolDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.AdministrativeViolation);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.AdministrativeViolation.ViewModels.AdministrativeViolationEditViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edPersonName);
            this.layoutControl1.Controls.Add(this.edViolationAgentName);
            this.layoutControl1.Controls.Add(this.edNumber);
            this.layoutControl1.Controls.Add(this.edProtocolDate);
            this.layoutControl1.Controls.Add(this.edDescription);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPersonName,
            this.lciViolationAgentName,
            this.lciNumber,
            this.lciProtocolDate,
            this.lciDescription
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edPersonName
            // 
            this.edPersonName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "PersonName", true));
            this.edPersonName.Name = "edPersonName";
            this.edPersonName.Properties.ReadOnly = true;
            this.edPersonName.StyleController = this.layoutControl1;
            this.edPersonName.TabIndex = 0;
            // 
            // lciPersonName
            // 
            this.lciPersonName.Control = this.edPersonName;
            this.lciPersonName.Location = new System.Drawing.Point(0, 0);
            this.lciPersonName.Name = "lciPersonName";
            this.lciPersonName.Size = new System.Drawing.Size(454, 24);
            this.lciPersonName.Text = "Нарушитель";
            this.lciPersonName.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edViolationAgentName
            // 
            this.edViolationAgentName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "ViolationAgentName", true));
            this.edViolationAgentName.Name = "edViolationAgentName";
            this.edViolationAgentName.Properties.ReadOnly = true;
            this.edViolationAgentName.StyleController = this.layoutControl1;
            this.edViolationAgentName.TabIndex = 1;
            // 
            // lciViolationAgentName
            // 
            this.lciViolationAgentName.Control = this.edViolationAgentName;
            this.lciViolationAgentName.Location = new System.Drawing.Point(0, 24);
            this.lciViolationAgentName.Name = "lciViolationAgentName";
            this.lciViolationAgentName.Size = new System.Drawing.Size(454, 24);
            this.lciViolationAgentName.Text = "Вид нарушителя";
            this.lciViolationAgentName.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edNumber
            // 
            this.edNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Number", true));
            this.edNumber.Name = "edNumber";
            this.edNumber.StyleController = this.layoutControl1;
            this.edNumber.TabIndex = 2;
            // 
            // lciNumber
            // 
            this.lciNumber.Control = this.edNumber;
            this.lciNumber.Location = new System.Drawing.Point(0, 48);
            this.lciNumber.Name = "lciNumber";
            this.lciNumber.Size = new System.Drawing.Size(454, 24);
            this.lciNumber.Text = "Номер протокола";
            this.lciNumber.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edProtocolDate
            // 
            this.edProtocolDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "ProtocolDate", true));
            this.edProtocolDate.Name = "edProtocolDate";
            this.edProtocolDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edProtocolDate.StyleController = this.layoutControl1;
            this.edProtocolDate.TabIndex = 3;
            // 
            // lciProtocolDate
            // 
            this.lciProtocolDate.Control = this.edProtocolDate;
            this.lciProtocolDate.Location = new System.Drawing.Point(0, 72);
            this.lciProtocolDate.Name = "lciProtocolDate";
            this.lciProtocolDate.Size = new System.Drawing.Size(454, 24);
            this.lciProtocolDate.Text = "Дата протокола";
            this.lciProtocolDate.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edDescription
            // 
            this.edDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Description", true));
            this.edDescription.Name = "edDescription";
            this.edDescription.StyleController = this.layoutControl1;
            this.edDescription.TabIndex = 4;
            // 
            // lciDescription
            // 
            this.lciDescription.Control = this.edDescription;
            this.lciDescription.Location = new System.Drawing.Point(0, 96);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Size = new System.Drawing.Size(454, 60);
            this.lciDescription.Text = "Нарушение";
            this.lciDescription.TextSize = new System.Drawing.Size(120, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(474, 36);
            this.editFormButtonsControl1.TabIndex = 5;
            // 
            // AdministrativeViolationEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 212);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "AdministrativeViolationEditWinForm";
            this.Text = "Протокол об административном правонарушении";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
