namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class ActCheckupOnMoreCarEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.CheckedListBox clbCars;
        private System.Windows.Forms.CheckBox chkCheckAll;
        private System.Windows.Forms.CheckBox chkStandart;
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
            this.clbCars = new System.Windows.Forms.CheckedListBox();
            this.chkCheckAll = new System.Windows.Forms.CheckBox();
            this.chkStandart = new System.Windows.Forms.CheckBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Forms.PrintActCheckupOnMoreCarEditViewModel);
            // 
            // clbCars
            // 
            this.clbCars.CheckOnClick = true;
            this.clbCars.Location = new System.Drawing.Point(12, 12);
            this.clbCars.Name = "clbCars";
            this.clbCars.Size = new System.Drawing.Size(460, 214);
            this.clbCars.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbCars_ItemCheck);
            // 
            // chkCheckAll
            // 
            this.chkCheckAll.Location = new System.Drawing.Point(12, 232);
            this.chkCheckAll.Name = "chkCheckAll";
            this.chkCheckAll.Size = new System.Drawing.Size(200, 21);
            this.chkCheckAll.Text = "Выбрать все";
            this.chkCheckAll.CheckedChanged += new System.EventHandler(this.chkCheckAll_CheckedChanged);
            // 
            // chkStandart
            // 
            this.chkStandart.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.viewModelBindingSource, "IsStandart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkStandart.Location = new System.Drawing.Point(218, 232);
            this.chkStandart.Name = "chkStandart";
            this.chkStandart.Size = new System.Drawing.Size(254, 21);
            this.chkStandart.Text = "Стандартная форма акта";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(266, 264);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 25);
            this.btnPrint.Text = "Печать";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(372, 264);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ActCheckupOnMoreCarEditWinForm
            // 
            this.ClientSize = new System.Drawing.Size(484, 301);
            this.Controls.Add(this.clbCars);
            this.Controls.Add(this.chkCheckAll);
            this.Controls.Add(this.chkStandart);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancel);
            this.Name = "ActCheckupOnMoreCarEditWinForm";
            this.Text = "Акт технического осмотра на группу машин";
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
