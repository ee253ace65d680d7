/*
 * Edit form for one car constraint, laid out with DevExpress layout controls. The constructor
 * builds the controls and hooks visibility converters; the CreateEditViewModel override then
 * builds the view model, sizes the form and points the binding sources, grid and toolbar at its
 * data. Model fields such as date, type and document reach the editors through modelBindingSource,
 * and form state such as the for-all flag, inspectorate and removal details through
 * viewModelBindingSource. The select-cars button and the filled toolbar pass actions back to the
 * view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.UI.Registration.WinForms.CarConstraint;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// Passes itself to the view model as its ICarConstraintEditView, so the view model can call
    /// back into this form.
    /// </summary>
    public class CarConstraintEditWinForm : FakeCarConstraintEditWinForm, ICarConstraintEditView
    {

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Typed to CarConstraint at design time so bindings resolve; the real model is assigned in
        /// CreateEditViewModel.
        /// </summary>
        private BindingSource modelBindingSource;
        private BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgConstraint;
        private Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
        private Common.WinControls.CurrentDateEdit dtConstraintDate;
        private Common.WinControls.DataLookUpEdit dtConstraintType;
        private BindingSource carConstraintTypeBindingSource;
        private DevExpress.XtraEditors.CheckEdit cbForAll;
        private Common.WinControls.ImageControl imageControlConstraint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem lciOldConstraintType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private LayoutControl layoutControl2;
        private Common.WinControls.DataTextEdit teRemovalInspector;
        private DevExpress.XtraEditors.MemoEdit teRemovalReason;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtRemovalDate;
        private LayoutControlGroup lcgRemoval;
        private LayoutControlItem lciRemovalDate;
        private LayoutControlItem lciRemovalReason;
        private LayoutControlItem layoutControlItem7;
        private EmptySpaceItem emptySpaceItem1;
        private Common.WinControls.DataGridControl gcData;
        private Common.WinControls.DataGridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private LayoutControlItem lciNewConstraintType;
        /// <summary>
        /// The grid's designer data source, typed to the link rows between a constraint and its
        /// types.
        /// </summary>
        private BindingSource checkedItemBindingSource;
        private Common.WinControls.DataTextEdit dteInspectorate;
        private Common.WinControls.AutoCompleteEdit autoCompleteEdit2;
        private Common.WinControls.AutoCompleteEdit autoCompleteEdit1;
        private Common.WinControls.DataTextEdit dataTextEdit1;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem lciInspectorate;
        private Common.WinControls.AutoCompleteEdit autoCompleteEdit3;
        private LayoutControlItem layoutControlItem14;
        private DevExpress.XtraGrid.Columns.GridColumn colIsRemoved;
        private DevExpress.XtraGrid.Columns.GridColumn colRemovalDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRemovalReason;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorText;
        private DevExpress.XtraLayout.LayoutControlGroup lcgConstraintType;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraLayout.LayoutControlItem lciBarLayout;
        private Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnSelectCars;
        private LayoutControlItem lcCarSelect;

        /// <summary>
        /// Returns a new form instance on every read.
        /// </summary>
        public IExecutableForm<CarConstraintCarConstraintType> CarConstraintRemoval
        {
            get { return new CarConstraintRemovalItemEditWinForm(); }
        }

        /// <summary>
        /// Returns a new form instance on every read.
        /// </summary>
        public IExecutableDataForm<CarConstraintType> CarConstraintType
        {
            get { return new CarConstraintTypeDataWinForm(); }
        }

        public CarConstraintEditWinForm()
        {
            InitializeComponent();

            // The group's Visibility is bound to IsManyConstraintsOnCar; this converts true to
            // Always and false or null to Never.
            lcgConstraintType.DataBindings["Visibility"].Format += new ConvertEventHandler((o, c) => c.Value = (bool?)c.Value == true ? LayoutVisibility.Always : LayoutVisibility.Never);
            // Inverse of the group above: the single type lookup shows only when
            // IsManyConstraintsOnCar is not true, so only one of the two appears.
            lciOldConstraintType.DataBindings["Visibility"].Format += new ConvertEventHandler((o, c) => c.Value = (bool?)c.Value == true ? LayoutVisibility.Never : LayoutVisibility.Always);

            MdiManager.SetMandatory(dtConstraintDate);
            MdiManager.SetMandatory(dtConstraintType);

            // Display only: the value arrives through the viewModel binding on Inspectorate.
            dteInspectorate.Enabled = false;
        }

        /// <summary>
        /// The view model receives this form as its view. Sizing and read-only flags are set before
        /// the binding sources get data, so the editors fill in once the form already has its final
        /// layout.
        /// </summary>
        protected override IAbstractEditViewModel<CarConstraint> CreateEditViewModel(ExecuteType executeType, CarConstraint item, object[] properties)
        {
            var viewModel = new CarConstraintEditViewModel(executeType, item, properties, this);
            if (viewModel.Model != null && viewModel.Model.CarConstraintType != null)
            {
                MdiManager.SetMandatory(dtConstraintType);
            }
            SetFormHeight(viewModel.HasRemoval, viewModel.IsManyConstraintsOnCar);
            editFormButtonsControl1.ViewModel = viewModel;
            // Only the main section follows the view model's flag; the removal section below is
            // read-only in every mode.
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            layoutControl2.OptionsView.IsReadOnly = DevExpress.Utils.DefaultBoolean.True;

            // Assigning the data sources pushes current values into every bound editor, the
            // visibility bindings and the ForAll checkbox.
            modelBindingSource.DataSource = viewModel.Model;
            viewModelBindingSource.DataSource = viewModel;
            carConstraintTypeBindingSource.DataSource = viewModel.CarConstraintTypeCollection;
            var collection = viewModel.CarConstraintCarConstraintTypeList;
            gcData.DataCollection = collection;
            // The toolbar lands in standaloneBarDockControl1, which sits above the grid inside the
            // constraint-type group.
            Common.WinControls.DataBarManager.FillToolBar(bmData, viewModel.BarForCarConstraintRemovalItem);
            if (executeType == ExecuteType.View)
            {
                lcCarSelect.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            return viewModel;
        }

        /// <summary>
        /// Shows or hides the four removal columns together; the constraint name column always
        /// stays.
        /// </summary>
        public void SetColumnsVisible(bool isVisible)
        {
            colRemovalDate.Visible = isVisible;
            colRemovalReason.Visible = isVisible;
            colIsRemoved.Visible = isVisible;
            colInspectorText.Visible = isVisible;
        }

        private void SetFormHeight(bool hasRemoval, bool IsManyConstraints)
        {
            // The root group and the control are as tall, so the grid section either fits 383 pixels
            // or collapses to 160 for a single type. These are pixels of the designed font (6×13):
            // the form's font scales them, as it scales the layout's rows.
            float scale = CurrentAutoScaleDimensions.Height / 13F;
            // Example at scale 1 with removal and the designed sizes (removal group 136, buttons
            // 36): many constraints gives 383 + 136 + 36 + 60 = 615; a single type without removal
            // gives 160 + 0 + 36 + 60 = 256.
            lcgConstraint.Height = IsManyConstraints ? 383 : 160;
            layoutControl1.Height = (int)Math.Round(lcgConstraint.Height * scale);
            // The buttons height and the 60-pixel allowance are added after scaling, so they stay
            // fixed while the layout rows grow with the font.
            Height = (int)Math.Round(((IsManyConstraints ? lcgConstraint.Height : 160) + (hasRemoval ? lcgRemoval.Height : 0)) * scale) + editFormButtonsControl1.Height + 60;
            if (!hasRemoval)
            {
                // layoutControl2 is docked to the top, so zero height removes its band from the
                // form.
                layoutControl2.Height = 0;
            }
        }

        private void btnSelectCars_Click(object sender, EventArgs e)
        {
            // Does nothing unless the current view model is the car constraint one.
            if (_viewModel is CarConstraintEditViewModel viewModel)
            {
                viewModel.SelectCars();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// layoutControl1 and layoutControl2 are both docked to the top. Because of the order they
        /// are added, the constraint section sits above the removal section and the buttons stay at
        /// the bottom. The Begin/EndInit pairs hold off each component's initialization until all
        /// its properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.modelBindingSource = new System.Windows.Forms.BindingSource();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnSelectCars = new DevExpress.XtraEditors.SimpleButton();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.autoCompleteEdit3 = new IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.dteInspectorate = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource();
            this.autoCompleteEdit2 = new IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.autoCompleteEdit1 = new IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.dataTextEdit1 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.checkedItemBindingSource = new System.Windows.Forms.BindingSource();
            this.gridView1 = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsRemoved = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemovalDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemovalReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageControlConstraint = new IS.DaldeNia.UI.Common.WinControls.ImageControl();
            this.cbForAll = new DevExpress.XtraEditors.CheckEdit();
            this.dtConstraintType = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.carConstraintTypeBindingSource = new System.Windows.Forms.BindingSource();
            this.dtConstraintDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lcgConstraint = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOldConstraintType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInspectorate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgConstraintType = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciNewConstraintType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBarLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcCarSelect = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.teRemovalInspector = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.teRemovalReason = new DevExpress.XtraEditors.MemoEdit();
            this.dtRemovalDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lcgRemoval = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciRemovalDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemovalReason = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteInspectorate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtConstraintType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carConstraintTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtConstraintDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtConstraintDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgConstraint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOldConstraintType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInspectorate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgConstraintType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewConstraintType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBarLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcCarSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teRemovalInspector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRemovalReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRemovalDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRemovalDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRemoval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemovalDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemovalReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarConstraint);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnSelectCars);
            this.layoutControl1.Controls.Add(this.standaloneBarDockControl1);
            this.layoutControl1.Controls.Add(this.autoCompleteEdit3);
            this.layoutControl1.Controls.Add(this.dteInspectorate);
            this.layoutControl1.Controls.Add(this.autoCompleteEdit2);
            this.layoutControl1.Controls.Add(this.autoCompleteEdit1);
            this.layoutControl1.Controls.Add(this.dataTextEdit1);
            this.layoutControl1.Controls.Add(this.gcData);
            this.layoutControl1.Controls.Add(this.imageControlConstraint);
            this.layoutControl1.Controls.Add(this.cbForAll);
            this.layoutControl1.Controls.Add(this.dtConstraintType);
            this.layoutControl1.Controls.Add(this.dtConstraintDate);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(821, 178, 250, 350);
            this.layoutControl1.Root = this.lcgConstraint;
            this.layoutControl1.Size = new System.Drawing.Size(815, 383);
            this.layoutControl1.TabIndex = 12;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnSelectCars
            // 
            this.btnSelectCars.Location = new System.Drawing.Point(409, 357);
            this.btnSelectCars.Name = "btnSelectCars";
            this.btnSelectCars.Size = new System.Drawing.Size(394, 22);
            this.btnSelectCars.StyleController = this.layoutControl1;
            this.btnSelectCars.TabIndex = 58;
            this.btnSelectCars.Text = "Вывести все";
            this.btnSelectCars.Click += new System.EventHandler(this.btnSelectCars_Click);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(17, 108);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(781, 29);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // autoCompleteEdit3
            // 
            this.autoCompleteEdit3.AutoCompleteTypeCode = "ConstraintReason";
            this.autoCompleteEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "ConstraintReason", true));
            this.autoCompleteEdit3.Location = new System.Drawing.Point(96, 307);
            this.autoCompleteEdit3.Name = "autoCompleteEdit3";
            this.autoCompleteEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.autoCompleteEdit3.Properties.Sorted = true;
            this.autoCompleteEdit3.Size = new System.Drawing.Size(681, 20);
            this.autoCompleteEdit3.StyleController = this.layoutControl1;
            this.autoCompleteEdit3.TabIndex = 17;
            // 
            // dteInspectorate
            // 
            this.dteInspectorate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dteInspectorate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Inspectorate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteInspectorate.Location = new System.Drawing.Point(96, 333);
            this.dteInspectorate.Name = "dteInspectorate";
            this.dteInspectorate.Properties.ReadOnly = true;
            this.dteInspectorate.Size = new System.Drawing.Size(707, 20);
            this.dteInspectorate.StyleController = this.layoutControl1;
            this.dteInspectorate.TabIndex = 16;
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Forms.CarConstraintEditViewModel);
            // 
            // autoCompleteEdit2
            // 
            this.autoCompleteEdit2.AutoCompleteTypeCode = "ConstraintOrganisationName";
            this.autoCompleteEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OrganisationName", true));
            this.autoCompleteEdit2.Location = new System.Drawing.Point(155, 36);
            this.autoCompleteEdit2.Name = "autoCompleteEdit2";
            this.autoCompleteEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.autoCompleteEdit2.Properties.Sorted = true;
            this.autoCompleteEdit2.Size = new System.Drawing.Size(648, 20);
            this.autoCompleteEdit2.StyleController = this.layoutControl1;
            this.autoCompleteEdit2.TabIndex = 16;
            // 
            // autoCompleteEdit1
            // 
            this.autoCompleteEdit1.AutoCompleteTypeCode = "ConstraintDocumentType";
            this.autoCompleteEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DocumentType", true));
            this.autoCompleteEdit1.Location = new System.Drawing.Point(328, 12);
            this.autoCompleteEdit1.Name = "autoCompleteEdit1";
            this.autoCompleteEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.autoCompleteEdit1.Properties.Sorted = true;
            this.autoCompleteEdit1.Size = new System.Drawing.Size(253, 20);
            this.autoCompleteEdit1.StyleController = this.layoutControl1;
            this.autoCompleteEdit1.TabIndex = 16;
            // 
            // dataTextEdit1
            // 
            this.dataTextEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DocumentNumber", true));
            this.dataTextEdit1.Location = new System.Drawing.Point(621, 12);
            this.dataTextEdit1.Name = "dataTextEdit1";
            this.dataTextEdit1.Size = new System.Drawing.Size(182, 20);
            this.dataTextEdit1.StyleController = this.layoutControl1;
            this.dataTextEdit1.TabIndex = 15;
            // 
            // gcData
            // 
            this.gcData.DataCollection = null;
            this.gcData.DataSource = this.checkedItemBindingSource;
            this.gcData.Location = new System.Drawing.Point(17, 141);
            this.gcData.MainView = this.gridView1;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(781, 157);
            this.gcData.TabIndex = 15;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // checkedItemBindingSource
            // 
            this.checkedItemBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarConstraintCarConstraintType);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colIsRemoved,
            this.colRemovalDate,
            this.colRemovalReason,
            this.colInspectorText});
            this.gridView1.GridControl = this.gcData;
            this.gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = true;
            this.gridView1.OptionsBehavior.ReadOnly = false;
            this.gridView1.OptionsView.ColumnAutoWidth = true;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colInspectorText, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colName
            // 
            this.colName.Caption = "Вид ограничения";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 293;
            // 
            // colIsRemoved
            // 
            this.colIsRemoved.Caption = "Ограничение снято";
            this.colIsRemoved.FieldName = "IsRemoved";
            this.colIsRemoved.Name = "colIsRemoved";
            this.colIsRemoved.OptionsColumn.AllowFocus = false;
            this.colIsRemoved.OptionsColumn.ReadOnly = true;
            this.colIsRemoved.Visible = true;
            this.colIsRemoved.VisibleIndex = 1;
            this.colIsRemoved.Width = 114;
            // 
            // colRemovalDate
            // 
            this.colRemovalDate.Caption = "Дата снятия";
            this.colRemovalDate.FieldName = "RemovalDate";
            this.colRemovalDate.Name = "colRemovalDate";
            this.colRemovalDate.OptionsColumn.AllowFocus = false;
            this.colRemovalDate.OptionsColumn.ReadOnly = true;
            this.colRemovalDate.Visible = true;
            this.colRemovalDate.VisibleIndex = 2;
            this.colRemovalDate.Width = 82;
            // 
            // colRemovalReason
            // 
            this.colRemovalReason.Caption = "Причина снятия";
            this.colRemovalReason.FieldName = "RemovalReason";
            this.colRemovalReason.Name = "colRemovalReason";
            this.colRemovalReason.OptionsColumn.AllowFocus = false;
            this.colRemovalReason.OptionsColumn.ReadOnly = true;
            this.colRemovalReason.Visible = true;
            this.colRemovalReason.VisibleIndex = 3;
            this.colRemovalReason.Width = 185;
            // 
            // colInspectorText
            // 
            this.colInspectorText.Caption = "Инспектор, снявший ограничение";
            this.colInspectorText.FieldName = "InspectorText";
            this.colInspectorText.Name = "colInspectorText";
            this.colInspectorText.OptionsColumn.AllowFocus = false;
            this.colInspectorText.OptionsColumn.ReadOnly = true;
            this.colInspectorText.Visible = true;
            this.colInspectorText.VisibleIndex = 4;
            this.colInspectorText.Width = 89;
            // 
            // imageControlConstraint
            // 
            this.imageControlConstraint.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.imageControlConstraint.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "ImageControlModelConstraint", true));
            this.imageControlConstraint.Location = new System.Drawing.Point(781, 307);
            this.imageControlConstraint.Margin = new System.Windows.Forms.Padding(0);
            this.imageControlConstraint.MinimumSize = new System.Drawing.Size(22, 22);
            this.imageControlConstraint.Name = "imageControlConstraint";
            this.imageControlConstraint.Size = new System.Drawing.Size(22, 22);
            this.imageControlConstraint.TabIndex = 24;
            this.imageControlConstraint.ViewModel = null;
            // 
            // cbForAll
            // 
            this.cbForAll.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "ForAll", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbForAll.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "EnableForAllCheckbox", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbForAll.Location = new System.Drawing.Point(93, 357);
            this.cbForAll.Name = "cbForAll";
            this.cbForAll.Properties.Caption = "";
            this.cbForAll.Size = new System.Drawing.Size(312, 19);
            this.cbForAll.StyleController = this.layoutControl1;
            this.cbForAll.TabIndex = 6;
            // 
            // dtConstraintType
            // 
            this.dtConstraintType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "CarConstraintType", true));
            this.dtConstraintType.Location = new System.Drawing.Point(155, 60);
            this.dtConstraintType.Name = "dtConstraintType";
            this.dtConstraintType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtConstraintType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.dtConstraintType.Properties.DataSource = this.carConstraintTypeBindingSource;
            this.dtConstraintType.Properties.DisplayMember = "Name";
            this.dtConstraintType.Properties.NullText = "";
            this.dtConstraintType.Size = new System.Drawing.Size(648, 20);
            this.dtConstraintType.StyleController = this.layoutControl1;
            this.dtConstraintType.TabIndex = 5;
            // 
            // carConstraintTypeBindingSource
            // 
            this.carConstraintTypeBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarConstraintType);
            // 
            // dtConstraintDate
            // 
            this.dtConstraintDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "ConstraintDate", true));
            this.dtConstraintDate.EditValue = null;
            this.dtConstraintDate.Location = new System.Drawing.Point(155, 12);
            this.dtConstraintDate.Name = "dtConstraintDate";
            this.dtConstraintDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtConstraintDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtConstraintDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtConstraintDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtConstraintDate.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtConstraintDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtConstraintDate.Size = new System.Drawing.Size(79, 20);
            this.dtConstraintDate.StyleController = this.layoutControl1;
            this.dtConstraintDate.TabIndex = 4;
            // 
            // lcgConstraint
            // 
            this.lcgConstraint.CustomizationFormText = "layoutControlGroup1";
            this.lcgConstraint.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgConstraint.GroupBordersVisible = false;
            this.lcgConstraint.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.emptySpaceItem2,
            this.layoutControlItem10,
            this.lciOldConstraintType,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem4,
            this.lciInspectorate,
            this.layoutControlItem6,
            this.layoutControlItem14,
            this.lcgConstraintType,
            this.lcCarSelect});
            this.lcgConstraint.Location = new System.Drawing.Point(0, 0);
            this.lcgConstraint.Name = "lcgConstraint";
            this.lcgConstraint.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 0);
            this.lcgConstraint.Size = new System.Drawing.Size(815, 383);
            this.lcgConstraint.Text = "lcgConstraint";
            this.lcgConstraint.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dtConstraintDate;
            this.layoutControlItem2.CustomizationFormText = "Дата снятия";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(234, 24);
            this.layoutControlItem2.Text = "Дата наложения";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(140, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 371);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(795, 2);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.dataTextEdit1;
            this.layoutControlItem10.CustomizationFormText = "Номер";
            this.layoutControlItem10.Location = new System.Drawing.Point(573, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem10.Text = "Номер";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(31, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // lciOldConstraintType
            // 
            this.lciOldConstraintType.Control = this.dtConstraintType;
            this.lciOldConstraintType.CustomizationFormText = "Вид ограничения";
            this.lciOldConstraintType.DataBindings.Add(new System.Windows.Forms.Binding("Visibility", this.viewModelBindingSource, "IsManyConstraintsOnCar", true));
            this.lciOldConstraintType.Location = new System.Drawing.Point(0, 48);
            this.lciOldConstraintType.Name = "lciOldConstraintType";
            this.lciOldConstraintType.Size = new System.Drawing.Size(795, 24);
            this.lciOldConstraintType.Text = "Вид ограничения";
            this.lciOldConstraintType.TextSize = new System.Drawing.Size(140, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.autoCompleteEdit1;
            this.layoutControlItem11.CustomizationFormText = "Вид документа";
            this.layoutControlItem11.Location = new System.Drawing.Point(234, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(339, 24);
            this.layoutControlItem11.Text = "Вид документа";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(77, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.autoCompleteEdit2;
            this.layoutControlItem12.CustomizationFormText = "Наим-е организации";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(795, 24);
            this.layoutControlItem12.Text = "Наименование организации";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(140, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cbForAll;
            this.layoutControlItem4.CustomizationFormText = "Для всех машин";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 345);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(397, 26);
            this.layoutControlItem4.Text = "Для всех машин";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(81, 13);
            this.layoutControlItem4.TextToControlDistance = 0;
            // 
            // lciInspectorate
            // 
            this.lciInspectorate.Control = this.dteInspectorate;
            this.lciInspectorate.CustomizationFormText = "Инспекция";
            this.lciInspectorate.Location = new System.Drawing.Point(0, 321);
            this.lciInspectorate.Name = "lciInspectorate";
            this.lciInspectorate.Size = new System.Drawing.Size(795, 24);
            this.lciInspectorate.Text = "Инспекция";
            this.lciInspectorate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciInspectorate.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciInspectorate.TextSize = new System.Drawing.Size(81, 13);
            this.lciInspectorate.TextToControlDistance = 3;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.imageControlConstraint;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(769, 295);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.autoCompleteEdit3;
            this.layoutControlItem14.CustomizationFormText = "Причина";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 295);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(769, 26);
            this.layoutControlItem14.Text = "Причина";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(81, 13);
            this.layoutControlItem14.TextToControlDistance = 3;
            // 
            // lcgConstraintType
            // 
            this.lcgConstraintType.CustomizationFormText = "Вид ограничения";
            this.lcgConstraintType.DataBindings.Add(new System.Windows.Forms.Binding("Visibility", this.viewModelBindingSource, "IsManyConstraintsOnCar", true));
            this.lcgConstraintType.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNewConstraintType,
            this.lciBarLayout});
            this.lcgConstraintType.Location = new System.Drawing.Point(0, 72);
            this.lcgConstraintType.Name = "lcgConstraintType";
            this.lcgConstraintType.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgConstraintType.Size = new System.Drawing.Size(795, 223);
            this.lcgConstraintType.Text = "Наложенные ограничения";
            // 
            // lciNewConstraintType
            // 
            this.lciNewConstraintType.Control = this.gcData;
            this.lciNewConstraintType.CustomizationFormText = "lciNewConstraintType";
            this.lciNewConstraintType.DataBindings.Add(new System.Windows.Forms.Binding("Visibility", this.viewModelBindingSource, "IsManyConstraintsOnCar", true));
            this.lciNewConstraintType.Location = new System.Drawing.Point(0, 33);
            this.lciNewConstraintType.Name = "lciNewConstraintType";
            this.lciNewConstraintType.Size = new System.Drawing.Size(785, 161);
            this.lciNewConstraintType.Text = "Вид ограничения";
            this.lciNewConstraintType.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciNewConstraintType.TextSize = new System.Drawing.Size(0, 0);
            this.lciNewConstraintType.TextToControlDistance = 0;
            this.lciNewConstraintType.TextVisible = false;
            // 
            // lciBarLayout
            // 
            this.lciBarLayout.Control = this.standaloneBarDockControl1;
            this.lciBarLayout.CustomizationFormText = "lciBarLayout";
            this.lciBarLayout.Location = new System.Drawing.Point(0, 0);
            this.lciBarLayout.Name = "lciBarLayout";
            this.lciBarLayout.Size = new System.Drawing.Size(785, 33);
            this.lciBarLayout.Text = "lciBarLayout";
            this.lciBarLayout.TextSize = new System.Drawing.Size(0, 0);
            this.lciBarLayout.TextToControlDistance = 0;
            this.lciBarLayout.TextVisible = false;
            // 
            // lcCarSelect
            // 
            this.lcCarSelect.Control = this.btnSelectCars;
            this.lcCarSelect.CustomizationFormText = "layoutControlItem1";
            this.lcCarSelect.Location = new System.Drawing.Point(397, 345);
            this.lcCarSelect.Name = "lcCarSelect";
            this.lcCarSelect.Size = new System.Drawing.Size(398, 26);
            this.lcCarSelect.Text = "lcCarSelect";
            this.lcCarSelect.TextSize = new System.Drawing.Size(0, 0);
            this.lcCarSelect.TextToControlDistance = 0;
            this.lcCarSelect.TextVisible = false;
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Location = new System.Drawing.Point(0, 522);
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(815, 36);
            this.editFormButtonsControl1.TabIndex = 13;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.teRemovalInspector);
            this.layoutControl2.Controls.Add(this.teRemovalReason);
            this.layoutControl2.Controls.Add(this.dtRemovalDate);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl2.Location = new System.Drawing.Point(0, 383);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(821, 178, 250, 350);
            this.layoutControl2.Root = this.lcgRemoval;
            this.layoutControl2.Size = new System.Drawing.Size(815, 136);
            this.layoutControl2.TabIndex = 14;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // teRemovalInspector
            // 
            this.teRemovalInspector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teRemovalInspector.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "RemovalInspector", true));
            this.teRemovalInspector.Location = new System.Drawing.Point(272, 2);
            this.teRemovalInspector.Name = "teRemovalInspector";
            this.teRemovalInspector.Size = new System.Drawing.Size(531, 20);
            this.teRemovalInspector.StyleController = this.layoutControl2;
            this.teRemovalInspector.TabIndex = 15;
            // 
            // teRemovalReason
            // 
            this.teRemovalReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teRemovalReason.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "RemovalReason", true));
            this.teRemovalReason.Location = new System.Drawing.Point(96, 26);
            this.teRemovalReason.Name = "teRemovalReason";
            this.teRemovalReason.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.teRemovalReason.Size = new System.Drawing.Size(707, 97);
            this.teRemovalReason.StyleController = this.layoutControl2;
            this.teRemovalReason.TabIndex = 14;
            // 
            // dtRemovalDate
            // 
            this.dtRemovalDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "RemovalDate", true));
            this.dtRemovalDate.EditValue = null;
            this.dtRemovalDate.Location = new System.Drawing.Point(96, 2);
            this.dtRemovalDate.Name = "dtRemovalDate";
            this.dtRemovalDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtRemovalDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtRemovalDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtRemovalDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtRemovalDate.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtRemovalDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtRemovalDate.Size = new System.Drawing.Size(89, 20);
            this.dtRemovalDate.StyleController = this.layoutControl2;
            this.dtRemovalDate.TabIndex = 14;
            // 
            // lcgRemoval
            // 
            this.lcgRemoval.CustomizationFormText = "layoutControlGroup2";
            this.lcgRemoval.DataBindings.Add(new System.Windows.Forms.Binding("Visibility", this.viewModelBindingSource, "HasRemoval", true));
            this.lcgRemoval.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgRemoval.GroupBordersVisible = false;
            this.lcgRemoval.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRemovalDate,
            this.lciRemovalReason,
            this.layoutControlItem7,
            this.emptySpaceItem1});
            this.lcgRemoval.Location = new System.Drawing.Point(0, 0);
            this.lcgRemoval.Name = "lcgRemoval";
            this.lcgRemoval.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 10);
            this.lcgRemoval.Size = new System.Drawing.Size(815, 136);
            this.lcgRemoval.Text = "lcgRemoval";
            this.lcgRemoval.TextVisible = false;
            // 
            // lciRemovalDate
            // 
            this.lciRemovalDate.Control = this.dtRemovalDate;
            this.lciRemovalDate.CustomizationFormText = "Дата снятия";
            this.lciRemovalDate.ImageToTextDistance = 3;
            this.lciRemovalDate.Location = new System.Drawing.Point(0, 0);
            this.lciRemovalDate.Name = "lciRemovalDate";
            this.lciRemovalDate.Size = new System.Drawing.Size(177, 24);
            this.lciRemovalDate.Text = "Дата снятия";
            this.lciRemovalDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciRemovalDate.TextSize = new System.Drawing.Size(81, 13);
            this.lciRemovalDate.TextToControlDistance = 3;
            // 
            // lciRemovalReason
            // 
            this.lciRemovalReason.Control = this.teRemovalReason;
            this.lciRemovalReason.CustomizationFormText = "Причина снятия";
            this.lciRemovalReason.Location = new System.Drawing.Point(0, 24);
            this.lciRemovalReason.Name = "lciRemovalReason";
            this.lciRemovalReason.Size = new System.Drawing.Size(795, 101);
            this.lciRemovalReason.Text = "Причина снятия";
            this.lciRemovalReason.TextSize = new System.Drawing.Size(81, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.teRemovalInspector;
            this.layoutControlItem7.CustomizationFormText = "Инспектор";
            this.layoutControlItem7.Location = new System.Drawing.Point(177, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItem7.Size = new System.Drawing.Size(618, 24);
            this.layoutControlItem7.Text = "Инспектор";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 125);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(795, 1);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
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
            this.bmData.DockControls.Add(this.standaloneBarDockControl1);
            this.bmData.Form = this;
            this.bmData.MaxItemId = 0;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(815, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 558);
            this.barDockControlBottom.Size = new System.Drawing.Size(815, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 558);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(815, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 558);
            // 
            // CarConstraintEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 558);
            this.Controls.Add(this.layoutControl2);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CarConstraintEditWinForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Ограничение";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteInspectorate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtConstraintType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carConstraintTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtConstraintDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtConstraintDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgConstraint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOldConstraintType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInspectorate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgConstraintType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewConstraintType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBarLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcCarSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teRemovalInspector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRemovalReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRemovalDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRemovalDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRemoval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemovalDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemovalReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
