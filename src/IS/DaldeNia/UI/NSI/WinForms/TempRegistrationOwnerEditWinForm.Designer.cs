namespace IS.DaldeNia.UI.NSI.WinForms
{
    partial class TempRegistrationOwnerEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edAddress;
        private DevExpress.XtraLayout.LayoutControlItem lciAddress;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edInn;
        private DevExpress.XtraLayout.LayoutControlItem lciInn;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edKpp;
        private DevExpress.XtraLayout.LayoutControlItem lciKpp;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOgrn;
        private DevExpress.XtraLayout.LayoutControlItem lciOgrn;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPhoneNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciPhoneNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edFax;
        private DevExpress.XtraLayout.LayoutControlItem lciFax;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEmail;
        private DevExpress.XtraLayout.LayoutControlItem lciEmail;
        private DevExpress.XtraEditors.MemoEdit edNote;
        private DevExpress.XtraLayout.LayoutControlItem lciNote;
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
            this.edAddress = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.edInn = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciInn = new DevExpress.XtraLayout.LayoutControlItem();
            this.edKpp = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciKpp = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOgrn = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOgrn = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPhoneNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPhoneNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edFax = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciFax = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEmail = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNote = new DevExpress.XtraEditors.MemoEdit();
            this.lciNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.TempRegistrationOwner);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edName);
            this.layoutControl1.Controls.Add(this.edAddress);
            this.layoutControl1.Controls.Add(this.edInn);
            this.layoutControl1.Controls.Add(this.edKpp);
            this.layoutControl1.Controls.Add(this.edOgrn);
            this.layoutControl1.Controls.Add(this.edPhoneNumber);
            this.layoutControl1.Controls.Add(this.edFax);
            this.layoutControl1.Controls.Add(this.edEmail);
            this.layoutControl1.Controls.Add(this.edNote);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciName,
            this.lciAddress,
            this.lciInn,
            this.lciKpp,
            this.lciOgrn,
            this.lciPhoneNumber,
            this.lciFax,
            this.lciEmail,
            this.lciNote
            });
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
            this.lciName.Size = new System.Drawing.Size(454, 24);
            this.lciName.Text = "Наименование";
            this.lciName.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edAddress
            // 
            this.edAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Address", true));
            this.edAddress.Name = "edAddress";
            this.edAddress.StyleController = this.layoutControl1;
            this.edAddress.TabIndex = 1;
            // 
            // lciAddress
            // 
            this.lciAddress.Control = this.edAddress;
            this.lciAddress.Location = new System.Drawing.Point(0, 24);
            this.lciAddress.Name = "lciAddress";
            this.lciAddress.Size = new System.Drawing.Size(454, 24);
            this.lciAddress.Text = "Адрес";
            this.lciAddress.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edInn
            // 
            this.edInn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Inn", true));
            this.edInn.Name = "edInn";
            this.edInn.StyleController = this.layoutControl1;
            this.edInn.TabIndex = 2;
            // 
            // lciInn
            // 
            this.lciInn.Control = this.edInn;
            this.lciInn.Location = new System.Drawing.Point(0, 48);
            this.lciInn.Name = "lciInn";
            this.lciInn.Size = new System.Drawing.Size(454, 24);
            this.lciInn.Text = "ИНН";
            this.lciInn.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edKpp
            // 
            this.edKpp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Kpp", true));
            this.edKpp.Name = "edKpp";
            this.edKpp.StyleController = this.layoutControl1;
            this.edKpp.TabIndex = 3;
            // 
            // lciKpp
            // 
            this.lciKpp.Control = this.edKpp;
            this.lciKpp.Location = new System.Drawing.Point(0, 72);
            this.lciKpp.Name = "lciKpp";
            this.lciKpp.Size = new System.Drawing.Size(454, 24);
            this.lciKpp.Text = "КПП";
            this.lciKpp.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edOgrn
            // 
            this.edOgrn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Ogrn", true));
            this.edOgrn.Name = "edOgrn";
            this.edOgrn.StyleController = this.layoutControl1;
            this.edOgrn.TabIndex = 4;
            // 
            // lciOgrn
            // 
            this.lciOgrn.Control = this.edOgrn;
            this.lciOgrn.Location = new System.Drawing.Point(0, 96);
            this.lciOgrn.Name = "lciOgrn";
            this.lciOgrn.Size = new System.Drawing.Size(454, 24);
            this.lciOgrn.Text = "ОГРН";
            this.lciOgrn.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edPhoneNumber
            // 
            this.edPhoneNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PhoneNumber", true));
            this.edPhoneNumber.Name = "edPhoneNumber";
            this.edPhoneNumber.StyleController = this.layoutControl1;
            this.edPhoneNumber.TabIndex = 5;
            // 
            // lciPhoneNumber
            // 
            this.lciPhoneNumber.Control = this.edPhoneNumber;
            this.lciPhoneNumber.Location = new System.Drawing.Point(0, 120);
            this.lciPhoneNumber.Name = "lciPhoneNumber";
            this.lciPhoneNumber.Size = new System.Drawing.Size(454, 24);
            this.lciPhoneNumber.Text = "Телефон";
            this.lciPhoneNumber.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edFax
            // 
            this.edFax.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Fax", true));
            this.edFax.Name = "edFax";
            this.edFax.StyleController = this.layoutControl1;
            this.edFax.TabIndex = 6;
            // 
            // lciFax
            // 
            this.lciFax.Control = this.edFax;
            this.lciFax.Location = new System.Drawing.Point(0, 144);
            this.lciFax.Name = "lciFax";
            this.lciFax.Size = new System.Drawing.Size(454, 24);
            this.lciFax.Text = "Факс";
            this.lciFax.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edEmail
            // 
            this.edEmail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Email", true));
            this.edEmail.Name = "edEmail";
            this.edEmail.StyleController = this.layoutControl1;
            this.edEmail.TabIndex = 7;
            // 
            // lciEmail
            // 
            this.lciEmail.Control = this.edEmail;
            this.lciEmail.Location = new System.Drawing.Point(0, 168);
            this.lciEmail.Name = "lciEmail";
            this.lciEmail.Size = new System.Drawing.Size(454, 24);
            this.lciEmail.Text = "Электронная почта";
            this.lciEmail.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edNote
            // 
            this.edNote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Note", true));
            this.edNote.Name = "edNote";
            this.edNote.StyleController = this.layoutControl1;
            this.edNote.TabIndex = 8;
            // 
            // lciNote
            // 
            this.lciNote.Control = this.edNote;
            this.lciNote.Location = new System.Drawing.Point(0, 192);
            this.lciNote.Name = "lciNote";
            this.lciNote.Size = new System.Drawing.Size(454, 60);
            this.lciNote.Text = "Примечание";
            this.lciNote.TextSize = new System.Drawing.Size(110, 13);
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
            // TempRegistrationOwnerEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 308);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "TempRegistrationOwnerEditWinForm";
            this.Text = "Справочник владельцев для временной регистрации";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
