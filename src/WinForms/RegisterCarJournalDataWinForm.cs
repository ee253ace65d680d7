/*
 * A DevExpress window for the car registration journal. A filter panel (inspectorate lookup, start
 * and end dates, check boxes) is bound to a RegisterCarJournalDataViewModel through
 * viewModelBindingSource, and a grid shows CarView rows through dataBindingSource. The base class
 * calls CreateDataViewModel, which creates the view model and hands it to the grid, the bar
 * manager and both binding sources. _viewModel stays null until that call, so the refresh handler,
 * the show-changes handler and the "Все" button handler all rely on it having run first. The
 * refresh button runs FindCommand, and the "Все" button runs AllInspectorateCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using DevExpress.XtraEditors.Controls;


namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Форма Книга регистрации
    /// </summary>
    public partial class RegisterCarJournalDataWinForm : FakeRegisterCarJournalDataWinForm, IDataView<CarOperation>
    {
        /// <summary>
        /// ViewModel
        /// </summary>
        private RegisterCarJournalDataViewModel _viewModel;

        /// <summary>
        /// Builds the designer controls and then adds an extra glyph button to the inspectorate
        /// lookup.
        /// </summary>
        public RegisterCarJournalDataWinForm()
        {
            InitializeComponent();
            if (cbInspectorate.Properties != null)
            {
                // Under the Visual Studio process the NullText stays the empty string set by
                // InitializeComponent. At run time an empty selection shows "Все".
                if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv")
                    cbInspectorate.Properties.NullText = "Все";
                // Adds a second button, next to the drop-down Combo button that
                // InitializeComponent already added.
                cbInspectorate.Properties.Buttons.Add(new EditorButton { Kind = ButtonPredefines.Glyph, Caption = "Все"});
                cbInspectorate.ButtonClick += (sender, e) =>
                    {
                        // Only the glyph button runs the command, so the Combo button still opens
                        // the list as usual.
                        if (e.Button.Kind == ButtonPredefines.Glyph)
                            _viewModel.AllInspectorateCommand.Execute(null);
                    };

            }
        }


        /// <summary>
        /// Форма редактирования
        /// </summary>

        IExecutableForm<CarOperation> IDataView<CarOperation>.EditForm
        {
            // Reading EditForm through IDataView always throws, so callers must not ask this view
            // for an edit form.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Создание модели представления
        /// </summary>
        /// <param name="executeType"></param>
        /// <param name="properties"></param>
        /// <returns></returns>
        protected override IAbstractDataViewModel<CarView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            // The view model receives this form as its view.
            _viewModel = new RegisterCarJournalDataViewModel(this);
            // The grid and the bar manager need the same instance so that their commands and data
            // refer to the view model this method returns.
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;

            // Replaces the design-time Inspectorate type with the live list, which fills
            // cbInspectorate.
            inspectorateBindingSource.DataSource = _viewModel.InspectorateList;
            // Until this line the filter bindings point only at a type. From here on they read and
            // write this view model's properties.
            viewModelBindingSource.DataSource = _viewModel;
            return _viewModel;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Runs the search with the current filter values already pushed into the view model by
            // the bindings.
            _viewModel.FindCommand.Execute(null);
        }

        private void cbShowChanges_CheckedChanged(object sender, EventArgs e)
        {
            // "Only with plate issue" makes sense only while changes are shown, so it is enabled
            // only then.
            cbOnlyGrzChange.Enabled = cbShowChanges.Checked;
            if (!cbShowChanges.Checked)
            {
                // The cbOnlyGrzChange binding uses the default OnValidation update mode, so
                // clearing the box may not reach the view model at once. OnlyGrzChange is
                // therefore also reset directly.
                cbOnlyGrzChange.Checked = false;
                _viewModel.OnlyGrzChange = false;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Receives the view model in CreateDataViewModel and serves as MenuManager for the editors
        /// and the grid.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterCarJournalDataWinForm));
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ceOperationInspectorate = new DevExpress.XtraEditors.CheckEdit();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbUnifersalInsp = new DevExpress.XtraEditors.CheckEdit();
            this.cbOnlyGrzChange = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowChanges = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.currentDateEdit1 = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.cbInspectorate = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.inspectorateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.dtTo = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChangeDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEngineNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransmissionNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainAxleNumberText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssuedPsmText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscardSvrText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOwnershipDocument = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssuedSvr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssuedGrz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAggregateDocument = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNoteText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspector = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeregistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOperationInspectorate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUnifersalInsp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOnlyGrzChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowChanges.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInspectorate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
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
            this.barDockControlTop.Size = new System.Drawing.Size(891, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 562);
            this.barDockControlBottom.Size = new System.Drawing.Size(891, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 533);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(891, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 533);
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarView);
            this.dataBindingSource.Sort = "";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.ceOperationInspectorate);
            this.panelControl1.Controls.Add(this.cbUnifersalInsp);
            this.panelControl1.Controls.Add(this.cbOnlyGrzChange);
            this.panelControl1.Controls.Add(this.cbShowChanges);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.currentDateEdit1);
            this.panelControl1.Controls.Add(this.cbInspectorate);
            this.panelControl1.Controls.Add(this.btnRefresh);
            this.panelControl1.Controls.Add(this.dtTo);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 29);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(891, 65);
            this.panelControl1.TabIndex = 5;
            // 
            // ceOperationInspectorate
            // 
            this.ceOperationInspectorate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "OperationInspectorate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ceOperationInspectorate.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "OperationInspectorateEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ceOperationInspectorate.Location = new System.Drawing.Point(547, 39);
            this.ceOperationInspectorate.Name = "ceOperationInspectorate";
            this.ceOperationInspectorate.Properties.Caption = "Операции, проведённые в выбранной инспекции";
            this.ceOperationInspectorate.Size = new System.Drawing.Size(283, 19);
            this.ceOperationInspectorate.TabIndex = 53;
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.ViewModels.RegisterCarJournalDataViewModel);
            // 
            // cbUnifersalInsp
            // 
            this.cbUnifersalInsp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "RegisteredUniversal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbUnifersalInsp.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "RegisteredUniversalEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbUnifersalInsp.Location = new System.Drawing.Point(312, 39);
            this.cbUnifersalInsp.Name = "cbUnifersalInsp";
            this.cbUnifersalInsp.Properties.Caption = "Поставленные на учёт в этой инспекции";
            this.cbUnifersalInsp.Size = new System.Drawing.Size(237, 19);
            this.cbUnifersalInsp.TabIndex = 52;
            // 
            // cbOnlyGrzChange
            // 
            this.cbOnlyGrzChange.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "OnlyGrzChange", true));
            this.cbOnlyGrzChange.Enabled = false;
            this.cbOnlyGrzChange.Location = new System.Drawing.Point(161, 39);
            this.cbOnlyGrzChange.Name = "cbOnlyGrzChange";
            this.cbOnlyGrzChange.Properties.Caption = "Только с выдачей ГРЗ";
            this.cbOnlyGrzChange.Size = new System.Drawing.Size(145, 19);
            this.cbOnlyGrzChange.TabIndex = 51;
            // 
            // cbShowChanges
            // 
            this.cbShowChanges.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "ShowChages", true));
            this.cbShowChanges.Location = new System.Drawing.Point(10, 39);
            this.cbShowChanges.Name = "cbShowChanges";
            this.cbShowChanges.Properties.Caption = "Показывать изменения";
            this.cbShowChanges.Size = new System.Drawing.Size(145, 19);
            this.cbShowChanges.TabIndex = 50;
            this.cbShowChanges.CheckedChanged += new System.EventHandler(this.cbShowChanges_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(286, 16);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(8, 13);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = " с";
            // 
            // currentDateEdit1
            // 
            this.currentDateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "StartDate", true));
            this.currentDateEdit1.EditValue = null;
            this.currentDateEdit1.Location = new System.Drawing.Point(304, 13);
            this.currentDateEdit1.MenuManager = this.bmData;
            this.currentDateEdit1.Name = "currentDateEdit1";
            this.currentDateEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit1.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit1.Size = new System.Drawing.Size(100, 20);
            this.currentDateEdit1.TabIndex = 11;
            // 
            // cbInspectorate
            // 
            this.cbInspectorate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "SelectedInspectorate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbInspectorate.Location = new System.Drawing.Point(72, 13);
            this.cbInspectorate.MenuManager = this.bmData;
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
            this.cbInspectorate.Size = new System.Drawing.Size(146, 20);
            this.cbInspectorate.TabIndex = 10;
            // 
            // inspectorateBindingSource
            // 
            this.inspectorateBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.Inspectorate);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(535, 11);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Обновить";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dtTo
            // 
            this.dtTo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EndDate", true));
            this.dtTo.EditValue = null;
            this.dtTo.Location = new System.Drawing.Point(429, 13);
            this.dtTo.MenuManager = this.bmData;
            this.dtTo.Name = "dtTo";
            this.dtTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtTo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtTo.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtTo.Size = new System.Drawing.Size(100, 20);
            this.dtTo.TabIndex = 7;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(410, 16);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(12, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "по";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Инспекция";
            // 
            // gcData
            // 
            this.gcData.DataCollection = null;
            this.gcData.DataSource = this.dataBindingSource;
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new System.Drawing.Point(0, 94);
            this.gcData.MainView = this.gvData;
            this.gcData.MenuManager = this.bmData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(891, 468);
            this.gcData.TabIndex = 15;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumber,
            this.colRegistrationDate,
            this.colChangeDate,
            this.colDeregistrationDate,
            this.colMark,
            this.colCarName,
            this.colWorkNumberText,
            this.colEngineNumberText,
            this.colTransmissionNumberText,
            this.colMainAxleNumberText,
            this.colColor,
            this.colPersonName,
            this.colPersonAddress,
            this.colIssuedPsmText,
            this.colDiscardSvrText,
            this.colOwnershipDocument,
            this.gridColumn2,
            this.colIssuedSvr,
            this.colIssuedGrz,
            this.colAggregateDocument,
            this.colNoteText,
            this.gridColumn1,
            this.colInspector,
            this.colInspection});
            this.gvData.GridControl = this.gcData;
            this.gvData.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ShowFooter = true;
            // 
            // colNumber
            // 
            this.colNumber.Caption = "№ п/п";
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 90;
            // 
            // colRegistrationDate
            // 
            this.colRegistrationDate.Caption = "Дата регистрации";
            this.colRegistrationDate.FieldName = "RegistrationDate";
            this.colRegistrationDate.Name = "colRegistrationDate";
            this.colRegistrationDate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "RegistrationDate", "Кол-во: {0}")});
            this.colRegistrationDate.Visible = true;
            this.colRegistrationDate.VisibleIndex = 1;
            // 
            // colChangeDate
            // 
            this.colChangeDate.Caption = "Дата операции";
            this.colChangeDate.FieldName = "ChangeDate";
            this.colChangeDate.Name = "colChangeDate";
            this.colChangeDate.Visible = true;
            this.colChangeDate.VisibleIndex = 2;
            // 
            // colMark
            // 
            this.colMark.Caption = "Марка";
            this.colMark.FieldName = "Mark";
            this.colMark.Name = "colMark";
            this.colMark.Visible = true;
            this.colMark.VisibleIndex = 4;
            this.colMark.Width = 120;
            // 
            // colCarName
            // 
            this.colCarName.Caption = "Наименование";
            this.colCarName.FieldName = "CarName";
            this.colCarName.Name = "colCarName";
            this.colCarName.Visible = true;
            this.colCarName.VisibleIndex = 5;
            this.colCarName.Width = 120;
            // 
            // colWorkNumberText
            // 
            this.colWorkNumberText.Caption = "Зав. №";
            this.colWorkNumberText.FieldName = "WorkNumberText";
            this.colWorkNumberText.Name = "colWorkNumberText";
            this.colWorkNumberText.OptionsColumn.ReadOnly = true;
            this.colWorkNumberText.Visible = true;
            this.colWorkNumberText.VisibleIndex = 6;
            // 
            // colEngineNumberText
            // 
            this.colEngineNumberText.Caption = "№ двиг.";
            this.colEngineNumberText.FieldName = "EngineNumberText";
            this.colEngineNumberText.Name = "colEngineNumberText";
            this.colEngineNumberText.OptionsColumn.ReadOnly = true;
            this.colEngineNumberText.Visible = true;
            this.colEngineNumberText.VisibleIndex = 7;
            // 
            // colTransmissionNumberText
            // 
            this.colTransmissionNumberText.Caption = "№ КПП";
            this.colTransmissionNumberText.FieldName = "TransmissionNumberText";
            this.colTransmissionNumberText.Name = "colTransmissionNumberText";
            this.colTransmissionNumberText.OptionsColumn.ReadOnly = true;
            this.colTransmissionNumberText.Visible = true;
            this.colTransmissionNumberText.VisibleIndex = 8;
            // 
            // colMainAxleNumberText
            // 
            this.colMainAxleNumberText.Caption = "№ моста";
            this.colMainAxleNumberText.FieldName = "MainAxleNumberText";
            this.colMainAxleNumberText.Name = "colMainAxleNumberText";
            this.colMainAxleNumberText.OptionsColumn.ReadOnly = true;
            this.colMainAxleNumberText.Visible = true;
            this.colMainAxleNumberText.VisibleIndex = 9;
            // 
            // colColor
            // 
            this.colColor.Caption = "Цвет";
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 10;
            // 
            // colPersonName
            // 
            this.colPersonName.Caption = "Владелец";
            this.colPersonName.FieldName = "PersonName";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.Visible = true;
            this.colPersonName.VisibleIndex = 12;
            this.colPersonName.Width = 200;
            // 
            // colPersonAddress
            // 
            this.colPersonAddress.Caption = "Адрес владельца";
            this.colPersonAddress.FieldName = "PersonAddress";
            this.colPersonAddress.Name = "colPersonAddress";
            this.colPersonAddress.Visible = true;
            this.colPersonAddress.VisibleIndex = 13;
            this.colPersonAddress.Width = 200;
            // 
            // colIssuedPsmText
            // 
            this.colIssuedPsmText.Caption = "Предъявлен ПСМ";
            this.colIssuedPsmText.FieldName = "DiscardPsm";
            this.colIssuedPsmText.Name = "colIssuedPsmText";
            this.colIssuedPsmText.Visible = true;
            this.colIssuedPsmText.VisibleIndex = 14;
            // 
            // colDiscardSvrText
            // 
            this.colDiscardSvrText.Caption = "Предъявлено СВР";
            this.colDiscardSvrText.FieldName = "DiscardSvrText";
            this.colDiscardSvrText.Name = "colDiscardSvrText";
            this.colDiscardSvrText.Visible = true;
            this.colDiscardSvrText.VisibleIndex = 15;
            // 
            // colOwnershipDocument
            // 
            this.colOwnershipDocument.Caption = "Документы на право собственности";
            this.colOwnershipDocument.FieldName = "OwnershipDocument";
            this.colOwnershipDocument.Name = "colOwnershipDocument";
            this.colOwnershipDocument.Visible = true;
            this.colOwnershipDocument.VisibleIndex = 17;
            this.colOwnershipDocument.Width = 150;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Выдан ПСМ";
            this.gridColumn2.FieldName = "IssuedPsmText";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 16;
            // 
            // colIssuedSvr
            // 
            this.colIssuedSvr.Caption = "Выдано СВР";
            this.colIssuedSvr.FieldName = "IssuedSvr";
            this.colIssuedSvr.Name = "colIssuedSvr";
            this.colIssuedSvr.Visible = true;
            this.colIssuedSvr.VisibleIndex = 18;
            // 
            // colIssuedGrz
            // 
            this.colIssuedGrz.Caption = "Выдан ГРЗ";
            this.colIssuedGrz.FieldName = "IssuedGrz";
            this.colIssuedGrz.Name = "colIssuedGrz";
            this.colIssuedGrz.Visible = true;
            this.colIssuedGrz.VisibleIndex = 19;
            // 
            // colAggregateDocument
            // 
            this.colAggregateDocument.Caption = "Выданы док-ты на агрегат";
            this.colAggregateDocument.FieldName = "AggregateDocument";
            this.colAggregateDocument.Name = "colAggregateDocument";
            this.colAggregateDocument.Visible = true;
            this.colAggregateDocument.VisibleIndex = 20;
            this.colAggregateDocument.Width = 150;
            // 
            // colNoteText
            // 
            this.colNoteText.Caption = "Примечание";
            this.colNoteText.FieldName = "NoteText";
            this.colNoteText.Name = "colNoteText";
            this.colNoteText.Visible = true;
            this.colNoteText.VisibleIndex = 21;
            this.colNoteText.Width = 200;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Группа";
            this.gridColumn1.FieldName = "PersonGroupName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 11;
            this.gridColumn1.Width = 76;
            // 
            // colInspector
            // 
            this.colInspector.Caption = "ФИО инспектора";
            this.colInspector.FieldName = "InspectorName";
            this.colInspector.MinWidth = 60;
            this.colInspector.Name = "colInspector";
            this.colInspector.OptionsColumn.AllowEdit = false;
            this.colInspector.OptionsColumn.ReadOnly = true;
            this.colInspector.Visible = true;
            this.colInspector.VisibleIndex = 22;
            // 
            // colInspection
            // 
            this.colInspection.Caption = "Номер инспекции";
            this.colInspection.FieldName = "InspectorateCode";
            this.colInspection.Name = "colInspection";
            this.colInspection.OptionsColumn.AllowEdit = false;
            this.colInspection.OptionsColumn.ReadOnly = true;
            this.colInspection.Visible = true;
            this.colInspection.VisibleIndex = 23;
            // 
            // colDeregistrationDate
            // 
            this.colDeregistrationDate.Caption = "Дата снятия с учёта";
            this.colDeregistrationDate.FieldName = "DeregistrationDate";
            this.colDeregistrationDate.Name = "colDeregistrationDate";
            this.colDeregistrationDate.Visible = true;
            this.colDeregistrationDate.VisibleIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(229, 16);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(50, 13);
            this.labelControl4.TabIndex = 54;
            this.labelControl4.Text = "Операция";
            // 
            // RegisterCarJournalDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 562);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RegisterCarJournalDataWinForm";
            this.Text = "Книга регистрации";
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOperationInspectorate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUnifersalInsp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOnlyGrzChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowChanges.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInspectorate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Declared at design time with the CarView type. The rows come through gcData, which is
        /// given the view model.
        /// </summary>
        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;

        /// <summary>
        /// Starts with the design-time Inspectorate type. CreateDataViewModel replaces it with the
        /// view model's InspectorateList.
        /// </summary>
        private System.Windows.Forms.BindingSource inspectorateBindingSource;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Common.WinControls.DataGridControl gcData;
        private Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colRegistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private Common.WinControls.CurrentDateEdit dtTo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private Common.WinControls.DataLookUpEdit cbInspectorate;
        private DevExpress.XtraGrid.Columns.GridColumn colCarName;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colTransmissionNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colMainAxleNumberText;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colIssuedGrz;
        private DevExpress.XtraGrid.Columns.GridColumn colIssuedPsmText;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscardSvrText;
        private DevExpress.XtraGrid.Columns.GridColumn colOwnershipDocument;
        private DevExpress.XtraGrid.Columns.GridColumn colIssuedSvr;
        private DevExpress.XtraGrid.Columns.GridColumn colAggregateDocument;
        private DevExpress.XtraGrid.Columns.GridColumn colNoteText;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Common.WinControls.CurrentDateEdit currentDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Bound to the view model's ShowChages. Its CheckedChanged handler enables or clears
        /// cbOnlyGrzChange.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbShowChanges;
        private DevExpress.XtraEditors.CheckEdit cbOnlyGrzChange;
        private DevExpress.XtraGrid.Columns.GridColumn colChangeDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private CheckEdit cbUnifersalInsp;
        private CheckEdit ceOperationInspectorate;
        private DevExpress.XtraGrid.Columns.GridColumn colInspector;
        private DevExpress.XtraGrid.Columns.GridColumn colInspection;
        private DevExpress.XtraGrid.Columns.GridColumn colDeregistrationDate;
        private LabelControl labelControl4;
    }
}
