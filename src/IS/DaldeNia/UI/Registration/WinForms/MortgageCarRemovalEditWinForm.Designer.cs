namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class MortgageCarRemovalEditWinForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRemovalDate;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit edRemovalDate;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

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
            this.lblRemovalDate = new System.Windows.Forms.Label();
            this.edRemovalDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblRemovalDate
            // 
            this.lblRemovalDate.AutoSize = true;
            this.lblRemovalDate.Location = new System.Drawing.Point(12, 15);
            this.lblRemovalDate.Name = "lblRemovalDate";
            this.lblRemovalDate.Text = "Дата снятия с залога";
            // 
            // edRemovalDate
            // 
            this.edRemovalDate.Location = new System.Drawing.Point(150, 12);
            this.edRemovalDate.Name = "edRemovalDate";
            this.edRemovalDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edRemovalDate.Size = new System.Drawing.Size(130, 20);
            this.edRemovalDate.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(124, 48);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "ОК";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            // 
            // MortgageCarRemovalEditWinForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 83);
            this.Controls.Add(this.lblRemovalDate);
            this.Controls.Add(this.edRemovalDate);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MortgageCarRemovalEditWinForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Снятие машины с залога";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
