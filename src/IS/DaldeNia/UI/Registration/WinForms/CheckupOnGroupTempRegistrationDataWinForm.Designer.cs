namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CheckupOnGroupTempRegistrationDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.CheckedListBox clbMachines;
        private System.Windows.Forms.Label lblSpecialDocument;
        private System.Windows.Forms.ComboBox cbSpecialDocument;
        private System.Windows.Forms.Label lblLastSpecialDocument;
        private System.Windows.Forms.Label lblOperationDate;
        private System.Windows.Forms.DateTimePicker dtOperationDate;
        private System.Windows.Forms.Label lblSumGT;
        private System.Windows.Forms.Label lblSumSB;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnPrint;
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
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.clbMachines = new System.Windows.Forms.CheckedListBox();
            this.lblSpecialDocument = new System.Windows.Forms.Label();
            this.cbSpecialDocument = new System.Windows.Forms.ComboBox();
            this.lblLastSpecialDocument = new System.Windows.Forms.Label();
            this.lblOperationDate = new System.Windows.Forms.Label();
            this.dtOperationDate = new System.Windows.Forms.DateTimePicker();
            this.lblSumGT = new System.Windows.Forms.Label();
            this.lblSumSB = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Forms.CheckupTempRegistrationCarOperationOnGroupEditViewModel);
            // 
            // clbMachines
            // 
            this.clbMachines.CheckOnClick = true;
            this.clbMachines.Location = new System.Drawing.Point(12, 12);
            this.clbMachines.Name = "clbMachines";
            this.clbMachines.Size = new System.Drawing.Size(460, 184);
            this.clbMachines.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbMachines_ItemCheck);
            // 
            // lblSpecialDocument
            // 
            this.lblSpecialDocument.Location = new System.Drawing.Point(12, 208);
            this.lblSpecialDocument.Name = "lblSpecialDocument";
            this.lblSpecialDocument.Size = new System.Drawing.Size(140, 21);
            this.lblSpecialDocument.Text = "Первый бланк:";
            // 
            // cbSpecialDocument
            // 
            this.cbSpecialDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpecialDocument.Location = new System.Drawing.Point(158, 205);
            this.cbSpecialDocument.Name = "cbSpecialDocument";
            this.cbSpecialDocument.Size = new System.Drawing.Size(150, 21);
            this.cbSpecialDocument.SelectionChangeCommitted += new System.EventHandler(this.cbSpecialDocument_SelectionChangeCommitted);
            // 
            // lblLastSpecialDocument
            // 
            this.lblLastSpecialDocument.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.viewModelBindingSource, "LastSpecialDocument", true));
            this.lblLastSpecialDocument.Location = new System.Drawing.Point(320, 208);
            this.lblLastSpecialDocument.Name = "lblLastSpecialDocument";
            this.lblLastSpecialDocument.Size = new System.Drawing.Size(150, 21);
            // 
            // lblOperationDate
            // 
            this.lblOperationDate.Location = new System.Drawing.Point(12, 238);
            this.lblOperationDate.Name = "lblOperationDate";
            this.lblOperationDate.Size = new System.Drawing.Size(140, 21);
            this.lblOperationDate.Text = "Дата осмотра:";
            // 
            // dtOperationDate
            // 
            this.dtOperationDate.Location = new System.Drawing.Point(158, 235);
            this.dtOperationDate.Name = "dtOperationDate";
            this.dtOperationDate.Size = new System.Drawing.Size(150, 21);
            this.dtOperationDate.ValueChanged += new System.EventHandler(this.dtOperationDate_ValueChanged);
            // 
            // lblSumGT
            // 
            this.lblSumGT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.viewModelBindingSource, "SumMoneyOperationGT", true, System.Windows.Forms.DataSourceUpdateMode.Never, null, "Госпошлина: 0.00"));
            this.lblSumGT.Location = new System.Drawing.Point(12, 268);
            this.lblSumGT.Name = "lblSumGT";
            this.lblSumGT.Size = new System.Drawing.Size(220, 21);
            // 
            // lblSumSB
            // 
            this.lblSumSB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.viewModelBindingSource, "SumMoneyOperationSB", true, System.Windows.Forms.DataSourceUpdateMode.Never, null, "Плата за услуги: 0.00"));
            this.lblSumSB.Location = new System.Drawing.Point(250, 268);
            this.lblSumSB.Name = "lblSumSB";
            this.lblSumSB.Size = new System.Drawing.Size(220, 21);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(158, 300);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(100, 25);
            this.btnCreate.Text = "Создать";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(264, 300);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 25);
            this.btnPrint.Text = "Печать";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(370, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CheckupOnGroupTempRegistrationDataWinForm
            // 
            this.ClientSize = new System.Drawing.Size(484, 337);
            this.Controls.Add(this.clbMachines);
            this.Controls.Add(this.lblSpecialDocument);
            this.Controls.Add(this.cbSpecialDocument);
            this.Controls.Add(this.lblLastSpecialDocument);
            this.Controls.Add(this.lblOperationDate);
            this.Controls.Add(this.dtOperationDate);
            this.Controls.Add(this.lblSumGT);
            this.Controls.Add(this.lblSumSB);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancel);
            this.Name = "CheckupOnGroupTempRegistrationDataWinForm";
            this.Text = "Групповой технический осмотр (временный учет)";
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
