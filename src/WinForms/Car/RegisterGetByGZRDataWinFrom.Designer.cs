namespace IS.DaldeNia.UI.Registration.WinForms.Car
{
    partial class RegisterGetByGZRDataWinFrom
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.carViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridView1 = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssuedGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssuedSvr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentPsm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorateCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckupSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGetByGRZReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarNameAndMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEngineNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransmissionNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainAxleNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOtherAxleNumbersText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVINText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cbInspectorate = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.inspectorateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbInspectorate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gcData
            // 
            this.gcData.DataCollection = null;
            this.gcData.DataSource = this.carViewBindingSource;
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new System.Drawing.Point(0, 76);
            this.gcData.MainView = this.dataGridView1;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(1010, 429);
            this.gcData.TabIndex = 0;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dataGridView1});
            // 
            // carViewBindingSource
            // 
            this.carViewBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarView);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIssueYear,
            this.colColor,
            this.colRegistrationDate,
            this.colIssuedGrz,
            this.colIssuedSvr,
            this.colCurrentPsm,
            this.colPersonName,
            this.colPersonAddress,
            this.colInspectorateCode,
            this.colCheckupDate,
            this.colCheckupResult,
            this.colCheckupSerieNumber,
            this.colMarkGroupName,
            this.colPersonGroupName,
            this.colGetByGRZReason,
            this.colCarNameAndMark,
            this.colWorkNumberText,
            this.colEngineNumberText,
            this.colTransmissionNumberText,
            this.colMainAxleNumberText,
            this.colOtherAxleNumbersText,
            this.colVINText,
            this.colInspectorName});
            this.dataGridView1.GridControl = this.gcData;
            this.dataGridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dataGridView1.Name = "dataGridView1";
            // 
            // colIssueYear
            // 
            this.colIssueYear.Caption = "Год выпуска";
            this.colIssueYear.FieldName = "IssueYear";
            this.colIssueYear.Name = "colIssueYear";
            this.colIssueYear.Visible = true;
            this.colIssueYear.VisibleIndex = 10;
            // 
            // colColor
            // 
            this.colColor.Caption = "Цвет";
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 11;
            // 
            // colRegistrationDate
            // 
            this.colRegistrationDate.Caption = "Дата регистрации";
            this.colRegistrationDate.FieldName = "RegistrationDate";
            this.colRegistrationDate.Name = "colRegistrationDate";
            this.colRegistrationDate.Visible = true;
            this.colRegistrationDate.VisibleIndex = 12;
            // 
            // colIssuedGrz
            // 
            this.colIssuedGrz.Caption = "ГРЗ";
            this.colIssuedGrz.FieldName = "IssuedGrz";
            this.colIssuedGrz.Name = "colIssuedGrz";
            this.colIssuedGrz.Visible = true;
            this.colIssuedGrz.VisibleIndex = 13;
            // 
            // colIssuedSvr
            // 
            this.colIssuedSvr.Caption = "СВР";
            this.colIssuedSvr.FieldName = "IssuedSvr";
            this.colIssuedSvr.Name = "colIssuedSvr";
            this.colIssuedSvr.Visible = true;
            this.colIssuedSvr.VisibleIndex = 14;
            // 
            // colCurrentPsm
            // 
            this.colCurrentPsm.Caption = "ПСМ";
            this.colCurrentPsm.FieldName = "CurrentPsm";
            this.colCurrentPsm.Name = "colCurrentPsm";
            this.colCurrentPsm.Visible = true;
            this.colCurrentPsm.VisibleIndex = 15;
            // 
            // colPersonName
            // 
            this.colPersonName.Caption = "Владелец";
            this.colPersonName.FieldName = "PersonName";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.Visible = true;
            this.colPersonName.VisibleIndex = 17;
            this.colPersonName.Width = 164;
            // 
            // colPersonAddress
            // 
            this.colPersonAddress.Caption = "Адрес владельца";
            this.colPersonAddress.FieldName = "PersonAddress";
            this.colPersonAddress.Name = "colPersonAddress";
            this.colPersonAddress.Visible = true;
            this.colPersonAddress.VisibleIndex = 18;
            this.colPersonAddress.Width = 153;
            // 
            // colInspectorateCode
            // 
            this.colInspectorateCode.Caption = "Код";
            this.colInspectorateCode.FieldName = "InspectorateCode";
            this.colInspectorateCode.Name = "colInspectorateCode";
            this.colInspectorateCode.Visible = true;
            this.colInspectorateCode.VisibleIndex = 1;
            this.colInspectorateCode.Width = 33;
            // 
            // colCheckupDate
            // 
            this.colCheckupDate.Caption = "Дата ТО";
            this.colCheckupDate.FieldName = "CheckupDate";
            this.colCheckupDate.Name = "colCheckupDate";
            this.colCheckupDate.Visible = true;
            this.colCheckupDate.VisibleIndex = 19;
            // 
            // colCheckupResult
            // 
            this.colCheckupResult.Caption = "Результат ТО";
            this.colCheckupResult.FieldName = "CheckupResult";
            this.colCheckupResult.Name = "colCheckupResult";
            this.colCheckupResult.Visible = true;
            this.colCheckupResult.VisibleIndex = 20;
            this.colCheckupResult.Width = 93;
            // 
            // colCheckupSerieNumber
            // 
            this.colCheckupSerieNumber.Caption = "Талон ТО";
            this.colCheckupSerieNumber.FieldName = "CheckupSerieNumber";
            this.colCheckupSerieNumber.Name = "colCheckupSerieNumber";
            this.colCheckupSerieNumber.Visible = true;
            this.colCheckupSerieNumber.VisibleIndex = 21;
            this.colCheckupSerieNumber.Width = 68;
            // 
            // colMarkGroupName
            // 
            this.colMarkGroupName.Caption = "Группа марок";
            this.colMarkGroupName.FieldName = "MarkGroupName";
            this.colMarkGroupName.Name = "colMarkGroupName";
            this.colMarkGroupName.Visible = true;
            this.colMarkGroupName.VisibleIndex = 2;
            this.colMarkGroupName.Width = 93;
            // 
            // colPersonGroupName
            // 
            this.colPersonGroupName.Caption = "Группа";
            this.colPersonGroupName.FieldName = "PersonGroupName";
            this.colPersonGroupName.Name = "colPersonGroupName";
            this.colPersonGroupName.Visible = true;
            this.colPersonGroupName.VisibleIndex = 16;
            // 
            // colGetByGRZReason
            // 
            this.colGetByGRZReason.Caption = "Причина изъятия ГРЗ";
            this.colGetByGRZReason.FieldName = "GetByGRZReason";
            this.colGetByGRZReason.Name = "colGetByGRZReason";
            this.colGetByGRZReason.Visible = true;
            this.colGetByGRZReason.VisibleIndex = 22;
            this.colGetByGRZReason.Width = 236;
            // 
            // colCarNameAndMark
            // 
            this.colCarNameAndMark.Caption = "Марка";
            this.colCarNameAndMark.FieldName = "CarNameAndMark";
            this.colCarNameAndMark.Name = "colCarNameAndMark";
            this.colCarNameAndMark.OptionsColumn.ReadOnly = true;
            this.colCarNameAndMark.Visible = true;
            this.colCarNameAndMark.VisibleIndex = 3;
            this.colCarNameAndMark.Width = 53;
            // 
            // colWorkNumberText
            // 
            this.colWorkNumberText.Caption = "Зав.№";
            this.colWorkNumberText.FieldName = "WorkNumberText";
            this.colWorkNumberText.Name = "colWorkNumberText";
            this.colWorkNumberText.OptionsColumn.ReadOnly = true;
            this.colWorkNumberText.Visible = true;
            this.colWorkNumberText.VisibleIndex = 4;
            // 
            // colEngineNumberText
            // 
            this.colEngineNumberText.Caption = "№ двиг.";
            this.colEngineNumberText.FieldName = "EngineNumberText";
            this.colEngineNumberText.Name = "colEngineNumberText";
            this.colEngineNumberText.OptionsColumn.ReadOnly = true;
            this.colEngineNumberText.Visible = true;
            this.colEngineNumberText.VisibleIndex = 5;
            // 
            // colTransmissionNumberText
            // 
            this.colTransmissionNumberText.Caption = "№ КПП";
            this.colTransmissionNumberText.FieldName = "TransmissionNumberText";
            this.colTransmissionNumberText.Name = "colTransmissionNumberText";
            this.colTransmissionNumberText.OptionsColumn.ReadOnly = true;
            this.colTransmissionNumberText.Visible = true;
            this.colTransmissionNumberText.VisibleIndex = 6;
            // 
            // colMainAxleNumberText
            // 
            this.colMainAxleNumberText.Caption = "№ осн.моста";
            this.colMainAxleNumberText.FieldName = "MainAxleNumberText";
            this.colMainAxleNumberText.Name = "colMainAxleNumberText";
            this.colMainAxleNumberText.OptionsColumn.ReadOnly = true;
            this.colMainAxleNumberText.Visible = true;
            this.colMainAxleNumberText.VisibleIndex = 7;
            // 
            // colOtherAxleNumbersText
            // 
            this.colOtherAxleNumbersText.Caption = "№ проч. мостов";
            this.colOtherAxleNumbersText.FieldName = "OtherAxleNumbersText";
            this.colOtherAxleNumbersText.Name = "colOtherAxleNumbersText";
            this.colOtherAxleNumbersText.OptionsColumn.ReadOnly = true;
            this.colOtherAxleNumbersText.Visible = true;
            this.colOtherAxleNumbersText.VisibleIndex = 8;
            // 
            // colVINText
            // 
            this.colVINText.Caption = "VIN";
            this.colVINText.FieldName = "VINText";
            this.colVINText.Name = "colVINText";
            this.colVINText.OptionsColumn.ReadOnly = true;
            this.colVINText.Visible = true;
            this.colVINText.VisibleIndex = 9;
            // 
            // colInspectorName
            // 
            this.colInspectorName.Caption = "Инспектор";
            this.colInspectorName.FieldName = "InspectorName";
            this.colInspectorName.Name = "colInspectorName";
            this.colInspectorName.Visible = true;
            this.colInspectorName.VisibleIndex = 0;
            this.colInspectorName.Width = 150;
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
            this.bmData.Form = this;
            this.bmData.MaxItemId = 0;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1010, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 505);
            this.barDockControlBottom.Size = new System.Drawing.Size(1010, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 505);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1010, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 505);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.cbInspectorate);
            this.panelControl1.Controls.Add(this.btnRefresh);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1010, 47);
            this.panelControl1.TabIndex = 8;
            // 
            // cbInspectorate
            // 
            this.cbInspectorate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Inspectorate", true));
            this.cbInspectorate.Location = new System.Drawing.Point(73, 16);
            this.cbInspectorate.Name = "cbInspectorate";
            this.cbInspectorate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbInspectorate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbInspectorate.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ShortInspectorateName", "ShortInspectorateName", 5, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.cbInspectorate.Properties.DataSource = this.inspectorateBindingSource;
            this.cbInspectorate.Properties.DisplayMember = "ShortInspectorateName";
            this.cbInspectorate.Properties.NullText = "";
            this.cbInspectorate.Properties.ShowHeader = false;
            this.cbInspectorate.Size = new System.Drawing.Size(131, 20);
            this.cbInspectorate.TabIndex = 9;
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.ViewModels.RegisterGetByGZRDataViewModel);
            // 
            // inspectorateBindingSource
            // 
            this.inspectorateBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.Inspectorate);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(210, 13);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Обновить";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Инспекция";
            // 
            // RegisterGetByGZRDataWinFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 505);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RegisterGetByGZRDataWinFrom";
            this.Text = "Реестр изъятых ГРЗ";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbInspectorate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource carViewBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.Columns.GridColumn colIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colRegistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colIssuedGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colIssuedSvr;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentPsm;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorateCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupResult;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckupSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colGetByGRZReason;
        private DevExpress.XtraGrid.Columns.GridColumn colCarNameAndMark;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colTransmissionNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colMainAxleNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colOtherAxleNumbersText;
        private DevExpress.XtraGrid.Columns.GridColumn colVINText;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit cbInspectorate;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.BindingSource inspectorateBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorName;


    }
}
