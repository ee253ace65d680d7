namespace IS.DaldeNia.UI.Registration.WinForms.Checkup
{
    partial class PrintDeclarationOnMoreCarWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckedListBox clbMachines;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrint2;
        private System.Windows.Forms.Button btnPrint3;
        private System.Windows.Forms.Button btnPrintEmpty;
        private System.Windows.Forms.Button btnStatement;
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
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrint2 = new System.Windows.Forms.Button();
            this.btnPrint3 = new System.Windows.Forms.Button();
            this.btnPrintEmpty = new System.Windows.Forms.Button();
            this.btnStatement = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(12, 8);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(200, 20);
            this.chkAll.Text = "Выбрать все";
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // clbMachines
            // 
            this.clbMachines.CheckOnClick = true;
            this.clbMachines.Location = new System.Drawing.Point(12, 32);
            this.clbMachines.Name = "clbMachines";
            this.clbMachines.Size = new System.Drawing.Size(636, 184);
            this.clbMachines.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbMachines_ItemCheck);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 226);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 25);
            this.btnPrint.Text = "Заявление";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrint2
            // 
            this.btnPrint2.Location = new System.Drawing.Point(118, 226);
            this.btnPrint2.Name = "btnPrint2";
            this.btnPrint2.Size = new System.Drawing.Size(100, 25);
            this.btnPrint2.Text = "Заявление (вариант 2)";
            this.btnPrint2.Click += new System.EventHandler(this.btnPrint2_Click);
            // 
            // btnPrint3
            // 
            this.btnPrint3.Location = new System.Drawing.Point(224, 226);
            this.btnPrint3.Name = "btnPrint3";
            this.btnPrint3.Size = new System.Drawing.Size(100, 25);
            this.btnPrint3.Text = "Заявление 2020";
            this.btnPrint3.Click += new System.EventHandler(this.btnPrint3_Click);
            // 
            // btnPrintEmpty
            // 
            this.btnPrintEmpty.Location = new System.Drawing.Point(330, 226);
            this.btnPrintEmpty.Name = "btnPrintEmpty";
            this.btnPrintEmpty.Size = new System.Drawing.Size(100, 25);
            this.btnPrintEmpty.Text = "Пустой бланк 2020";
            this.btnPrintEmpty.Click += new System.EventHandler(this.btnPrintEmpty_Click);
            // 
            // btnStatement
            // 
            this.btnStatement.Location = new System.Drawing.Point(436, 226);
            this.btnStatement.Name = "btnStatement";
            this.btnStatement.Size = new System.Drawing.Size(100, 25);
            this.btnStatement.Text = "Заявление на проведение ТО";
            this.btnStatement.Click += new System.EventHandler(this.btnStatement_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(548, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PrintDeclarationOnMoreCarWinForm
            // 
            this.ClientSize = new System.Drawing.Size(660, 263);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.clbMachines);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrint2);
            this.Controls.Add(this.btnPrint3);
            this.Controls.Add(this.btnPrintEmpty);
            this.Controls.Add(this.btnStatement);
            this.Controls.Add(this.btnCancel);
            this.Name = "PrintDeclarationOnMoreCarWinForm";
            this.Text = "Заявления на ТО группы машин";
            this.ResumeLayout(false);
        }
    }
}
