namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CheckupResultForNoteEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraEditors.LookUpEdit edCheckupResult_Id;
        private DevExpress.XtraLayout.LayoutControlItem lciCheckupResult_Id;
        private DevExpress.XtraEditors.MemoEdit edTextForAct;
        private DevExpress.XtraLayout.LayoutControlItem lciTextForAct;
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
            this.edCheckupResult_Id = new DevExpress.XtraEditors.LookUpEdit();
            this.lciCheckupResult_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.edTextForAct = new DevExpress.XtraEditors.MemoEdit();
            this.lciTextForAct = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CheckupResultForNote);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edName);
            this.layoutControl1.Controls.Add(this.edCheckupResult_Id);
            this.layoutControl1.Controls.Add(this.edTextForAct);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciName,
            this.lciCheckupResult_Id,
            this.lciTextForAct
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
            // edCheckupResult_Id
            // 
            this.edCheckupResult_Id.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "CheckupResult_Id", true));
            this.edCheckupResult_Id.Name = "edCheckupResult_Id";
            this.edCheckupResult_Id.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edCheckupResult_Id.StyleController = this.layoutControl1;
            this.edCheckupResult_Id.TabIndex = 1;
            this.edCheckupResult_Id.Properties.DisplayMember = "Name";
            this.edCheckupResult_Id.Properties.ValueMember = "Id";
            // 
            // lciCheckupResult_Id
            // 
            this.lciCheckupResult_Id.Control = this.edCheckupResult_Id;
            this.lciCheckupResult_Id.Location = new System.Drawing.Point(0, 24);
            this.lciCheckupResult_Id.Name = "lciCheckupResult_Id";
            this.lciCheckupResult_Id.Size = new System.Drawing.Size(454, 24);
            this.lciCheckupResult_Id.Text = "Результат ТО";
            this.lciCheckupResult_Id.TextSize = new System.Drawing.Size(110, 13);
            // 
            // edTextForAct
            // 
            this.edTextForAct.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "TextForAct", true));
            this.edTextForAct.Name = "edTextForAct";
            this.edTextForAct.StyleController = this.layoutControl1;
            this.edTextForAct.TabIndex = 2;
            // 
            // lciTextForAct
            // 
            this.lciTextForAct.Control = this.edTextForAct;
            this.lciTextForAct.Location = new System.Drawing.Point(0, 48);
            this.lciTextForAct.Name = "lciTextForAct";
            this.lciTextForAct.Size = new System.Drawing.Size(454, 60);
            this.lciTextForAct.Text = "Текст для акта";
            this.lciTextForAct.TextSize = new System.Drawing.Size(110, 13);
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
            // CheckupResultForNoteEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 164);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "CheckupResultForNoteEditWinForm";
            this.Text = "Справочник результатов ТО для отметок";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
