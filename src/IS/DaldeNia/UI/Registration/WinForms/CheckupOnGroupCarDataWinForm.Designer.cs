namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CheckupOnGroupCarDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.CheckedListBox clbCars;
        private System.Windows.Forms.CheckBox chkCheckAll;
        private System.Windows.Forms.Label lblSpecialDocument;
        private System.Windows.Forms.ComboBox cbSpecialDocument;
        private System.Windows.Forms.Label lblLastSpecialDocument;
        private System.Windows.Forms.Label lblOperationDate;
        private System.Windows.Forms.DateTimePicker dtOperationDate;
        private System.Windows.Forms.CheckBox chkIssueLamBag;
        private System.Windows.Forms.Label lblCountLamBag;
        private System.Windows.Forms.Label lblRowShift;
        private System.Windows.Forms.NumericUpDown nudRowShift;
        private System.Windows.Forms.Label lblSumGT;
        private System.Windows.Forms.Label lblSumSB;
        private System.Windows.Forms.Label lblSumTax;
        private System.Windows.Forms.Button btnPaymentDocument;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrintCertificate;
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
            this.clbCars = new System.Windows.Forms.CheckedListBox();
            this.chkCheckAll = new System.Windows.Forms.CheckBox();
            this.lblSpecialDocument = new System.Windows.Forms.Label();
            this.cbSpecialDocument = new System.Windows.Forms.ComboBox();
            this.lblLastSpecialDocument = new System.Windows.Forms.Label();
            this.lblOperationDate = new System.Windows.Forms.Label();
            this.dtOperationDate = new System.Windows.Forms.DateTimePicker();
            this.chkIssueLamBag = new System.Windows.Forms.CheckBox();
            this.lblCountLamBag = new System.Windows.Forms.Label();
            this.lblRowShift = new System.Windows.Forms.Label();
            this.nudRowShift = new System.Windows.Forms.NumericUpDown();
            this.lblSumGT = new System.Windows.Forms.Label();
            this.lblSumSB = new System.Windows.Forms.Label();
            this.lblSumTax = new System.Windows.Forms.Label();
            this.btnPaymentDocument = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrintCertificate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowShift)).BeginInit();
            this.SuspendLayout();
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Forms.CheckupRegisteredCarOperationOnGroupEditViewModel);
            // 
            // clbCars
            // 
            this.clbCars.CheckOnClick = true;
            this.clbCars.Location = new System.Drawing.Point(12, 12);
            this.clbCars.Name = "clbCars";
            this.clbCars.Size = new System.Drawing.Size(520, 184);
            this.clbCars.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbCars_ItemCheck);
            // 
            // chkCheckAll
            // 
            this.chkCheckAll.Location = new System.Drawing.Point(12, 200);
            this.chkCheckAll.Name = "chkCheckAll";
            this.chkCheckAll.Size = new System.Drawing.Size(200, 21);
            this.chkCheckAll.Text = "Выбрать все";
            this.chkCheckAll.CheckedChanged += new System.EventHandler(this.chkCheckAll_CheckedChanged);
            // 
            // lblSpecialDocument
            // 
            this.lblSpecialDocument.Location = new System.Drawing.Point(12, 230);
            this.lblSpecialDocument.Name = "lblSpecialDocument";
            this.lblSpecialDocument.Size = new System.Drawing.Size(140, 21);
            this.lblSpecialDocument.Text = "Первый бланк:";
            // 
            // cbSpecialDocument
            // 
            this.cbSpecialDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpecialDocument.Location = new System.Drawing.Point(158, 227);
            this.cbSpecialDocument.Name = "cbSpecialDocument";
            this.cbSpecialDocument.Size = new System.Drawing.Size(150, 21);
            this.cbSpecialDocument.SelectionChangeCommitted += new System.EventHandler(this.cbSpecialDocument_SelectionChangeCommitted);
            // 
            // lblLastSpecialDocument
            // 
            this.lblLastSpecialDocument.DataBindings.Add(this.Captioned("LastSpecialDocument", "Последний бланк: {0}"));
            this.lblLastSpecialDocument.Location = new System.Drawing.Point(320, 230);
            this.lblLastSpecialDocument.Name = "lblLastSpecialDocument";
            this.lblLastSpecialDocument.Size = new System.Drawing.Size(210, 21);
            // 
            // lblOperationDate
            // 
            this.lblOperationDate.Location = new System.Drawing.Point(12, 260);
            this.lblOperationDate.Name = "lblOperationDate";
            this.lblOperationDate.Size = new System.Drawing.Size(140, 21);
            this.lblOperationDate.Text = "Дата осмотра:";
            // 
            // dtOperationDate
            // 
            this.dtOperationDate.Location = new System.Drawing.Point(158, 257);
            this.dtOperationDate.Name = "dtOperationDate";
            this.dtOperationDate.Size = new System.Drawing.Size(150, 21);
            this.dtOperationDate.ValueChanged += new System.EventHandler(this.dtOperationDate_ValueChanged);
            // 
            // chkIssueLamBag
            // 
            this.chkIssueLamBag.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.viewModelBindingSource, "IsIssueLamBag", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkIssueLamBag.Location = new System.Drawing.Point(12, 287);
            this.chkIssueLamBag.Name = "chkIssueLamBag";
            this.chkIssueLamBag.Size = new System.Drawing.Size(240, 21);
            this.chkIssueLamBag.Text = "Выдавать ламинационные пакеты";
            // 
            // lblCountLamBag
            // 
            this.lblCountLamBag.DataBindings.Add(this.Captioned("CountLamBag", "Пакетов в наличии: {0}"));
            this.lblCountLamBag.Location = new System.Drawing.Point(260, 290);
            this.lblCountLamBag.Name = "lblCountLamBag";
            this.lblCountLamBag.Size = new System.Drawing.Size(270, 21);
            // 
            // lblRowShift
            // 
            this.lblRowShift.Location = new System.Drawing.Point(12, 320);
            this.lblRowShift.Name = "lblRowShift";
            this.lblRowShift.Size = new System.Drawing.Size(200, 21);
            this.lblRowShift.Text = "Смещение строк при печати:";
            // 
            // nudRowShift
            // 
            this.nudRowShift.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.viewModelBindingSource, "CountRowRemoveMoving", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudRowShift.Location = new System.Drawing.Point(218, 318);
            this.nudRowShift.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudRowShift.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.nudRowShift.Name = "nudRowShift";
            this.nudRowShift.Size = new System.Drawing.Size(60, 21);
            // 
            // lblSumGT
            // 
            this.lblSumGT.DataBindings.Add(this.Captioned("SumMoneyOperationGT", "Госпошлина: {0:0.00}"));
            this.lblSumGT.Location = new System.Drawing.Point(12, 350);
            this.lblSumGT.Name = "lblSumGT";
            this.lblSumGT.Size = new System.Drawing.Size(170, 21);
            // 
            // lblSumSB
            // 
            this.lblSumSB.DataBindings.Add(this.Captioned("SumMoneyOperationSB", "Плата за услуги: {0:0.00}"));
            this.lblSumSB.Location = new System.Drawing.Point(188, 350);
            this.lblSumSB.Name = "lblSumSB";
            this.lblSumSB.Size = new System.Drawing.Size(170, 21);
            // 
            // lblSumTax
            // 
            this.lblSumTax.DataBindings.Add(this.Captioned("SumMoneyTax", "Плата за ТО: {0:0.00}"));
            this.lblSumTax.Location = new System.Drawing.Point(364, 350);
            this.lblSumTax.Name = "lblSumTax";
            this.lblSumTax.Size = new System.Drawing.Size(170, 21);
            // 
            // btnPaymentDocument
            // 
            this.btnPaymentDocument.Location = new System.Drawing.Point(12, 382);
            this.btnPaymentDocument.Name = "btnPaymentDocument";
            this.btnPaymentDocument.Size = new System.Drawing.Size(150, 25);
            this.btnPaymentDocument.Text = "Платежный документ";
            this.btnPaymentDocument.Click += new System.EventHandler(this.btnPaymentDocument_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(168, 382);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(110, 25);
            this.btnCreate.Text = "Создать";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 414);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(150, 25);
            this.btnPrint.Text = "Печать свидетельств";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintCertificate
            // 
            this.btnPrintCertificate.Location = new System.Drawing.Point(168, 414);
            this.btnPrintCertificate.Name = "btnPrintCertificate";
            this.btnPrintCertificate.Size = new System.Drawing.Size(150, 25);
            this.btnPrintCertificate.Text = "Печать справок";
            this.btnPrintCertificate.Click += new System.EventHandler(this.btnPrintCertificate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(432, 414);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CheckupOnGroupCarDataWinForm
            // 
            this.ClientSize = new System.Drawing.Size(544, 451);
            this.Controls.Add(this.clbCars);
            this.Controls.Add(this.chkCheckAll);
            this.Controls.Add(this.lblSpecialDocument);
            this.Controls.Add(this.cbSpecialDocument);
            this.Controls.Add(this.lblLastSpecialDocument);
            this.Controls.Add(this.lblOperationDate);
            this.Controls.Add(this.dtOperationDate);
            this.Controls.Add(this.chkIssueLamBag);
            this.Controls.Add(this.lblCountLamBag);
            this.Controls.Add(this.lblRowShift);
            this.Controls.Add(this.nudRowShift);
            this.Controls.Add(this.lblSumGT);
            this.Controls.Add(this.lblSumSB);
            this.Controls.Add(this.lblSumTax);
            this.Controls.Add(this.btnPaymentDocument);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintCertificate);
            this.Controls.Add(this.btnCancel);
            this.Name = "CheckupOnGroupCarDataWinForm";
            this.Text = "Групповой технический осмотр";
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowShift)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
