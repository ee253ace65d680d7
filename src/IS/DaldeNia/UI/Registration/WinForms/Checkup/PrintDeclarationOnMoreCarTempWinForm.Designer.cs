namespace IS.DaldeNia.UI.Registration.WinForms.Checkup
{
    partial class PrintDeclarationOnMoreCarTempWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckedListBox clbMachines;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrint2;
        private System.Windows.Forms.Button btnPrintOther;
        private System.Windows.Forms.Button btnPrintEmpty;
        private System.Windows.Forms.Button btnCancel;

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
            this.clbMachines = new System.Windows.Forms.CheckedListBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrint2 = new System.Windows.Forms.Button();
            this.btnPrintOther = new System.Windows.Forms.Button();
            this.btnPrintEmpty = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clbMachines
            // 
            this.clbMachines.CheckOnClick = true;
            this.clbMachines.Location = new System.Drawing.Point(12, 12);
            this.clbMachines.Name = "clbMachines";
            this.clbMachines.Size = new System.Drawing.Size(524, 184);
            this.clbMachines.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbMachines_ItemCheck);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 210);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 25);
            this.btnPrint.Text = "Заявление";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrint2
            // 
            this.btnPrint2.Location = new System.Drawing.Point(118, 210);
            this.btnPrint2.Name = "btnPrint2";
            this.btnPrint2.Size = new System.Drawing.Size(100, 25);
            this.btnPrint2.Text = "Заявление (вариант 2)";
            this.btnPrint2.Click += new System.EventHandler(this.btnPrint2_Click);
            // 
            // btnPrintOther
            // 
            this.btnPrintOther.Location = new System.Drawing.Point(224, 210);
            this.btnPrintOther.Name = "btnPrintOther";
            this.btnPrintOther.Size = new System.Drawing.Size(100, 25);
            this.btnPrintOther.Text = "Заявление (др. инсп.)";
            this.btnPrintOther.Click += new System.EventHandler(this.btnPrintOther_Click);
            // 
            // btnPrintEmpty
            // 
            this.btnPrintEmpty.Location = new System.Drawing.Point(330, 210);
            this.btnPrintEmpty.Name = "btnPrintEmpty";
            this.btnPrintEmpty.Size = new System.Drawing.Size(100, 25);
            this.btnPrintEmpty.Text = "Пустой бланк";
            this.btnPrintEmpty.Click += new System.EventHandler(this.btnPrintEmpty_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(436, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PrintDeclarationOnMoreCarTempWinForm
            // 
            this.ClientSize = new System.Drawing.Size(548, 247);
            this.Controls.Add(this.clbMachines);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrint2);
            this.Controls.Add(this.btnPrintOther);
            this.Controls.Add(this.btnPrintEmpty);
            this.Controls.Add(this.btnCancel);
            this.Name = "PrintDeclarationOnMoreCarTempWinForm";
            this.Text = "Заявления на ТО группы машин (временный учет)";
            this.ResumeLayout(false);
        }
    }
}
