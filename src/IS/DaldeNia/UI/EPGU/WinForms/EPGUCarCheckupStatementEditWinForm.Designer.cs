namespace IS.DaldeNia.UI.EPGU.WinForms
{
    partial class EPGUCarCheckupStatementEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPguId;
        private DevExpress.XtraLayout.LayoutControlItem lciPguId;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edStatementDate;
        private DevExpress.XtraLayout.LayoutControlItem lciStatementDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edCheckupDate;
        private DevExpress.XtraLayout.LayoutControlItem lciCheckupDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPhysicalSurname;
        private DevExpress.XtraLayout.LayoutControlItem lciPhysicalSurname;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPhysicalFirstname;
        private DevExpress.XtraLayout.LayoutControlItem lciPhysicalFirstname;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPhysicalMiddlename;
        private DevExpress.XtraLayout.LayoutControlItem lciPhysicalMiddlename;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPhysicalPhone;
        private DevExpress.XtraLayout.LayoutControlItem lciPhysicalPhone;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edJuridicalName;
        private DevExpress.XtraLayout.LayoutControlItem lciJuridicalName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edJuridicalInn;
        private DevExpress.XtraLayout.LayoutControlItem lciJuridicalInn;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edJuridicalOgrn;
        private DevExpress.XtraLayout.LayoutControlItem lciJuridicalOgrn;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edJuridicalPhone;
        private DevExpress.XtraLayout.LayoutControlItem lciJuridicalPhone;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEmpoweredSurname;
        private DevExpress.XtraLayout.LayoutControlItem lciEmpoweredSurname;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEmpoweredFirstname;
        private DevExpress.XtraLayout.LayoutControlItem lciEmpoweredFirstname;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEmpoweredMiddlename;
        private DevExpress.XtraLayout.LayoutControlItem lciEmpoweredMiddlename;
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
            this.edPguId = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPguId = new DevExpress.XtraLayout.LayoutControlItem();
            this.edStatementDate = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciStatementDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edCheckupDate = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciCheckupDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPhysicalSurname = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPhysicalSurname = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPhysicalFirstname = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPhysicalFirstname = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPhysicalMiddlename = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPhysicalMiddlename = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPhysicalPhone = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPhysicalPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.edJuridicalName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciJuridicalName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edJuridicalInn = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciJuridicalInn = new DevExpress.XtraLayout.LayoutControlItem();
            this.edJuridicalOgrn = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciJuridicalOgrn = new DevExpress.XtraLayout.LayoutControlItem();
            this.edJuridicalPhone = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciJuridicalPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEmpoweredSurname = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEmpoweredSurname = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEmpoweredFirstname = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEmpoweredFirstname = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEmpoweredMiddlename = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEmpoweredMiddlename = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.EPGUCarCheckupStatement);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.EPGU.ViewModels.EPGUCarCheckupStatementEditViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edPguId);
            this.layoutControl1.Controls.Add(this.edStatementDate);
            this.layoutControl1.Controls.Add(this.edCheckupDate);
            this.layoutControl1.Controls.Add(this.edPhysicalSurname);
            this.layoutControl1.Controls.Add(this.edPhysicalFirstname);
            this.layoutControl1.Controls.Add(this.edPhysicalMiddlename);
            this.layoutControl1.Controls.Add(this.edPhysicalPhone);
            this.layoutControl1.Controls.Add(this.edJuridicalName);
            this.layoutControl1.Controls.Add(this.edJuridicalInn);
            this.layoutControl1.Controls.Add(this.edJuridicalOgrn);
            this.layoutControl1.Controls.Add(this.edJuridicalPhone);
            this.layoutControl1.Controls.Add(this.edEmpoweredSurname);
            this.layoutControl1.Controls.Add(this.edEmpoweredFirstname);
            this.layoutControl1.Controls.Add(this.edEmpoweredMiddlename);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPguId,
            this.lciStatementDate,
            this.lciCheckupDate,
            this.lciPhysicalSurname,
            this.lciPhysicalFirstname,
            this.lciPhysicalMiddlename,
            this.lciPhysicalPhone,
            this.lciJuridicalName,
            this.lciJuridicalInn,
            this.lciJuridicalOgrn,
            this.lciJuridicalPhone,
            this.lciEmpoweredSurname,
            this.lciEmpoweredFirstname,
            this.lciEmpoweredMiddlename
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edPguId
            // 
            this.edPguId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PguId", true));
            this.edPguId.Name = "edPguId";
            this.edPguId.StyleController = this.layoutControl1;
            this.edPguId.TabIndex = 0;
            // 
            // lciPguId
            // 
            this.lciPguId.Control = this.edPguId;
            this.lciPguId.Location = new System.Drawing.Point(0, 0);
            this.lciPguId.Name = "lciPguId";
            this.lciPguId.Size = new System.Drawing.Size(380, 24);
            this.lciPguId.Text = "Номер заявления";
            this.lciPguId.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edStatementDate
            // 
            this.edStatementDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "StatementDate", true));
            this.edStatementDate.Name = "edStatementDate";
            this.edStatementDate.StyleController = this.layoutControl1;
            this.edStatementDate.TabIndex = 1;
            // 
            // lciStatementDate
            // 
            this.lciStatementDate.Control = this.edStatementDate;
            this.lciStatementDate.Location = new System.Drawing.Point(380, 0);
            this.lciStatementDate.Name = "lciStatementDate";
            this.lciStatementDate.Size = new System.Drawing.Size(380, 24);
            this.lciStatementDate.Text = "Дата заявления";
            this.lciStatementDate.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edCheckupDate
            // 
            this.edCheckupDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "CheckupDate", true));
            this.edCheckupDate.Name = "edCheckupDate";
            this.edCheckupDate.StyleController = this.layoutControl1;
            this.edCheckupDate.TabIndex = 2;
            // 
            // lciCheckupDate
            // 
            this.lciCheckupDate.Control = this.edCheckupDate;
            this.lciCheckupDate.Location = new System.Drawing.Point(0, 24);
            this.lciCheckupDate.Name = "lciCheckupDate";
            this.lciCheckupDate.Size = new System.Drawing.Size(380, 24);
            this.lciCheckupDate.Text = "Дата проведения ТО";
            this.lciCheckupDate.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edPhysicalSurname
            // 
            this.edPhysicalSurname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PhysicalSurname", true));
            this.edPhysicalSurname.Name = "edPhysicalSurname";
            this.edPhysicalSurname.StyleController = this.layoutControl1;
            this.edPhysicalSurname.TabIndex = 3;
            // 
            // lciPhysicalSurname
            // 
            this.lciPhysicalSurname.Control = this.edPhysicalSurname;
            this.lciPhysicalSurname.Location = new System.Drawing.Point(380, 24);
            this.lciPhysicalSurname.Name = "lciPhysicalSurname";
            this.lciPhysicalSurname.Size = new System.Drawing.Size(380, 24);
            this.lciPhysicalSurname.Text = "Фамилия";
            this.lciPhysicalSurname.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edPhysicalFirstname
            // 
            this.edPhysicalFirstname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PhysicalFirstname", true));
            this.edPhysicalFirstname.Name = "edPhysicalFirstname";
            this.edPhysicalFirstname.StyleController = this.layoutControl1;
            this.edPhysicalFirstname.TabIndex = 4;
            // 
            // lciPhysicalFirstname
            // 
            this.lciPhysicalFirstname.Control = this.edPhysicalFirstname;
            this.lciPhysicalFirstname.Location = new System.Drawing.Point(0, 48);
            this.lciPhysicalFirstname.Name = "lciPhysicalFirstname";
            this.lciPhysicalFirstname.Size = new System.Drawing.Size(380, 24);
            this.lciPhysicalFirstname.Text = "Имя";
            this.lciPhysicalFirstname.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edPhysicalMiddlename
            // 
            this.edPhysicalMiddlename.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PhysicalMiddlename", true));
            this.edPhysicalMiddlename.Name = "edPhysicalMiddlename";
            this.edPhysicalMiddlename.StyleController = this.layoutControl1;
            this.edPhysicalMiddlename.TabIndex = 5;
            // 
            // lciPhysicalMiddlename
            // 
            this.lciPhysicalMiddlename.Control = this.edPhysicalMiddlename;
            this.lciPhysicalMiddlename.Location = new System.Drawing.Point(380, 48);
            this.lciPhysicalMiddlename.Name = "lciPhysicalMiddlename";
            this.lciPhysicalMiddlename.Size = new System.Drawing.Size(380, 24);
            this.lciPhysicalMiddlename.Text = "Отчество";
            this.lciPhysicalMiddlename.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edPhysicalPhone
            // 
            this.edPhysicalPhone.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PhysicalPhone", true));
            this.edPhysicalPhone.Name = "edPhysicalPhone";
            this.edPhysicalPhone.StyleController = this.layoutControl1;
            this.edPhysicalPhone.TabIndex = 6;
            // 
            // lciPhysicalPhone
            // 
            this.lciPhysicalPhone.Control = this.edPhysicalPhone;
            this.lciPhysicalPhone.Location = new System.Drawing.Point(0, 72);
            this.lciPhysicalPhone.Name = "lciPhysicalPhone";
            this.lciPhysicalPhone.Size = new System.Drawing.Size(380, 24);
            this.lciPhysicalPhone.Text = "Телефон";
            this.lciPhysicalPhone.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edJuridicalName
            // 
            this.edJuridicalName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "JuridicalName", true));
            this.edJuridicalName.Name = "edJuridicalName";
            this.edJuridicalName.StyleController = this.layoutControl1;
            this.edJuridicalName.TabIndex = 7;
            // 
            // lciJuridicalName
            // 
            this.lciJuridicalName.Control = this.edJuridicalName;
            this.lciJuridicalName.Location = new System.Drawing.Point(380, 72);
            this.lciJuridicalName.Name = "lciJuridicalName";
            this.lciJuridicalName.Size = new System.Drawing.Size(380, 24);
            this.lciJuridicalName.Text = "Организация";
            this.lciJuridicalName.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edJuridicalInn
            // 
            this.edJuridicalInn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "JuridicalInn", true));
            this.edJuridicalInn.Name = "edJuridicalInn";
            this.edJuridicalInn.StyleController = this.layoutControl1;
            this.edJuridicalInn.TabIndex = 8;
            // 
            // lciJuridicalInn
            // 
            this.lciJuridicalInn.Control = this.edJuridicalInn;
            this.lciJuridicalInn.Location = new System.Drawing.Point(0, 96);
            this.lciJuridicalInn.Name = "lciJuridicalInn";
            this.lciJuridicalInn.Size = new System.Drawing.Size(380, 24);
            this.lciJuridicalInn.Text = "ИНН";
            this.lciJuridicalInn.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edJuridicalOgrn
            // 
            this.edJuridicalOgrn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "JuridicalOgrn", true));
            this.edJuridicalOgrn.Name = "edJuridicalOgrn";
            this.edJuridicalOgrn.StyleController = this.layoutControl1;
            this.edJuridicalOgrn.TabIndex = 9;
            // 
            // lciJuridicalOgrn
            // 
            this.lciJuridicalOgrn.Control = this.edJuridicalOgrn;
            this.lciJuridicalOgrn.Location = new System.Drawing.Point(380, 96);
            this.lciJuridicalOgrn.Name = "lciJuridicalOgrn";
            this.lciJuridicalOgrn.Size = new System.Drawing.Size(380, 24);
            this.lciJuridicalOgrn.Text = "ОГРН";
            this.lciJuridicalOgrn.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edJuridicalPhone
            // 
            this.edJuridicalPhone.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "JuridicalPhone", true));
            this.edJuridicalPhone.Name = "edJuridicalPhone";
            this.edJuridicalPhone.StyleController = this.layoutControl1;
            this.edJuridicalPhone.TabIndex = 10;
            // 
            // lciJuridicalPhone
            // 
            this.lciJuridicalPhone.Control = this.edJuridicalPhone;
            this.lciJuridicalPhone.Location = new System.Drawing.Point(0, 120);
            this.lciJuridicalPhone.Name = "lciJuridicalPhone";
            this.lciJuridicalPhone.Size = new System.Drawing.Size(380, 24);
            this.lciJuridicalPhone.Text = "Телефон организации";
            this.lciJuridicalPhone.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edEmpoweredSurname
            // 
            this.edEmpoweredSurname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredSurname", true));
            this.edEmpoweredSurname.Name = "edEmpoweredSurname";
            this.edEmpoweredSurname.StyleController = this.layoutControl1;
            this.edEmpoweredSurname.TabIndex = 11;
            // 
            // lciEmpoweredSurname
            // 
            this.lciEmpoweredSurname.Control = this.edEmpoweredSurname;
            this.lciEmpoweredSurname.Location = new System.Drawing.Point(380, 120);
            this.lciEmpoweredSurname.Name = "lciEmpoweredSurname";
            this.lciEmpoweredSurname.Size = new System.Drawing.Size(380, 24);
            this.lciEmpoweredSurname.Text = "Фамилия представителя";
            this.lciEmpoweredSurname.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edEmpoweredFirstname
            // 
            this.edEmpoweredFirstname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredFirstname", true));
            this.edEmpoweredFirstname.Name = "edEmpoweredFirstname";
            this.edEmpoweredFirstname.StyleController = this.layoutControl1;
            this.edEmpoweredFirstname.TabIndex = 12;
            // 
            // lciEmpoweredFirstname
            // 
            this.lciEmpoweredFirstname.Control = this.edEmpoweredFirstname;
            this.lciEmpoweredFirstname.Location = new System.Drawing.Point(0, 144);
            this.lciEmpoweredFirstname.Name = "lciEmpoweredFirstname";
            this.lciEmpoweredFirstname.Size = new System.Drawing.Size(380, 24);
            this.lciEmpoweredFirstname.Text = "Имя представителя";
            this.lciEmpoweredFirstname.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edEmpoweredMiddlename
            // 
            this.edEmpoweredMiddlename.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredMiddlename", true));
            this.edEmpoweredMiddlename.Name = "edEmpoweredMiddlename";
            this.edEmpoweredMiddlename.StyleController = this.layoutControl1;
            this.edEmpoweredMiddlename.TabIndex = 13;
            // 
            // lciEmpoweredMiddlename
            // 
            this.lciEmpoweredMiddlename.Control = this.edEmpoweredMiddlename;
            this.lciEmpoweredMiddlename.Location = new System.Drawing.Point(380, 144);
            this.lciEmpoweredMiddlename.Name = "lciEmpoweredMiddlename";
            this.lciEmpoweredMiddlename.Size = new System.Drawing.Size(380, 24);
            this.lciEmpoweredMiddlename.Text = "Отчество представителя";
            this.lciEmpoweredMiddlename.TextSize = new System.Drawing.Size(150, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(780, 36);
            this.editFormButtonsControl1.TabIndex = 14;
            // 
            // EPGUCarCheckupStatementEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 228);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "EPGUCarCheckupStatementEditWinForm";
            this.Text = "Заявление на технический осмотр с портала госуслуг";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
