using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Registration.WinControls
{
    partial class CheckupOtherInspectorateDataWinControl
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmData = new DataBarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gcData = new DataGridControl();
            this.tempRegistrationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvData = new Common.WinControls.DataGridView();
            this.colInspectorateCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRZNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupSerieWithNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextCheckupDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEngineNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransmissionNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainAxleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTempRegistrationOwnerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTempRegistrationOwnerAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkupTempRegistrationCarOperationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colInspectorateCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrzSerie2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrzNumber2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrzCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrz1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhoneNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpecialDocumentSerie1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpecialDocumentNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextCheckupDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsTempRegistration1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResultName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpecialMarks1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerieNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPerson_Id2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorate_Id1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId2 = new DevExpress.XtraGrid.Columns.GridColumn();

            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempRegistrationViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkupTempRegistrationCarOperationBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // bmData
            // 
            this.bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmData.BarsCollection = null;
            this.bmData.DockControls.Add(this.barDockControlTop);
            this.bmData.DockControls.Add(this.barDockControlBottom);
            this.bmData.DockControls.Add(this.barDockControlLeft);
            this.bmData.DockControls.Add(this.barDockControlRight);
            this.bmData.DockControls.Add(this.standaloneBarDockControl2);
            this.bmData.Form = this;
            this.bmData.MaxItemId = 1;
            // 
            // bar1
            // 
            this.bar1.BarName = "Toolbox";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(349, 316);
            this.bar1.OptionsBar.AllowRename = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar1.Text = "Toolbox";
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.AutoSize = true;
            this.standaloneBarDockControl2.CausesValidation = false;
            this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl2.Location = new System.Drawing.Point(2, 2);
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(60, 29);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(805, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 574);
            this.barDockControlBottom.Size = new System.Drawing.Size(805, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 574);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(805, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 574);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.gcData);
            this.panelControl2.Controls.Add(this.standaloneBarDockControl2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(805, 574);
            this.panelControl2.TabIndex = 21;
            // 
            // gcData
            // 
            this.gcData.DataCollection = null;
            this.gcData.DataSource = this.tempRegistrationViewBindingSource;
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new System.Drawing.Point(2, 31);
            this.gcData.MainView = this.gvData;
            this.gcData.MenuManager = this.bmData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(801, 541);
            this.gcData.TabIndex = 22;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // tempRegistrationViewBindingSource
            // 
            this.tempRegistrationViewBindingSource.DataSource = typeof(TempRegistrationView);
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInspectorateCode,
            this.colGRZNumber,
            this.colMark,
            this.colCheckupSerieWithNumber,
            this.colStartDate,
            this.colNextCheckupDate,
            this.colCheckupResult,
            this.colWorkNumber,
            this.colEngineNumber,
            this.colTransmissionNumber,
            this.colMainAxleNumber,
            this.colColor,
            this.colTempRegistrationOwnerName,
            this.colTempRegistrationOwnerAddress,
            this.colNote,
            this.colActSerieNumber,
            this.colCarCategory});
            this.gvData.GridControl = this.gcData;
            this.gvData.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ShowFooter = true;
            // 
            // colInspectorateCode
            // 
            this.colInspectorateCode.Caption = "Код инсп.";
            this.colInspectorateCode.FieldName = "InspectorateCode";
            this.colInspectorateCode.Name = "colInspectorateCode";
            this.colInspectorateCode.Visible = true;
            this.colInspectorateCode.VisibleIndex = 0;
            this.colInspectorateCode.Width = 50;
            // 
            // colGRZNumber
            // 
            this.colGRZNumber.Caption = "Гос. рег. знак";
            this.colGRZNumber.FieldName = "GRZNumber";
            this.colGRZNumber.Name = "colGRZNumber";
            this.colGRZNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GRZNumber", "Кол-во: {0}")});
            this.colGRZNumber.Visible = true;
            this.colGRZNumber.VisibleIndex = 1;
            // 
            // colMark
            // 
            this.colMark.Caption = "Марка";
            this.colMark.FieldName = "Mark";
            this.colMark.Name = "colMark";
            this.colMark.Visible = true;
            this.colMark.VisibleIndex = 2;
            // 
            // colCheckupSerieWithNumber
            // 
            this.colCheckupSerieWithNumber.Caption = "Свидетельство ТО";
            this.colCheckupSerieWithNumber.FieldName = "CheckupSerieWithNumber";
            this.colCheckupSerieWithNumber.Name = "colCheckupSerieWithNumber";
            this.colCheckupSerieWithNumber.Visible = true;
            this.colCheckupSerieWithNumber.VisibleIndex = 4;
            this.colCheckupSerieWithNumber.Width = 73;
            // 
            // colStartDate
            // 
            this.colStartDate.Caption = "Дата ТО";
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.Visible = true;
            this.colStartDate.VisibleIndex = 6;
            // 
            // colNextCheckupDate
            // 
            this.colNextCheckupDate.Caption = "Дата след. ТО";
            this.colNextCheckupDate.FieldName = "NextCheckupDate";
            this.colNextCheckupDate.Name = "colNextCheckupDate";
            this.colNextCheckupDate.Visible = true;
            this.colNextCheckupDate.VisibleIndex = 7;
            // 
            // colCheckupResult
            // 
            this.colCheckupResult.Caption = "Результат ТО";
            this.colCheckupResult.FieldName = "CheckupResult";
            this.colCheckupResult.Name = "colCheckupResult";
            this.colCheckupResult.Visible = true;
            this.colCheckupResult.VisibleIndex = 8;
            this.colCheckupResult.Width = 150;
            // 
            // colWorkNumber
            // 
            this.colWorkNumber.Caption = "Зав. №";
            this.colWorkNumber.FieldName = "WorkNumber";
            this.colWorkNumber.Name = "colWorkNumber";
            this.colWorkNumber.Visible = true;
            this.colWorkNumber.VisibleIndex = 9;
            // 
            // colEngineNumber
            // 
            this.colEngineNumber.Caption = "№ двиг.";
            this.colEngineNumber.FieldName = "EngineNumber";
            this.colEngineNumber.Name = "colEngineNumber";
            this.colEngineNumber.Visible = true;
            this.colEngineNumber.VisibleIndex = 10;
            // 
            // colTransmissionNumber
            // 
            this.colTransmissionNumber.Caption = "№ КПП";
            this.colTransmissionNumber.FieldName = "TransmissionNumber";
            this.colTransmissionNumber.Name = "colTransmissionNumber";
            this.colTransmissionNumber.Visible = true;
            this.colTransmissionNumber.VisibleIndex = 11;
            // 
            // colMainAxleNumber
            // 
            this.colMainAxleNumber.Caption = "№ моста";
            this.colMainAxleNumber.FieldName = "MainAxleNumber";
            this.colMainAxleNumber.Name = "colMainAxleNumber";
            this.colMainAxleNumber.Visible = true;
            this.colMainAxleNumber.VisibleIndex = 12;
            // 
            // colColor
            // 
            this.colColor.Caption = "Цвет";
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 13;
            // 
            // colTempRegistrationOwnerName
            // 
            this.colTempRegistrationOwnerName.Caption = "Собственник";
            this.colTempRegistrationOwnerName.FieldName = "TempRegistrationOwnerName";
            this.colTempRegistrationOwnerName.Name = "colTempRegistrationOwnerName";
            this.colTempRegistrationOwnerName.Visible = true;
            this.colTempRegistrationOwnerName.VisibleIndex = 14;
            this.colTempRegistrationOwnerName.Width = 150;
            // 
            // colTempRegistrationOwnerAddress
            // 
            this.colTempRegistrationOwnerAddress.Caption = "Адрес собственника";
            this.colTempRegistrationOwnerAddress.FieldName = "TempRegistrationOwnerAddress";
            this.colTempRegistrationOwnerAddress.Name = "colTempRegistrationOwnerAddress";
            this.colTempRegistrationOwnerAddress.Visible = true;
            this.colTempRegistrationOwnerAddress.VisibleIndex = 15;
            this.colTempRegistrationOwnerAddress.Width = 150;
            // 
            // colNote
            // 
            this.colNote.Caption = "Примечание";
            this.colNote.FieldName = "Note_Checkup";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 16;
            this.colNote.Width = 150;
            // 
            // colActSerieNumber
            // 
            this.colActSerieNumber.Caption = "Акт ТО";
            this.colActSerieNumber.FieldName = "ActSerieNumber";
            this.colActSerieNumber.Name = "colActSerieNumber";
            this.colActSerieNumber.Visible = true;
            this.colActSerieNumber.VisibleIndex = 5;
            // 
            // colCarCategory
            // 
            this.colCarCategory.Caption = "Категория";
            this.colCarCategory.FieldName = "CarCategory";
            this.colCarCategory.Name = "colCarCategory";
            this.colCarCategory.Visible = true;
            this.colCarCategory.VisibleIndex = 3;
            // 
            // checkupTempRegistrationCarOperationBindingSource
            // 
            this.checkupTempRegistrationCarOperationBindingSource.DataSource = typeof(CheckupTempRegistrationCarOperation);

            // 
            // colInspectorateCode2
            // 
            this.colInspectorateCode2.FieldName = "InspectorateCode";
            this.colInspectorateCode2.Name = "colInspectorateCode2";
            // 
            // colMark2
            // 
            this.colMark2.FieldName = "Mark";
            this.colMark2.Name = "colMark2";
            // 
            // colGrzSerie2
            // 
            this.colGrzSerie2.FieldName = "GrzSerie";
            this.colGrzSerie2.Name = "colGrzSerie2";
            // 
            // colGrzNumber2
            // 
            this.colGrzNumber2.FieldName = "GrzNumber";
            this.colGrzNumber2.Name = "colGrzNumber2";
            // 
            // colGrzCode1
            // 
            this.colGrzCode1.FieldName = "GrzCode";
            this.colGrzCode1.Name = "colGrzCode1";
            // 
            // colGrz1
            // 
            this.colGrz1.FieldName = "Grz";
            this.colGrz1.Name = "colGrz1";
            // 
            // colName1
            // 
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            // 
            // colAddress1
            // 
            this.colAddress1.FieldName = "Address";
            this.colAddress1.Name = "colAddress1";
            // 
            // colPhoneNumber1
            // 
            this.colPhoneNumber1.FieldName = "PhoneNumber";
            this.colPhoneNumber1.Name = "colPhoneNumber1";
            // 
            // colSpecialDocumentSerie1
            // 
            this.colSpecialDocumentSerie1.FieldName = "SpecialDocumentSerie";
            this.colSpecialDocumentSerie1.Name = "colSpecialDocumentSerie1";
            // 
            // colSpecialDocumentNumber1
            // 
            this.colSpecialDocumentNumber1.FieldName = "SpecialDocumentNumber";
            this.colSpecialDocumentNumber1.Name = "colSpecialDocumentNumber1";
            // 
            // colOperationDate2
            // 
            this.colOperationDate2.FieldName = "OperationDate";
            this.colOperationDate2.Name = "colOperationDate2";
            // 
            // colNextCheckupDate2
            // 
            this.colNextCheckupDate2.FieldName = "NextCheckupDate";
            this.colNextCheckupDate2.Name = "colNextCheckupDate2";
            // 
            // colNote2
            // 
            this.colNote2.FieldName = "Note";
            this.colNote2.Name = "colNote2";
            // 
            // colIsTempRegistration1
            // 
            this.colIsTempRegistration1.FieldName = "IsTempRegistration";
            this.colIsTempRegistration1.Name = "colIsTempRegistration1";
            // 
            // colResultName1
            // 
            this.colResultName1.FieldName = "ResultName";
            this.colResultName1.Name = "colResultName1";
            // 
            // colSpecialMarks1
            // 
            this.colSpecialMarks1.FieldName = "SpecialMarks";
            this.colSpecialMarks1.Name = "colSpecialMarks1";
            // 
            // colSerieNumber1
            // 
            this.colSerieNumber1.FieldName = "SerieNumber";
            this.colSerieNumber1.Name = "colSerieNumber1";
            this.colSerieNumber1.OptionsColumn.ReadOnly = true;
            // 
            // colPerson_Id2
            // 
            this.colPerson_Id2.FieldName = "Person_Id";
            this.colPerson_Id2.Name = "colPerson_Id2";
            // 
            // colInspectorate_Id1
            // 
            this.colInspectorate_Id1.FieldName = "Inspectorate_Id";
            this.colInspectorate_Id1.Name = "colInspectorate_Id1";
            // 
            // colId2
            // 
            this.colId2.FieldName = "Id";
            this.colId2.Name = "colId2";
            
            // 
            // CheckupOtherInspectorateDataWinControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CheckupOtherInspectorateDataWinControl";
            this.Size = new System.Drawing.Size(805, 574);

            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempRegistrationViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkupTempRegistrationCarOperationBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


        private Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DataGridControl gcData;
        private DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorateCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colMark2;
        private DevExpress.XtraGrid.Columns.GridColumn colGrzSerie2;
        private DevExpress.XtraGrid.Columns.GridColumn colGrzNumber2;
        private DevExpress.XtraGrid.Columns.GridColumn colGrzCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colGrz1;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colPhoneNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecialDocumentSerie1;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecialDocumentNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colNextCheckupDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colNote2;
        private DevExpress.XtraGrid.Columns.GridColumn colIsTempRegistration1;
        private DevExpress.XtraGrid.Columns.GridColumn colResultName1;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecialMarks1;
        private DevExpress.XtraGrid.Columns.GridColumn colSerieNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colPerson_Id2;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorate_Id1;
        private DevExpress.XtraGrid.Columns.GridColumn colId2;
        private System.Windows.Forms.BindingSource tempRegistrationViewBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorateCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGRZNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTransmissionNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colMainAxleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colTempRegistrationOwnerName;
        private DevExpress.XtraGrid.Columns.GridColumn colTempRegistrationOwnerAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private System.Windows.Forms.BindingSource checkupTempRegistrationCarOperationBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupSerieWithNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colNextCheckupDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupResult;
        private DevExpress.XtraGrid.Columns.GridColumn colActSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCarCategory;
    }
}
