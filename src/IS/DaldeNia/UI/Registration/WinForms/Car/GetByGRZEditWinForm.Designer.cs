namespace IS.DaldeNia.UI.Registration.WinForms.Car
{
    partial class GetByGRZEditWinForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelInfo = new System.Windows.Forms.Label();
            this.textReason = new System.Windows.Forms.TextBox();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Text = "Причина изъятия ГРЗ:";
            // 
            // textReason
            // 
            this.textReason.Location = new System.Drawing.Point(12, 32);
            this.textReason.Multiline = true;
            this.textReason.Name = "textReason";
            this.textReason.Size = new System.Drawing.Size(360, 60);
            this.textReason.TabIndex = 0;
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(384, 36);
            this.editFormButtonsControl1.TabIndex = 1;
            // 
            // GetByGRZEditWinForm
            // 
            this.ClientSize = new System.Drawing.Size(384, 140);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.textReason);
            this.Controls.Add(this.editFormButtonsControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetByGRZEditWinForm";
            this.Text = "Изъятие ГРЗ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.TextBox textReason;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
    }
}
