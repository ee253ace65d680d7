/*
 * Shows temporary vehicle registrations in an upper grid, with a checkup grid below and a two-tab
 * strip that switches the view model between current and archived records. The view model is
 * handed in once through the ViewModel setter. The setter gives it to the upper grid and its bar
 * manager, and gives its CheckupTempRegistrationCarOperationDataModel to the lower grid and its
 * bar manager. Tab changes then write IsArchive on that same model. The interface properties give
 * out a new edit or print form on every read, for the caller to run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Registration.WinControls
{
    /// <summary>
    /// Контрол для отображения временнй регистрации
    /// </summary>
    public class TempRegistrationDataWinControl : FakeTempRegistrationDataWinControl, ITempRegistrationOperationDataView
    {
        // модель представления
        private CarTempRegistrationOperationDataViewModel _viewModel;

        /// <summary>
        /// Конструктор
        /// </summary>
        public TempRegistrationDataWinControl()
        {
            // InitializeComponent must run first because it creates tcArchive; selecting tab 0
            // here changes nothing in any model, since _viewModel is still null and the tab
            // handler skips its work.
            InitializeComponent();

            // выбирает вкладку зарегестрированных в списке при загрузке
            tcArchive.SelectedTabPageIndex = 0;
        }

        /// <summary>
        /// Список гридов контрола
        /// </summary>
        protected override List<DataGridControl> ListDataGridControls
        {
            get
            {
                // A new list is built on each read, holding the upper grid first and the checkup
                // grid second.
                return new List<DataGridControl> { gcData, gcCheckup };
            }
        }

        /// <summary>
        /// Заголовок на вкладке меню
        /// </summary>
        protected override string Text
        {
            get
            {
                // Fixed caption string; it does not depend on the view model or the selected tab.
                return "Операции Временная регистрация";
            }
        }

        /// <summary>
        /// Модель управления
        /// </summary>
        public CarTempRegistrationOperationDataViewModel ViewModel
        {
            set
            {
                // Only the first non-null value is taken; null and every later assignment are
                // ignored, so the grids stay bound to one model for the control's lifetime. The
                // current tab is not copied into IsArchive here; it is written only on the next
                // tab change.
                if (value != null && _viewModel == null)
                {
                    _viewModel = value;
                    gcData.ViewModel = value;
                    bmData.ViewModel = value;

                    // The checkup grid and its toolbar work on the nested model taken from the
                    // operations model, not on the operations model itself.
                    gcCheckup.ViewModel = value.CheckupTempRegistrationCarOperationDataModel;
                    bmCheckup.ViewModel = value.CheckupTempRegistrationCarOperationDataModel;
                }
            }
        }

        /// <summary>
        /// Получает форму для печати акта ТО по нескольким машинам
        /// </summary>
        IExecutableForm<CheckupRegisteredCarOperation> ITempRegistrationOperationDataView.PrintActOnMoreCarEditForm
        {
            // Each read builds a new form instance, so a caller gets a fresh form every time and
            // never the one it got before.
            get { return new ActCheckupOnMoreCarEditWinForm(); }
        }
        /// <summary>
        /// Получает форму группового ТО
        /// </summary>
        IExecutableForm<CheckupTempRegistrationCarOperation> ITempRegistrationOperationDataView.CheckupOnGroupEditForm
        {
            get { return new CheckupOnGroupTempRegistrationDataWinForm(); }
        }
        /// <summary>
        /// Получает форму для создания заявок на ТО
        /// </summary>
        IExecutableForm<CheckupRegisteredCarOperation> ITempRegistrationOperationDataView.PrintDeclarationCheckupOnMoreCarEditForm
        {
            get { return new WinForms.Checkup.PrintDeclarationOnMoreCarWinForm(); }
        }
        /// <summary>
        /// Получает форму для заявок на ТО
        /// </summary>
        IExecutableForm<CheckupTempRegistrationCarOperation> IDataView<CheckupTempRegistrationCarOperation>.EditForm
        {
            // IDataView is implemented for two element types, so both EditForm members are
            // explicit to tell them apart: this one serves checkup records, the one below serves
            // registration operations.
            get { return new CheckupTempRegistrationCarOperationEditWinForm(); }
        }
        /// <summary>
        /// Получает форму для заявок
        /// </summary>
        IExecutableForm<TempRegistrationOperation> IDataView<TempRegistrationOperation>.EditForm
        {
            get { return new CarTempRegistrationOperationEditWinForm(); }
        }

        /// <summary>
        /// Получает форму для создания временнных заявок на ТО
        /// </summary>
        public IExecutableForm<CheckupTempRegistrationCarOperation> PrintDeclarationCheckupOnMoreCarTempEditForm
        {
            // Unlike the forms above, this is a public member of the class rather than an explicit
            // interface member; it too returns a new form on each read.
            get { return new WinForms.Checkup.PrintDeclarationOnMoreCarTempWinForm(); }
        }

        /// <summary>
        /// Событие при выборе вкладки
        /// </summary>
        private void tcArchive_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Tab changes made before a view model is assigned are dropped and never reach the
            // model.
            if (_viewModel != null)
            {
                // Index 1 is the Архив page, so selecting it sets IsArchive to true and going back
                // to index 0, Зарегистрированные, sets it to false.
                _viewModel.IsArchive = (sender as DevExpress.XtraTab.XtraTabControl).SelectedTabPageIndex == 1;
            }
        }

        /// <summary>
        /// Освобождает использованные ресурсы.
        /// </summary>
        /// <param name="disposing">Значение <c>true</c>, если управляемый ресурс должен быть удален; иначе <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns the two bar managers and the two binding sources, because
                // they were created with it in InitializeComponent.
                components.Dispose();
            }
            // Child controls such as the panel, the grids and the tab strip are released through
            // this base call.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.standaloneBarDockControl3 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.tempRegistrationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colInspectorateCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRZNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEngineNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransmissionNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainAxleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTempRegistrationOwnerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTempRegistrationOwnerAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gcCheckup = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.checkupTempRegistrationCarOperationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNextCheckupDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResultName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpecialMarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActCheckupSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tcArchive = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.bmCheckup = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCheckup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkupTempRegistrationCarOperationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcArchive)).BeginInit();
            this.tcArchive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmCheckup)).BeginInit();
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
            this.standaloneBarDockControl2.Location = new System.Drawing.Point(2, 26);
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(738, 29);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(742, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 574);
            this.barDockControlBottom.Size = new System.Drawing.Size(742, 0);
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
            this.barDockControlRight.Location = new System.Drawing.Point(742, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 574);
            // 
            // standaloneBarDockControl3
            // 
            this.standaloneBarDockControl3.AutoSize = true;
            this.standaloneBarDockControl3.CausesValidation = false;
            this.standaloneBarDockControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl3.Location = new System.Drawing.Point(2, 21);
            this.standaloneBarDockControl3.Name = "standaloneBarDockControl3";
            this.standaloneBarDockControl3.Size = new System.Drawing.Size(734, 29);
            this.standaloneBarDockControl3.Text = "standaloneBarDockControl3";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.gcData);
            this.panelControl2.Controls.Add(this.standaloneBarDockControl2);
            this.panelControl2.Controls.Add(this.groupControl2);
            this.panelControl2.Controls.Add(this.tcArchive);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(742, 574);
            this.panelControl2.TabIndex = 21;
            // 
            // gcData
            // 
            this.gcData.DataCollection = null;
            this.gcData.DataSource = this.tempRegistrationViewBindingSource;
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new System.Drawing.Point(2, 55);
            this.gcData.MainView = this.gvData;
            this.gcData.MenuManager = this.bmData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(738, 343);
            this.gcData.TabIndex = 22;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // tempRegistrationViewBindingSource
            // 
            this.tempRegistrationViewBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.TempRegistrationView);
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInspectorateCode,
            this.colGRZNumber,
            this.colStartDate,
            this.colEndDate,
            this.colMark,
            this.colWorkNumber,
            this.colEngineNumber,
            this.colTransmissionNumber,
            this.colMainAxleNumber,
            this.colColor,
            this.colTempRegistrationOwnerName,
            this.colTempRegistrationOwnerAddress,
            this.colNote,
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
            // colStartDate
            // 
            this.colStartDate.Caption = "Дата начала";
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.Visible = true;
            this.colStartDate.VisibleIndex = 2;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "Дата окончания";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 3;
            // 
            // colMark
            // 
            this.colMark.Caption = "Марка";
            this.colMark.FieldName = "Mark";
            this.colMark.Name = "colMark";
            this.colMark.Visible = true;
            this.colMark.VisibleIndex = 4;
            // 
            // colWorkNumber
            // 
            this.colWorkNumber.Caption = "Зав. №";
            this.colWorkNumber.FieldName = "WorkNumber";
            this.colWorkNumber.Name = "colWorkNumber";
            this.colWorkNumber.Visible = true;
            this.colWorkNumber.VisibleIndex = 5;
            // 
            // colEngineNumber
            // 
            this.colEngineNumber.Caption = "№ двиг.";
            this.colEngineNumber.FieldName = "EngineNumber";
            this.colEngineNumber.Name = "colEngineNumber";
            this.colEngineNumber.Visible = true;
            this.colEngineNumber.VisibleIndex = 6;
            // 
            // colTransmissionNumber
            // 
            this.colTransmissionNumber.Caption = "№ КПП";
            this.colTransmissionNumber.FieldName = "TransmissionNumber";
            this.colTransmissionNumber.Name = "colTransmissionNumber";
            this.colTransmissionNumber.Visible = true;
            this.colTransmissionNumber.VisibleIndex = 7;
            // 
            // colMainAxleNumber
            // 
            this.colMainAxleNumber.Caption = "№ моста";
            this.colMainAxleNumber.FieldName = "MainAxleNumber";
            this.colMainAxleNumber.Name = "colMainAxleNumber";
            this.colMainAxleNumber.Visible = true;
            this.colMainAxleNumber.VisibleIndex = 8;
            // 
            // colColor
            // 
            this.colColor.Caption = "Цвет";
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 9;
            // 
            // colTempRegistrationOwnerName
            // 
            this.colTempRegistrationOwnerName.Caption = "Собственник";
            this.colTempRegistrationOwnerName.FieldName = "TempRegistrationOwnerName";
            this.colTempRegistrationOwnerName.Name = "colTempRegistrationOwnerName";
            this.colTempRegistrationOwnerName.Visible = true;
            this.colTempRegistrationOwnerName.VisibleIndex = 10;
            this.colTempRegistrationOwnerName.Width = 150;
            // 
            // colTempRegistrationOwnerAddress
            // 
            this.colTempRegistrationOwnerAddress.Caption = "Адрес собственника";
            this.colTempRegistrationOwnerAddress.FieldName = "TempRegistrationOwnerAddress";
            this.colTempRegistrationOwnerAddress.Name = "colTempRegistrationOwnerAddress";
            this.colTempRegistrationOwnerAddress.Visible = true;
            this.colTempRegistrationOwnerAddress.VisibleIndex = 11;
            this.colTempRegistrationOwnerAddress.Width = 150;
            // 
            // colNote
            // 
            this.colNote.Caption = "Примечание";
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 12;
            this.colNote.Width = 150;
            // 
            // colCarCategory
            // 
            this.colCarCategory.Caption = "Категория";
            this.colCarCategory.FieldName = "CarCategory";
            this.colCarCategory.Name = "colCarCategory";
            this.colCarCategory.OptionsColumn.AllowEdit = false;
            this.colCarCategory.OptionsColumn.ReadOnly = true;
            this.colCarCategory.Visible = true;
            this.colCarCategory.VisibleIndex = 13;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gcCheckup);
            this.groupControl2.Controls.Add(this.standaloneBarDockControl3);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl2.Location = new System.Drawing.Point(2, 398);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(738, 174);
            this.groupControl2.TabIndex = 24;
            this.groupControl2.Text = "Техосмотр";
            // 
            // gcCheckup
            // 
            this.gcCheckup.DataCollection = null;
            this.gcCheckup.DataSource = this.checkupTempRegistrationCarOperationBindingSource;
            this.gcCheckup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCheckup.Location = new System.Drawing.Point(2, 50);
            this.gcCheckup.MainView = this.gridView1;
            this.gcCheckup.MenuManager = this.bmData;
            this.gcCheckup.Name = "gcCheckup";
            this.gcCheckup.Size = new System.Drawing.Size(734, 122);
            this.gcCheckup.TabIndex = 29;
            this.gcCheckup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // checkupTempRegistrationCarOperationBindingSource
            // 
            this.checkupTempRegistrationCarOperationBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CheckupTempRegistrationCarOperation);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSerieNumber,
            this.colOperationDate1,
            this.colNextCheckupDate1,
            this.colResultName,
            this.colSpecialMarks,
            this.colNote1,
            this.colActCheckupSerieNumber});
            this.gridView1.GridControl = this.gcCheckup;
            this.gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsView.ColumnAutoWidth = true;
            // 
            // colSerieNumber
            // 
            this.colSerieNumber.Caption = "Талон допуска";
            this.colSerieNumber.FieldName = "Checkup.SpecialDocument.SerieNumber";
            this.colSerieNumber.Name = "colSerieNumber";
            this.colSerieNumber.OptionsColumn.ReadOnly = true;
            this.colSerieNumber.Visible = true;
            this.colSerieNumber.VisibleIndex = 0;
            this.colSerieNumber.Width = 86;
            // 
            // colOperationDate1
            // 
            this.colOperationDate1.Caption = "Дата ТО";
            this.colOperationDate1.FieldName = "OperationDate";
            this.colOperationDate1.Name = "colOperationDate1";
            this.colOperationDate1.Visible = true;
            this.colOperationDate1.VisibleIndex = 2;
            this.colOperationDate1.Width = 87;
            // 
            // colNextCheckupDate1
            // 
            this.colNextCheckupDate1.Caption = "Дата след. ТО";
            this.colNextCheckupDate1.FieldName = "NextCheckupDate";
            this.colNextCheckupDate1.Name = "colNextCheckupDate1";
            this.colNextCheckupDate1.Visible = true;
            this.colNextCheckupDate1.VisibleIndex = 3;
            this.colNextCheckupDate1.Width = 87;
            // 
            // colResultName
            // 
            this.colResultName.Caption = "Результат ТО";
            this.colResultName.FieldName = "CheckupResult.Name";
            this.colResultName.Name = "colResultName";
            this.colResultName.Visible = true;
            this.colResultName.VisibleIndex = 4;
            this.colResultName.Width = 150;
            // 
            // colSpecialMarks
            // 
            this.colSpecialMarks.Caption = "Особые отметки";
            this.colSpecialMarks.FieldName = "SpecialMarks";
            this.colSpecialMarks.Name = "colSpecialMarks";
            this.colSpecialMarks.Visible = true;
            this.colSpecialMarks.VisibleIndex = 5;
            this.colSpecialMarks.Width = 150;
            // 
            // colNote1
            // 
            this.colNote1.Caption = "Примечание";
            this.colNote1.FieldName = "Note";
            this.colNote1.Name = "colNote1";
            this.colNote1.Visible = true;
            this.colNote1.VisibleIndex = 6;
            this.colNote1.Width = 150;
            // 
            // colActCheckupSerieNumber
            // 
            this.colActCheckupSerieNumber.Caption = "Акт ТО";
            this.colActCheckupSerieNumber.FieldName = "ActCheckupSerieNumber";
            this.colActCheckupSerieNumber.Name = "colActCheckupSerieNumber";
            this.colActCheckupSerieNumber.Visible = true;
            this.colActCheckupSerieNumber.VisibleIndex = 1;
            // 
            // tcArchive
            // 
            this.tcArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcArchive.Location = new System.Drawing.Point(2, 2);
            this.tcArchive.Name = "tcArchive";
            this.tcArchive.SelectedTabPage = this.xtraTabPage1;
            this.tcArchive.Size = new System.Drawing.Size(738, 24);
            this.tcArchive.TabIndex = 25;
            this.tcArchive.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.tcArchive.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcArchive_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(732, 0);
            this.xtraTabPage1.Text = "Зарегистрированные";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(732, 0);
            this.xtraTabPage2.Text = "Архив";
            // 
            // bmCheckup
            // 
            this.bmCheckup.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.bmCheckup.BarsCollection = null;
            this.bmCheckup.DockControls.Add(this.barDockControl1);
            this.bmCheckup.DockControls.Add(this.barDockControl2);
            this.bmCheckup.DockControls.Add(this.barDockControl3);
            this.bmCheckup.DockControls.Add(this.barDockControl4);
            this.bmCheckup.DockControls.Add(this.standaloneBarDockControl3);
            this.bmCheckup.Form = this;
            this.bmCheckup.MaxItemId = 1;
            // 
            // bar2
            // 
            this.bar2.BarName = "Toolbox";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.OptionsBar.AllowRename = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl3;
            this.bar2.Text = "Toolbox";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(742, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 574);
            this.barDockControl2.Size = new System.Drawing.Size(742, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 574);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(742, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 574);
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
            // TempRegistrationDataWinControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "TempRegistrationDataWinControl";
            this.Size = new System.Drawing.Size(742, 574);
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempRegistrationViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCheckup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkupTempRegistrationCarOperationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcArchive)).EndInit();
            this.tcArchive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmCheckup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Toolbar manager of the upper grid. It receives the view model in the setter and is also
        /// set as MenuManager for both grids.
        /// </summary>
        private DataBarManager bmData;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        /// <summary>
        /// Upper grid showing TempRegistrationView rows; the footer of gvData shows a row count
        /// under the plate-number column.
        /// </summary>
        private DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        /// <summary>
        /// Toolbar manager docked in the Техосмотр group; it receives the nested checkup model
        /// rather than the operations model.
        /// </summary>
        private DataBarManager bmCheckup;
        private DevExpress.XtraBars.Bar bar2;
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
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl3;
        /// <summary>
        /// Its DataSource is the type TempRegistrationView, which gives gcData the field names its
        /// columns bind to.
        /// </summary>
        private System.Windows.Forms.BindingSource tempRegistrationViewBindingSource;
        /// <summary>
        /// Lower grid inside the Техосмотр group; some of its columns read nested paths such as
        /// Checkup.SpecialDocument.SerieNumber and CheckupResult.Name.
        /// </summary>
        private DataGridControl gcCheckup;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colNextCheckupDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colNote1;
        private DevExpress.XtraGrid.Columns.GridColumn colResultName;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecialMarks;
        private DevExpress.XtraGrid.Columns.GridColumn colSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorateCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGRZNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTransmissionNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colMainAxleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colTempRegistrationOwnerName;
        private DevExpress.XtraGrid.Columns.GridColumn colTempRegistrationOwnerAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        /// <summary>
        /// Typed by CheckupTempRegistrationCarOperation, the same element type as the explicit
        /// checkup EditForm.
        /// </summary>
        private System.Windows.Forms.BindingSource checkupTempRegistrationCarOperationBindingSource;
        /// <summary>
        /// Its two pages hold no content of their own; only the selected index matters, and
        /// tcArchive_SelectedPageChanged reads it.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tcArchive;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.Columns.GridColumn colActCheckupSerieNumber;
        /// <summary>
        /// Category column of the upper grid, set both read-only and not editable.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCarCategory;
    }
}
