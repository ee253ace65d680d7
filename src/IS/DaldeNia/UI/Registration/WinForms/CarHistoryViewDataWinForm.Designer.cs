namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CarHistoryViewDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationName;
        private DevExpress.XtraGrid.Columns.GridColumn colGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorate;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;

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
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEngineNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            this.SuspendLayout();
            // 
            // gcData
            // 
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.TabIndex = 0;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOperationDate,
            this.colOperationName,
            this.colGrz,
            this.colPersonName,
            this.colInspectorate,
            this.colMark,
            this.colCarName,
            this.colIssueYear,
            this.colWorkNumber,
            this.colEngineNumber,
            this.colNote});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ColumnAutoWidth = true;
            // 
            // colOperationDate
            // 
            this.colOperationDate.Caption = "Дата";
            this.colOperationDate.FieldName = "OperationDate";
            this.colOperationDate.Name = "colOperationDate";
            this.colOperationDate.OptionsColumn.AllowEdit = false;
            this.colOperationDate.OptionsColumn.ReadOnly = true;
            this.colOperationDate.Visible = true;
            this.colOperationDate.VisibleIndex = 0;
            // 
            // colOperationName
            // 
            this.colOperationName.Caption = "Операция";
            this.colOperationName.FieldName = "OperationName";
            this.colOperationName.Name = "colOperationName";
            this.colOperationName.OptionsColumn.AllowEdit = false;
            this.colOperationName.OptionsColumn.ReadOnly = true;
            this.colOperationName.Visible = true;
            this.colOperationName.VisibleIndex = 1;
            // 
            // colGrz
            // 
            this.colGrz.Caption = "ГРЗ";
            this.colGrz.FieldName = "Grz";
            this.colGrz.Name = "colGrz";
            this.colGrz.OptionsColumn.AllowEdit = false;
            this.colGrz.OptionsColumn.ReadOnly = true;
            this.colGrz.Visible = true;
            this.colGrz.VisibleIndex = 2;
            // 
            // colPersonName
            // 
            this.colPersonName.Caption = "Владелец";
            this.colPersonName.FieldName = "PersonName";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.OptionsColumn.AllowEdit = false;
            this.colPersonName.OptionsColumn.ReadOnly = true;
            this.colPersonName.Visible = true;
            this.colPersonName.VisibleIndex = 3;
            // 
            // colInspectorate
            // 
            this.colInspectorate.Caption = "Инспекция";
            this.colInspectorate.FieldName = "Inspectorate";
            this.colInspectorate.Name = "colInspectorate";
            this.colInspectorate.OptionsColumn.AllowEdit = false;
            this.colInspectorate.OptionsColumn.ReadOnly = true;
            this.colInspectorate.Visible = true;
            this.colInspectorate.VisibleIndex = 4;
            // 
            // colMark
            // 
            this.colMark.Caption = "Марка";
            this.colMark.FieldName = "Mark";
            this.colMark.Name = "colMark";
            this.colMark.OptionsColumn.AllowEdit = false;
            this.colMark.OptionsColumn.ReadOnly = true;
            this.colMark.Visible = true;
            this.colMark.VisibleIndex = 5;
            // 
            // colCarName
            // 
            this.colCarName.Caption = "Наименование";
            this.colCarName.FieldName = "CarName";
            this.colCarName.Name = "colCarName";
            this.colCarName.OptionsColumn.AllowEdit = false;
            this.colCarName.OptionsColumn.ReadOnly = true;
            this.colCarName.Visible = true;
            this.colCarName.VisibleIndex = 6;
            // 
            // colIssueYear
            // 
            this.colIssueYear.Caption = "Год выпуска";
            this.colIssueYear.FieldName = "IssueYear";
            this.colIssueYear.Name = "colIssueYear";
            this.colIssueYear.OptionsColumn.AllowEdit = false;
            this.colIssueYear.OptionsColumn.ReadOnly = true;
            this.colIssueYear.Visible = true;
            this.colIssueYear.VisibleIndex = 7;
            // 
            // colWorkNumber
            // 
            this.colWorkNumber.Caption = "Заводской номер";
            this.colWorkNumber.FieldName = "WorkNumber";
            this.colWorkNumber.Name = "colWorkNumber";
            this.colWorkNumber.OptionsColumn.AllowEdit = false;
            this.colWorkNumber.OptionsColumn.ReadOnly = true;
            this.colWorkNumber.Visible = true;
            this.colWorkNumber.VisibleIndex = 8;
            // 
            // colEngineNumber
            // 
            this.colEngineNumber.Caption = "Номер двигателя";
            this.colEngineNumber.FieldName = "EngineNumber";
            this.colEngineNumber.Name = "colEngineNumber";
            this.colEngineNumber.OptionsColumn.AllowEdit = false;
            this.colEngineNumber.OptionsColumn.ReadOnly = true;
            this.colEngineNumber.Visible = true;
            this.colEngineNumber.VisibleIndex = 9;
            // 
            // colNote
            // 
            this.colNote.Caption = "Примечание";
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.OptionsColumn.AllowEdit = false;
            this.colNote.OptionsColumn.ReadOnly = true;
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 10;
            // 
            // bmData
            // 
            this.bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmData.DockControls.Add(this.barDockControlTop);
            this.bmData.Form = this;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // CarHistoryViewDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 461);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CarHistoryViewDataWinForm";
            this.Text = "История по ТС";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
