namespace IS.DaldeNia.UI.SpecialDocument.WinForms
{
    partial class SpecialProductionWritingOffForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edTypeName;
        private DevExpress.XtraLayout.LayoutControlItem lciTypeName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edSerie;
        private DevExpress.XtraLayout.LayoutControlItem lciSerie;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciNumber;
        private DevExpress.XtraEditors.DateEdit edSurrenderDate;
        private DevExpress.XtraLayout.LayoutControlItem lciSurrenderDate;
        private DevExpress.XtraEditors.CheckEdit ceIsWrittenOff;
        private DevExpress.XtraLayout.LayoutControlItem lciIsWrittenOff;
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
            this.edTypeName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciTypeName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSerie = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciSerie = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSurrenderDate = new DevExpress.XtraEditors.DateEdit();
            this.lciSurrenderDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceIsWrittenOff = new DevExpress.XtraEditors.CheckEdit();
            this.lciIsWrittenOff = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.SurrenderedGrz);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.SpecialDocument.ViewModels.SpecialProductionWritingOffViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edTypeName);
            this.layoutControl1.Controls.Add(this.edSerie);
            this.layoutControl1.Controls.Add(this.edNumber);
            this.layoutControl1.Controls.Add(this.edSurrenderDate);
            this.layoutControl1.Controls.Add(this.ceIsWrittenOff);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTypeName,
            this.lciSerie,
            this.lciNumber,
            this.lciSurrenderDate,
            this.lciIsWrittenOff
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edTypeName
            // 
            this.edTypeName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "TypeName", true));
            this.edTypeName.Name = "edTypeName";
            this.edTypeName.Properties.ReadOnly = true;
            this.edTypeName.StyleController = this.layoutControl1;
            this.edTypeName.TabIndex = 0;
            // 
            // lciTypeName
            // 
            this.lciTypeName.Control = this.edTypeName;
            this.lciTypeName.Location = new System.Drawing.Point(0, 0);
            this.lciTypeName.Name = "lciTypeName";
            this.lciTypeName.Size = new System.Drawing.Size(454, 24);
            this.lciTypeName.Text = "Вид бланка";
            this.lciTypeName.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edSerie
            // 
            this.edSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Serie", true));
            this.edSerie.Name = "edSerie";
            this.edSerie.Properties.ReadOnly = true;
            this.edSerie.StyleController = this.layoutControl1;
            this.edSerie.TabIndex = 1;
            // 
            // lciSerie
            // 
            this.lciSerie.Control = this.edSerie;
            this.lciSerie.Location = new System.Drawing.Point(0, 24);
            this.lciSerie.Name = "lciSerie";
            this.lciSerie.Size = new System.Drawing.Size(454, 24);
            this.lciSerie.Text = "Серия";
            this.lciSerie.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edNumber
            // 
            this.edNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Number", true));
            this.edNumber.Name = "edNumber";
            this.edNumber.Properties.ReadOnly = true;
            this.edNumber.StyleController = this.layoutControl1;
            this.edNumber.TabIndex = 2;
            // 
            // lciNumber
            // 
            this.lciNumber.Control = this.edNumber;
            this.lciNumber.Location = new System.Drawing.Point(0, 48);
            this.lciNumber.Name = "lciNumber";
            this.lciNumber.Size = new System.Drawing.Size(454, 24);
            this.lciNumber.Text = "Номер";
            this.lciNumber.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edSurrenderDate
            // 
            this.edSurrenderDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SurrenderDate", true));
            this.edSurrenderDate.Name = "edSurrenderDate";
            this.edSurrenderDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edSurrenderDate.Properties.ReadOnly = true;
            this.edSurrenderDate.StyleController = this.layoutControl1;
            this.edSurrenderDate.TabIndex = 3;
            // 
            // lciSurrenderDate
            // 
            this.lciSurrenderDate.Control = this.edSurrenderDate;
            this.lciSurrenderDate.Location = new System.Drawing.Point(0, 72);
            this.lciSurrenderDate.Name = "lciSurrenderDate";
            this.lciSurrenderDate.Size = new System.Drawing.Size(454, 24);
            this.lciSurrenderDate.Text = "Дата сдачи";
            this.lciSurrenderDate.TextSize = new System.Drawing.Size(120, 13);
            // 
            // ceIsWrittenOff
            // 
            this.ceIsWrittenOff.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsWrittenOff", true));
            this.ceIsWrittenOff.Name = "ceIsWrittenOff";
            this.ceIsWrittenOff.Properties.Caption = "Списать";
            this.ceIsWrittenOff.StyleController = this.layoutControl1;
            this.ceIsWrittenOff.TabIndex = 4;
            // 
            // lciIsWrittenOff
            // 
            this.lciIsWrittenOff.Control = this.ceIsWrittenOff;
            this.lciIsWrittenOff.Location = new System.Drawing.Point(0, 96);
            this.lciIsWrittenOff.Name = "lciIsWrittenOff";
            this.lciIsWrittenOff.Size = new System.Drawing.Size(454, 24);
            this.lciIsWrittenOff.TextVisible = false;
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
            // SpecialProductionWritingOffForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 176);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "SpecialProductionWritingOffForm";
            this.Text = "Списание спецпродукции";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
