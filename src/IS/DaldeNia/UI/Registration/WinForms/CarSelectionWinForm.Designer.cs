namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CarSelectionWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraGrid.GridControl gcCars;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCars;
        private DevExpress.XtraGrid.Columns.GridColumn colIsChecked;
        private DevExpress.XtraGrid.Columns.GridColumn colCarNameAndMark;
        private DevExpress.XtraGrid.Columns.GridColumn colGrzSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colIssueYear;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.CheckEdit ceCheckAll;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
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
            this.components = new System.ComponentModel.Container();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gcCars = new DevExpress.XtraGrid.GridControl();
            this.gvCars = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIsChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarNameAndMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrzSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.ceCheckAll = new DevExpress.XtraEditors.CheckEdit();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCars)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Controls.CarViewDataViewModel);
            // 
            // gcCars
            // 
            this.gcCars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCars.MainView = this.gvCars;
            this.gcCars.Name = "gcCars";
            this.gcCars.TabIndex = 0;
            this.gcCars.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCars});
            this.gcCars.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcCars_KeyDown);
            // 
            // gvCars
            // 
            this.gvCars.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsChecked,
            this.colCarNameAndMark,
            this.colGrzSerieNumber,
            this.colWorkNumber,
            this.colIssueYear});
            this.gvCars.Name = "gvCars";
            this.gvCars.OptionsBehavior.Editable = true;
            this.gvCars.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvCars_CellValueChanging);
            this.gvCars.DoubleClick += new System.EventHandler(this.gvCars_DoubleClick);
            // 
            // colIsChecked
            // 
            this.colIsChecked.Caption = "Выбрана";
            this.colIsChecked.FieldName = "IsChecked";
            this.colIsChecked.Name = "colIsChecked";
            this.colIsChecked.Visible = true;
            this.colIsChecked.VisibleIndex = 0;
            this.colIsChecked.Width = 60;
            // 
            // colCarNameAndMark
            // 
            this.colCarNameAndMark.Caption = "Машина";
            this.colCarNameAndMark.FieldName = "CarNameAndMark";
            this.colCarNameAndMark.Name = "colCarNameAndMark";
            this.colCarNameAndMark.OptionsColumn.AllowEdit = false;
            this.colCarNameAndMark.Visible = true;
            this.colCarNameAndMark.VisibleIndex = 1;
            this.colCarNameAndMark.Width = 220;
            // 
            // colGrzSerieNumber
            // 
            this.colGrzSerieNumber.Caption = "Гос. знак";
            this.colGrzSerieNumber.FieldName = "GrzSerieNumber";
            this.colGrzSerieNumber.Name = "colGrzSerieNumber";
            this.colGrzSerieNumber.OptionsColumn.AllowEdit = false;
            this.colGrzSerieNumber.Visible = true;
            this.colGrzSerieNumber.VisibleIndex = 2;
            this.colGrzSerieNumber.Width = 90;
            // 
            // colWorkNumber
            // 
            this.colWorkNumber.Caption = "Заводской номер";
            this.colWorkNumber.FieldName = "WorkNumber";
            this.colWorkNumber.Name = "colWorkNumber";
            this.colWorkNumber.OptionsColumn.AllowEdit = false;
            this.colWorkNumber.Visible = true;
            this.colWorkNumber.VisibleIndex = 3;
            this.colWorkNumber.Width = 120;
            // 
            // colIssueYear
            // 
            this.colIssueYear.Caption = "Год выпуска";
            this.colIssueYear.FieldName = "IssueYear";
            this.colIssueYear.Name = "colIssueYear";
            this.colIssueYear.OptionsColumn.AllowEdit = false;
            this.colIssueYear.Visible = true;
            this.colIssueYear.VisibleIndex = 4;
            this.colIssueYear.Width = 80;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.ceCheckAll);
            this.pnlButtons.Controls.Add(this.btnSelect);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(600, 36);
            this.pnlButtons.TabIndex = 1;
            // 
            // ceCheckAll
            // 
            this.ceCheckAll.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "CheckAll", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ceCheckAll.Location = new System.Drawing.Point(8, 8);
            this.ceCheckAll.Name = "ceCheckAll";
            this.ceCheckAll.Properties.Caption = "Выбрать все";
            this.ceCheckAll.Size = new System.Drawing.Size(120, 19);
            this.ceCheckAll.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(412, 6);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(85, 24);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Выбрать";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(505, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CarSelectionWinForm
            // 
            this.AcceptButton = this.btnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(600, 320);
            this.Controls.Add(this.gcCars);
            this.Controls.Add(this.pnlButtons);
            this.Name = "CarSelectionWinForm";
            this.Text = "Выбор машин";
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCars)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
