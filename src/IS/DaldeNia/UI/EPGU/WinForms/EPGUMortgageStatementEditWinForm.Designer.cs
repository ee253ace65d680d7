namespace IS.DaldeNia.UI.EPGU.WinForms
{
    partial class EPGUMortgageStatementEditWinForm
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
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edAgreementNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciAgreementNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edAgreementDate;
        private DevExpress.XtraLayout.LayoutControlItem lciAgreementDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edAgreementEndDate;
        private DevExpress.XtraLayout.LayoutControlItem lciAgreementEndDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edMortgageeName;
        private DevExpress.XtraLayout.LayoutControlItem lciMortgageeName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEmpoweredSurname;
        private DevExpress.XtraLayout.LayoutControlItem lciEmpoweredSurname;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEmpoweredFirstname;
        private DevExpress.XtraLayout.LayoutControlItem lciEmpoweredFirstname;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEmpoweredMiddlename;
        private DevExpress.XtraLayout.LayoutControlItem lciEmpoweredMiddlename;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edDocumentNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciDocumentNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edDocumentIssued;
        private DevExpress.XtraLayout.LayoutControlItem lciDocumentIssued;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edDocumentIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem lciDocumentIssueDate;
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
            this.edAgreementNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciAgreementNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edAgreementDate = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciAgreementDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edAgreementEndDate = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciAgreementEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edMortgageeName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciMortgageeName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEmpoweredSurname = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEmpoweredSurname = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEmpoweredFirstname = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEmpoweredFirstname = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEmpoweredMiddlename = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEmpoweredMiddlename = new DevExpress.XtraLayout.LayoutControlItem();
            this.edDocumentNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciDocumentNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edDocumentIssued = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciDocumentIssued = new DevExpress.XtraLayout.LayoutControlItem();
            this.edDocumentIssueDate = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciDocumentIssueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.EPGUMortgageStatement);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.EPGU.ViewModels.EPGUMortgageStatementEditViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edPguId);
            this.layoutControl1.Controls.Add(this.edStatementDate);
            this.layoutControl1.Controls.Add(this.edAgreementNumber);
            this.layoutControl1.Controls.Add(this.edAgreementDate);
            this.layoutControl1.Controls.Add(this.edAgreementEndDate);
            this.layoutControl1.Controls.Add(this.edMortgageeName);
            this.layoutControl1.Controls.Add(this.edEmpoweredSurname);
            this.layoutControl1.Controls.Add(this.edEmpoweredFirstname);
            this.layoutControl1.Controls.Add(this.edEmpoweredMiddlename);
            this.layoutControl1.Controls.Add(this.edDocumentNumber);
            this.layoutControl1.Controls.Add(this.edDocumentIssued);
            this.layoutControl1.Controls.Add(this.edDocumentIssueDate);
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
            this.lciAgreementNumber,
            this.lciAgreementDate,
            this.lciAgreementEndDate,
            this.lciMortgageeName,
            this.lciEmpoweredSurname,
            this.lciEmpoweredFirstname,
            this.lciEmpoweredMiddlename,
            this.lciDocumentNumber,
            this.lciDocumentIssued,
            this.lciDocumentIssueDate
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
            this.lciPguId.TextSize = new System.Drawing.Size(170, 13);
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
            this.lciStatementDate.TextSize = new System.Drawing.Size(170, 13);
            // 
            // edAgreementNumber
            // 
            this.edAgreementNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "AgreementNumber", true));
            this.edAgreementNumber.Name = "edAgreementNumber";
            this.edAgreementNumber.StyleController = this.layoutControl1;
            this.edAgreementNumber.TabIndex = 2;
            // 
            // lciAgreementNumber
            // 
            this.lciAgreementNumber.Control = this.edAgreementNumber;
            this.lciAgreementNumber.Location = new System.Drawing.Point(0, 24);
            this.lciAgreementNumber.Name = "lciAgreementNumber";
            this.lciAgreementNumber.Size = new System.Drawing.Size(380, 24);
            this.lciAgreementNumber.Text = "Номер договора залога";
            this.lciAgreementNumber.TextSize = new System.Drawing.Size(170, 13);
            // 
            // edAgreementDate
            // 
            this.edAgreementDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "AgreementDate", true));
            this.edAgreementDate.Name = "edAgreementDate";
            this.edAgreementDate.StyleController = this.layoutControl1;
            this.edAgreementDate.TabIndex = 3;
            // 
            // lciAgreementDate
            // 
            this.lciAgreementDate.Control = this.edAgreementDate;
            this.lciAgreementDate.Location = new System.Drawing.Point(380, 24);
            this.lciAgreementDate.Name = "lciAgreementDate";
            this.lciAgreementDate.Size = new System.Drawing.Size(380, 24);
            this.lciAgreementDate.Text = "Дата договора";
            this.lciAgreementDate.TextSize = new System.Drawing.Size(170, 13);
            // 
            // edAgreementEndDate
            // 
            this.edAgreementEndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "AgreementEndDate", true));
            this.edAgreementEndDate.Name = "edAgreementEndDate";
            this.edAgreementEndDate.StyleController = this.layoutControl1;
            this.edAgreementEndDate.TabIndex = 4;
            // 
            // lciAgreementEndDate
            // 
            this.lciAgreementEndDate.Control = this.edAgreementEndDate;
            this.lciAgreementEndDate.Location = new System.Drawing.Point(0, 48);
            this.lciAgreementEndDate.Name = "lciAgreementEndDate";
            this.lciAgreementEndDate.Size = new System.Drawing.Size(380, 24);
            this.lciAgreementEndDate.Text = "Дата окончания договора";
            this.lciAgreementEndDate.TextSize = new System.Drawing.Size(170, 13);
            // 
            // edMortgageeName
            // 
            this.edMortgageeName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MortgageeName", true));
            this.edMortgageeName.Name = "edMortgageeName";
            this.edMortgageeName.StyleController = this.layoutControl1;
            this.edMortgageeName.TabIndex = 5;
            // 
            // lciMortgageeName
            // 
            this.lciMortgageeName.Control = this.edMortgageeName;
            this.lciMortgageeName.Location = new System.Drawing.Point(380, 48);
            this.lciMortgageeName.Name = "lciMortgageeName";
            this.lciMortgageeName.Size = new System.Drawing.Size(380, 24);
            this.lciMortgageeName.Text = "Залогодержатель";
            this.lciMortgageeName.TextSize = new System.Drawing.Size(170, 13);
            // 
            // edEmpoweredSurname
            // 
            this.edEmpoweredSurname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MortgageeEmpoweredSurname", true));
            this.edEmpoweredSurname.Name = "edEmpoweredSurname";
            this.edEmpoweredSurname.StyleController = this.layoutControl1;
            this.edEmpoweredSurname.TabIndex = 6;
            // 
            // lciEmpoweredSurname
            // 
            this.lciEmpoweredSurname.Control = this.edEmpoweredSurname;
            this.lciEmpoweredSurname.Location = new System.Drawing.Point(0, 72);
            this.lciEmpoweredSurname.Name = "lciEmpoweredSurname";
            this.lciEmpoweredSurname.Size = new System.Drawing.Size(380, 24);
            this.lciEmpoweredSurname.Text = "Фамилия представителя";
            this.lciEmpoweredSurname.TextSize = new System.Drawing.Size(170, 13);
            // 
            // edEmpoweredFirstname
            // 
            this.edEmpoweredFirstname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MortgageeEmpoweredFirstname", true));
            this.edEmpoweredFirstname.Name = "edEmpoweredFirstname";
            this.edEmpoweredFirstname.StyleController = this.layoutControl1;
            this.edEmpoweredFirstname.TabIndex = 7;
            // 
            // lciEmpoweredFirstname
            // 
            this.lciEmpoweredFirstname.Control = this.edEmpoweredFirstname;
            this.lciEmpoweredFirstname.Location = new System.Drawing.Point(380, 72);
            this.lciEmpoweredFirstname.Name = "lciEmpoweredFirstname";
            this.lciEmpoweredFirstname.Size = new System.Drawing.Size(380, 24);
            this.lciEmpoweredFirstname.Text = "Имя представителя";
            this.lciEmpoweredFirstname.TextSize = new System.Drawing.Size(170, 13);
            // 
            // edEmpoweredMiddlename
            // 
            this.edEmpoweredMiddlename.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MortgageeEmpoweredMiddlename", true));
            this.edEmpoweredMiddlename.Name = "edEmpoweredMiddlename";
            this.edEmpoweredMiddlename.StyleController = this.layoutControl1;
            this.edEmpoweredMiddlename.TabIndex = 8;
            // 
            // lciEmpoweredMiddlename
            // 
            this.lciEmpoweredMiddlename.Control = this.edEmpoweredMiddlename;
            this.lciEmpoweredMiddlename.Location = new System.Drawing.Point(0, 96);
            this.lciEmpoweredMiddlename.Name = "lciEmpoweredMiddlename";
            this.lciEmpoweredMiddlename.Size = new System.Drawing.Size(380, 24);
            this.lciEmpoweredMiddlename.Text = "Отчество представителя";
            this.lciEmpoweredMiddlename.TextSize = new System.Drawing.Size(170, 13);
            // 
            // edDocumentNumber
            // 
            this.edDocumentNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MortgageeEmpoweredIdentityDocumentNumber", true));
            this.edDocumentNumber.Name = "edDocumentNumber";
            this.edDocumentNumber.StyleController = this.layoutControl1;
            this.edDocumentNumber.TabIndex = 9;
            // 
            // lciDocumentNumber
            // 
            this.lciDocumentNumber.Control = this.edDocumentNumber;
            this.lciDocumentNumber.Location = new System.Drawing.Point(380, 96);
            this.lciDocumentNumber.Name = "lciDocumentNumber";
            this.lciDocumentNumber.Size = new System.Drawing.Size(380, 24);
            this.lciDocumentNumber.Text = "Номер документа представителя";
            this.lciDocumentNumber.TextSize = new System.Drawing.Size(170, 13);
            // 
            // edDocumentIssued
            // 
            this.edDocumentIssued.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MortgageeEmpoweredIdentityDocumentIssued", true));
            this.edDocumentIssued.Name = "edDocumentIssued";
            this.edDocumentIssued.StyleController = this.layoutControl1;
            this.edDocumentIssued.TabIndex = 10;
            // 
            // lciDocumentIssued
            // 
            this.lciDocumentIssued.Control = this.edDocumentIssued;
            this.lciDocumentIssued.Location = new System.Drawing.Point(0, 120);
            this.lciDocumentIssued.Name = "lciDocumentIssued";
            this.lciDocumentIssued.Size = new System.Drawing.Size(380, 24);
            this.lciDocumentIssued.Text = "Кем выдан документ";
            this.lciDocumentIssued.TextSize = new System.Drawing.Size(170, 13);
            // 
            // edDocumentIssueDate
            // 
            this.edDocumentIssueDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MortgageeEmpoweredIdentityDocumentIssueDate", true));
            this.edDocumentIssueDate.Name = "edDocumentIssueDate";
            this.edDocumentIssueDate.StyleController = this.layoutControl1;
            this.edDocumentIssueDate.TabIndex = 11;
            // 
            // lciDocumentIssueDate
            // 
            this.lciDocumentIssueDate.Control = this.edDocumentIssueDate;
            this.lciDocumentIssueDate.Location = new System.Drawing.Point(380, 120);
            this.lciDocumentIssueDate.Name = "lciDocumentIssueDate";
            this.lciDocumentIssueDate.Size = new System.Drawing.Size(380, 24);
            this.lciDocumentIssueDate.Text = "Дата выдачи документа";
            this.lciDocumentIssueDate.TextSize = new System.Drawing.Size(170, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(780, 36);
            this.editFormButtonsControl1.TabIndex = 12;
            // 
            // EPGUMortgageStatementEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 204);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "EPGUMortgageStatementEditWinForm";
            this.Text = "Заявление о залоге с портала госуслуг";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
