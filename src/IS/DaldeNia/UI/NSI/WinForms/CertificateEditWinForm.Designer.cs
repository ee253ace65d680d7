namespace IS.DaldeNia.UI.NSI.WinForms
{
    partial class CertificateEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOriginFactoryName;
        private DevExpress.XtraLayout.LayoutControlItem lciOriginFactoryName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciNumber;
        private DevExpress.XtraEditors.DateEdit edIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem lciIssueDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edIssued;
        private DevExpress.XtraLayout.LayoutControlItem lciIssued;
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
            this.edOriginFactoryName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOriginFactoryName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIssueDate = new DevExpress.XtraEditors.DateEdit();
            this.lciIssueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIssued = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciIssued = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.Certificate);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.NSI.ViewModels.CertificateEditViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edOriginFactoryName);
            this.layoutControl1.Controls.Add(this.edNumber);
            this.layoutControl1.Controls.Add(this.edIssueDate);
            this.layoutControl1.Controls.Add(this.edIssued);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciOriginFactoryName,
            this.lciNumber,
            this.lciIssueDate,
            this.lciIssued
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edOriginFactoryName
            // 
            this.edOriginFactoryName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "OriginFactoryName", true));
            this.edOriginFactoryName.Name = "edOriginFactoryName";
            this.edOriginFactoryName.Properties.ReadOnly = true;
            this.edOriginFactoryName.StyleController = this.layoutControl1;
            this.edOriginFactoryName.TabIndex = 0;
            // 
            // lciOriginFactoryName
            // 
            this.lciOriginFactoryName.Control = this.edOriginFactoryName;
            this.lciOriginFactoryName.Location = new System.Drawing.Point(0, 0);
            this.lciOriginFactoryName.Name = "lciOriginFactoryName";
            this.lciOriginFactoryName.Size = new System.Drawing.Size(454, 24);
            this.lciOriginFactoryName.Text = "Завод-изготовитель";
            this.lciOriginFactoryName.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edNumber
            // 
            this.edNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Number", true));
            this.edNumber.Name = "edNumber";
            this.edNumber.StyleController = this.layoutControl1;
            this.edNumber.TabIndex = 1;
            // 
            // lciNumber
            // 
            this.lciNumber.Control = this.edNumber;
            this.lciNumber.Location = new System.Drawing.Point(0, 24);
            this.lciNumber.Name = "lciNumber";
            this.lciNumber.Size = new System.Drawing.Size(454, 24);
            this.lciNumber.Text = "Номер сертификата";
            this.lciNumber.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edIssueDate
            // 
            this.edIssueDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IssueDate", true));
            this.edIssueDate.Name = "edIssueDate";
            this.edIssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edIssueDate.StyleController = this.layoutControl1;
            this.edIssueDate.TabIndex = 2;
            // 
            // lciIssueDate
            // 
            this.lciIssueDate.Control = this.edIssueDate;
            this.lciIssueDate.Location = new System.Drawing.Point(0, 48);
            this.lciIssueDate.Name = "lciIssueDate";
            this.lciIssueDate.Size = new System.Drawing.Size(454, 24);
            this.lciIssueDate.Text = "Дата выдачи";
            this.lciIssueDate.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edIssued
            // 
            this.edIssued.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Issued", true));
            this.edIssued.Name = "edIssued";
            this.edIssued.StyleController = this.layoutControl1;
            this.edIssued.TabIndex = 3;
            // 
            // lciIssued
            // 
            this.lciIssued.Control = this.edIssued;
            this.lciIssued.Location = new System.Drawing.Point(0, 72);
            this.lciIssued.Name = "lciIssued";
            this.lciIssued.Size = new System.Drawing.Size(454, 24);
            this.lciIssued.Text = "Кем выдан";
            this.lciIssued.TextSize = new System.Drawing.Size(120, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(474, 36);
            this.editFormButtonsControl1.TabIndex = 4;
            // 
            // CertificateEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 152);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "CertificateEditWinForm";
            this.Text = "Сертификат";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
