using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Registration.WinForms.CarConstraint
{
    partial class CarConstraintTypeEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private global::DevExpress.XtraLayout.LayoutControl layoutControl1;
        private global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit1;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private global::IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.modelBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.viewModelBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new global::DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.textEdit1 = new global::IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new global::IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((global::System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(global::IS.DaldeNia.Core.Data.CarConstraintType);
            this.modelBindingSource.DataSource = typeof(global::IS.DaldeNia.UI.Registration.ViewModels.CarConstraintTypeEditViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit1);
            this.layoutControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new global::System.Drawing.Size(374, 53);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = global::DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new global::System.Drawing.Size(374, 53);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Name", true));
            this.textEdit1.Location = new global::System.Drawing.Point(89, 12);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new global::System.Drawing.Size(273, 20);
            this.textEdit1.StyleController = this.layoutControl1;
            this.textEdit1.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit1;
            this.layoutControlItem1.CustomizationFormText = "Наименование";
            this.layoutControlItem1.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new global::System.Drawing.Size(354, 33);
            this.layoutControlItem1.Text = "Наименование";
            this.layoutControlItem1.TextSize = new global::System.Drawing.Size(73, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Location = new global::System.Drawing.Point(0, 53);
            this.editFormButtonsControl1.MaximumSize = new global::System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new global::System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new global::System.Drawing.Size(374, 36);
            this.editFormButtonsControl1.TabIndex = 1;
            // 
            // CarConstraintTypeEditWinForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(374, 89);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "CarConstraintTypeEditWinForm";
            this.Text = "Справочник типов ограничения";
            ((global::System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
