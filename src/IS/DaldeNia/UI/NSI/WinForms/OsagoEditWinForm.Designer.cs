namespace IS.DaldeNia.UI.NSI.WinForms
{
    partial class OsagoEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit ceNotStandardPolicy;
        private DevExpress.XtraLayout.LayoutControlItem lciNotStandardPolicy;
        private IS.DaldeNia.UI.Common.WinControls.OsagoSerieEdit edSerie;
        private DevExpress.XtraLayout.LayoutControlItem lciSerie;
        private IS.DaldeNia.UI.Common.WinControls.OsagoNumberEdit edNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edNotStandardNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciNotStandardNumber;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtStartDate;
        private DevExpress.XtraLayout.LayoutControlItem lciStartDate;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtEndDate;
        private DevExpress.XtraLayout.LayoutControlItem lciEndDate;
        private IS.DaldeNia.UI.Common.WinControls.InsuranceCompanyControl edInsuranceCompany;
        private DevExpress.XtraLayout.LayoutControlItem lciInsuranceCompany;
        private IS.DaldeNia.UI.Common.WinControls.ImageControl imageControlOsago;
        private DevExpress.XtraLayout.LayoutControlItem lciImages;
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
            this.ceNotStandardPolicy = new DevExpress.XtraEditors.CheckEdit();
            this.lciNotStandardPolicy = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSerie = new IS.DaldeNia.UI.Common.WinControls.OsagoSerieEdit();
            this.lciSerie = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNumber = new IS.DaldeNia.UI.Common.WinControls.OsagoNumberEdit();
            this.lciNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNotStandardNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciNotStandardNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.dtStartDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lciStartDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.dtEndDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lciEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edInsuranceCompany = new IS.DaldeNia.UI.Common.WinControls.InsuranceCompanyControl();
            this.lciInsuranceCompany = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageControlOsago = new IS.DaldeNia.UI.Common.WinControls.ImageControl();
            this.lciImages = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.Osago);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Forms.OsagoEditViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ceNotStandardPolicy);
            this.layoutControl1.Controls.Add(this.edSerie);
            this.layoutControl1.Controls.Add(this.edNumber);
            this.layoutControl1.Controls.Add(this.edNotStandardNumber);
            this.layoutControl1.Controls.Add(this.dtStartDate);
            this.layoutControl1.Controls.Add(this.dtEndDate);
            this.layoutControl1.Controls.Add(this.edInsuranceCompany);
            this.layoutControl1.Controls.Add(this.imageControlOsago);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNotStandardPolicy,
            this.lciSerie,
            this.lciNumber,
            this.lciNotStandardNumber,
            this.lciStartDate,
            this.lciEndDate,
            this.lciInsuranceCompany,
            this.lciImages
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // ceNotStandardPolicy
            // 
            this.ceNotStandardPolicy.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NotStandardPolicy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ceNotStandardPolicy.Name = "ceNotStandardPolicy";
            this.ceNotStandardPolicy.Properties.Caption = "Нестандартный полис";
            this.ceNotStandardPolicy.StyleController = this.layoutControl1;
            this.ceNotStandardPolicy.TabIndex = 0;
            // 
            // lciNotStandardPolicy
            // 
            this.lciNotStandardPolicy.Control = this.ceNotStandardPolicy;
            this.lciNotStandardPolicy.Location = new System.Drawing.Point(0, 0);
            this.lciNotStandardPolicy.Name = "lciNotStandardPolicy";
            this.lciNotStandardPolicy.Size = new System.Drawing.Size(454, 24);
            this.lciNotStandardPolicy.TextVisible = false;
            // 
            // edSerie
            // 
            this.edSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Serie", true));
            this.edSerie.Name = "edSerie";
            this.edSerie.Properties.Mask.EditMask = "[А-Я][А-Я][А-Я]";
            this.edSerie.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edSerie.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.edSerie.StyleController = this.layoutControl1;
            this.edSerie.TabIndex = 1;
            // 
            // lciSerie
            // 
            this.lciSerie.Control = this.edSerie;
            this.lciSerie.Location = new System.Drawing.Point(0, 24);
            this.lciSerie.Name = "lciSerie";
            this.lciSerie.Size = new System.Drawing.Size(200, 24);
            this.lciSerie.Text = "Серия";
            this.lciSerie.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edNumber
            // 
            this.edNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "OsagoNumber", true));
            this.edNumber.Name = "edNumber";
            this.edNumber.Properties.Mask.EditMask = "0000000000";
            this.edNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.edNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.edNumber.StyleController = this.layoutControl1;
            this.edNumber.TabIndex = 2;
            // 
            // lciNumber
            // 
            this.lciNumber.Control = this.edNumber;
            this.lciNumber.Location = new System.Drawing.Point(200, 24);
            this.lciNumber.Name = "lciNumber";
            this.lciNumber.Size = new System.Drawing.Size(254, 24);
            this.lciNumber.Text = "Номер";
            this.lciNumber.TextSize = new System.Drawing.Size(50, 13);
            // 
            // edNotStandardNumber
            // 
            this.edNotStandardNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NotStandardNumber", true));
            this.edNotStandardNumber.Name = "edNotStandardNumber";
            this.edNotStandardNumber.StyleController = this.layoutControl1;
            this.edNotStandardNumber.TabIndex = 3;
            // 
            // lciNotStandardNumber
            // 
            this.lciNotStandardNumber.Control = this.edNotStandardNumber;
            this.lciNotStandardNumber.Location = new System.Drawing.Point(0, 48);
            this.lciNotStandardNumber.Name = "lciNotStandardNumber";
            this.lciNotStandardNumber.Size = new System.Drawing.Size(454, 24);
            this.lciNotStandardNumber.Text = "Номер полиса";
            this.lciNotStandardNumber.TextSize = new System.Drawing.Size(110, 13);
            // 
            // dtStartDate
            // 
            this.dtStartDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "StartDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtStartDate.StyleController = this.layoutControl1;
            this.dtStartDate.TabIndex = 4;
            // 
            // lciStartDate
            // 
            this.lciStartDate.Control = this.dtStartDate;
            this.lciStartDate.Location = new System.Drawing.Point(0, 72);
            this.lciStartDate.Name = "lciStartDate";
            this.lciStartDate.Size = new System.Drawing.Size(230, 24);
            this.lciStartDate.Text = "Дата начала";
            this.lciStartDate.TextSize = new System.Drawing.Size(110, 13);
            // 
            // dtEndDate
            // 
            this.dtEndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EndDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEndDate.StyleController = this.layoutControl1;
            this.dtEndDate.TabIndex = 5;
            // 
            // lciEndDate
            // 
            this.lciEndDate.Control = this.dtEndDate;
            this.lciEndDate.Location = new System.Drawing.Point(230, 72);
            this.lciEndDate.Name = "lciEndDate";
            this.lciEndDate.Size = new System.Drawing.Size(224, 24);
            this.lciEndDate.Text = "Дата окончания";
            this.lciEndDate.TextSize = new System.Drawing.Size(90, 13);
            // 
            // edInsuranceCompany
            // 
            this.edInsuranceCompany.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.modelBindingSource, "InsuranceCompany_Id", true));
            this.edInsuranceCompany.Name = "edInsuranceCompany";
            this.edInsuranceCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.edInsuranceCompany.StyleController = this.layoutControl1;
            this.edInsuranceCompany.TabIndex = 6;
            // 
            // lciInsuranceCompany
            // 
            this.lciInsuranceCompany.Control = this.edInsuranceCompany;
            this.lciInsuranceCompany.Location = new System.Drawing.Point(0, 96);
            this.lciInsuranceCompany.Name = "lciInsuranceCompany";
            this.lciInsuranceCompany.Size = new System.Drawing.Size(454, 24);
            this.lciInsuranceCompany.Text = "Страховая компания";
            this.lciInsuranceCompany.TextSize = new System.Drawing.Size(110, 13);
            // 
            // imageControlOsago
            // 
            this.imageControlOsago.Name = "imageControlOsago";
            this.imageControlOsago.Size = new System.Drawing.Size(40, 40);
            this.imageControlOsago.TabIndex = 7;
            // 
            // lciImages
            // 
            this.lciImages.Control = this.imageControlOsago;
            this.lciImages.Location = new System.Drawing.Point(0, 120);
            this.lciImages.Name = "lciImages";
            this.lciImages.Size = new System.Drawing.Size(454, 44);
            this.lciImages.Text = "Фотокопии";
            this.lciImages.TextSize = new System.Drawing.Size(110, 13);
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
            // OsagoEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 220);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "OsagoEditWinForm";
            this.Text = "Полис ОСАГО";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
