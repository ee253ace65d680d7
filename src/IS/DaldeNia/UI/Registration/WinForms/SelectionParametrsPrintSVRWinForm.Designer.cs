namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class SelectionParametrsPrintSVRWinForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit ceMass;
        private DevExpress.XtraEditors.CheckEdit cePower;
        private DevExpress.XtraEditors.CheckEdit ceDimensions;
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
            this.ceMass = new DevExpress.XtraEditors.CheckEdit();
            this.cePower = new DevExpress.XtraEditors.CheckEdit();
            this.ceDimensions = new DevExpress.XtraEditors.CheckEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // ceMass
            // 
            this.ceMass.EditValue = true;
            this.ceMass.Location = new System.Drawing.Point(12, 12);
            this.ceMass.Name = "ceMass";
            this.ceMass.Properties.Caption = "Масса";
            this.ceMass.Size = new System.Drawing.Size(260, 19);
            this.ceMass.TabIndex = 0;
            // 
            // cePower
            // 
            this.cePower.EditValue = true;
            this.cePower.Location = new System.Drawing.Point(12, 37);
            this.cePower.Name = "cePower";
            this.cePower.Properties.Caption = "Мощность";
            this.cePower.Size = new System.Drawing.Size(260, 19);
            this.cePower.TabIndex = 1;
            // 
            // ceDimensions
            // 
            this.ceDimensions.EditValue = true;
            this.ceDimensions.Location = new System.Drawing.Point(12, 62);
            this.ceDimensions.Name = "ceDimensions";
            this.ceDimensions.Properties.Caption = "Габариты";
            this.ceDimensions.Size = new System.Drawing.Size(260, 19);
            this.ceDimensions.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(116, 95);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Отмена";
            // 
            // SelectionParametrsPrintSVRWinForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 130);
            this.Controls.Add(this.ceMass);
            this.Controls.Add(this.cePower);
            this.Controls.Add(this.ceDimensions);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectionParametrsPrintSVRWinForm";
            this.Text = "Параметры в особых отметках СВР";
            this.ResumeLayout(false);
        }
    }
}
