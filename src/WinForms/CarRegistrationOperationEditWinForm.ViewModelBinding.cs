/*
 * Edit form for a car registration operation that binds a CarRegistrationOperationEditViewModel to
 * DevExpress editors and layout groups. The constructor sets up the controls that do not depend on
 * data: mandatory marks, tooltip, screen-fitted size, range checks and region-specific print
 * items. CreateEditViewModel then builds the view model, points every binding source at the model,
 * car and lookup collections, and applies the read-only state. It also subscribes to changes on
 * the view model, the car and three lookup collections. The handlers keep unbound check editors,
 * print items, leasing and mark sources and the engine model combo in step with those changes. The
 * interface properties hand out a new child form on each access for payments, charges, violations,
 * car info and stealing records.
 */
namespace IS.DaldeNia.UI.Registration.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Layout.ViewInfo;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;

    using IS.DaldeNia.Core.Configuration;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.Platform.Common.Delegates;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.UI.Common;
    using IS.DaldeNia.UI.Common.Converters;
    using IS.DaldeNia.UI.Common.Helpers;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Common.Views;
    using IS.DaldeNia.UI.Common.WinControls;
    using IS.DaldeNia.UI.Payment.WinForms;
    using IS.DaldeNia.UI.Registration.ViewModels;
    using IS.DaldeNia.UI.Registration.Views;
    using IS.DaldeNia.Platform.DAL.Common;

    public partial class CarRegistrationOperationEditWinForm : FakeCarRegistrationOperationEditWinForm, ICarRegistrationOperationEditView
    {
        /// <summary>
        /// Sets up everything that does not need a view model; data binding waits for
        /// CreateEditViewModel.
        /// </summary>
        public CarRegistrationOperationEditWinForm()
        {
            this.InitializeComponent();
            // Both tab containers start on their first page, whatever page the designer left
            // selected.
            this.tcMain.SelectedTabPageIndex = 0;
            ((TabbedControlGroup)this.tcgDocuments).SelectedTabPageIndex = 0;
            ((BaseEdit)this.edEnginePowerLS).DataBindings["ForeColor"].Format += (x, y) =>
                {
                    // The ForeColor binding of the engine power editor receives a nullable bool;
                    // true turns the text red, while false, null or any non-bool value gives the
                    // normal control text colour.
                    var v = y;
                    v.Value = v.Value is bool?
                               (((bool?)(v.Value)) == true) ?
                               Color.Red
                               : SystemColors.ControlText : SystemColors.ControlText;
                };

            ((LayoutControlItem)this.lcElectronicPassportNumber).DataBindings["Visibility"].Format += Converters.ConvertVisiblity;
            
            // Marks operation mark, name and operation date as required fields on every form
            // instance.
            MdiManager.SetMandatory(this.edMark);
            MdiManager.SetMandatory(this.edName);
            MdiManager.SetMandatory(this.dtOperationDate);

            // The car issue year is required only when the client option asks for it; otherwise it
            // stays optional.
            if (ClientOptionManager.IsCarIssueYearRequired)
            {
                MdiManager.SetMandatory(this.seCarIssueYear);
            }

            // Standard tooltip shown above the control after 1000 ms and hidden after 5000 ms.
            this.toolTip = new DevExpress.Utils.ToolTipController
            {
                ToolTipType = DevExpress.Utils.ToolTipType.Standard,
                ToolTipStyle = DevExpress.Utils.ToolTipStyle.Default,
                ToolTipLocation = DevExpress.Utils.ToolTipLocation.TopCenter,
                AutoPopDelay = 5000,
                InitialDelay = 1000,
                Rounded = true,
                ShowBeak = true
            };

            // This test uses the designer size, before the fixed size below is applied, and turns
            // on vertical scrolling when that height plus a 45 pixel margin would not fit on the
            // primary screen.
            if (this.Size.Height + 45 > Screen.PrimaryScreen.Bounds.Height)
            {
                this.AutoScroll = true;
                this.VerticalScroll.Enabled = true;
                this.VerticalScroll.Visible = true;
                this.VScroll = true;
            }

            // Fixed starting size, then clamped to the primary screen: on a 768 pixel high screen,
            // 790 + 45 = 835 exceeds 768, so the height becomes 768 - 45 = 723.
            this.Size = new System.Drawing.Size(800, 790);

            if (this.Size.Height + 45 > Screen.PrimaryScreen.Bounds.Height)
            {
                this.AutoSize = false;
                this.Size = new Size(this.Size.Width, Screen.PrimaryScreen.Bounds.Height - 45);
            }

            // The same clamp for width with a 20 pixel margin: on an 800 pixel wide screen, 800 +
            // 20 > 800, so the width becomes 780.
            if (this.Size.Width + 20 > Screen.PrimaryScreen.Bounds.Width)
            {
                this.AutoSize = false;
                this.Size = new Size(Screen.PrimaryScreen.Bounds.Width - 20, this.Size.Height);
            }

            // These three numeric editors accept only values from 0 up to 99999999.99 inclusive.
            this.calcEdit1.Validating += (sender, e) =>
                {
                    Common.Helpers.ControlHelper.ControlRangeValidationEventHandler(sender, e, 0, 99999999.99M);
                };

            this.edEnginePowerLS.Validating += (sender, e) =>
            {
                Common.Helpers.ControlHelper.ControlRangeValidationEventHandler(sender, e, 0, 99999999.99M);
            };
            
            this.calcEdit3.Validating += (sender, e) =>
                {
                    Common.Helpers.ControlHelper.ControlRangeValidationEventHandler(sender, e, 0, 99999999.99M);
                };

            // The Belgorod statement print item is hidden for every other region.
            if (Current.RegionCode != (int)RussianRegion.БЕЛГОРОДСКАЯ_ОБЛАСТЬ)
            {
                this.biPrintStatementBelgorod.Visibility = BarItemVisibility.Never;
            }

            // The Bashkortostan statement item is forced visible only in that region; elsewhere it
            // keeps its designer visibility.
            if (Current.RegionCode == (int)RussianRegion.РЕСПУБЛИКА_БАШКОРТОСТАН)
            {
                this.biPrintStatementRB.Visibility = BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Sets every button of the lookup edit to the given state, including the dropdown button;
        /// an edit with no buttons is left unchanged.
        /// </summary>
        private void SetEnabledButton(DataLookUpEdit le, bool isEnabled)
        {
            for (int i = 0; i < le.Properties.Buttons.Count; i++)
            {
                le.Properties.Buttons[i].Enabled = isEnabled;
            }
        }

        /// <summary>
        /// Builds the view model, then wires the whole form to it, and returns the same instance to
        /// the caller.
        /// </summary>
        protected override IAbstractEditViewModel<CarOperation> CreateEditViewModel(ExecuteType executeType, CarOperation item, object[] properties)
        {
            this._viewModel = new CarRegistrationOperationEditViewModel(executeType, item, properties, this);
            // The flag is set before the check editors below are given their first values. When
            // ceIsGetGostaxByPSM_EditValueChanged fires during setup, it compares the values,
            // finds them equal and writes nothing back.
            this._initialize = true;
            this.biPsm.Enabled = ((CarRegistrationOperationEditViewModel)this._viewModel).AllowPrint;
            this.biPsm_Aug2015.Enabled = ((CarRegistrationOperationEditViewModel)this._viewModel).AllowPrint;
            this.biSubPrintSvr.Enabled = ((CarRegistrationOperationEditViewModel)this._viewModel).AllowPrint;
            this.ceGetMoneyOnReissueGRZ.EditValue = ((CarRegistrationOperationEditViewModel)this._viewModel).IsGetMoneyReissueGRZ;
            // First of two view model subscriptions: this one handles AllowPrint and HasLeasing,
            // and the one added further down handles the check-editor values.
            this._viewModel.PropertyChanged += this.PropertyChanged;
            this.ceIsGetGostaxByPSM.EditValue = ((CarRegistrationOperationEditViewModel)this._viewModel).IsGetMoneyByChagePSM;
            // Both layout controls switch read-only together, following the view model's
            // IsReadOnly.
            this.layoutControl1.OptionsView.IsReadOnly = this.layoutControl2.OptionsView.IsReadOnly = this._viewModel.IsReadOnly ? DefaultBoolean.True : DefaultBoolean.False;

            this.identityDocumentTypeBindingSource.DataSource = ((CarRegistrationOperationEditViewModel)this._viewModel).IdentityDocumentTypeCollection;
            this.ceCheckupTax.EditValue = ((CarRegistrationOperationEditViewModel)this._viewModel).CheckupTax;

            // The electronic passport group is shown only when the flag is true; when it is false,
            // the group keeps its designer visibility.
            if (((CarRegistrationOperationEditViewModel)this._viewModel).IsElectronicPassport)
            {
                this.lcgElectronicPassport.Visibility = LayoutVisibility.Always;
            }

            // In read-only mode, lookup buttons and date, mark and year editors are disabled. The
            // spinEdit4 button handler is detached, so its buttons no longer react.
            if (this._viewModel.IsReadOnly)
            {
                this.SetEnabledButton(this.lookUpEdit2, false);
                this.SetEnabledButton(this.lookUpEdit3, false);
                this.SetEnabledButton(this.lookUpEdit4, false);
                this.SetEnabledButton(this.lookUpEdit5, false);
                this.SetEnabledButton(this.lookUpEdit1, false);
                this.spinEdit4.ButtonClick -= this.spinEdit4_ButtonClick;
                this.seCarIssueYear.Enabled = false;
                this.edMark.Enabled = false;
                this.btnDelDiscardPsm.Enabled = false;
                this.btnDelDiscardSvr.Enabled = false;
                this.dtOperationDate.Enabled = false;
                this.dtRegistrationEndDate.Enabled = false;
            }

            // Second subscription; pushes IsGetMoneyByChagePSM, CheckupTax and
            // IsIssueGRZWithMembrane into check editors that have no data binding.
            this._viewModel.PropertyChanged += _viewModel_PropertyChanged;

            // The inspectorate code is shown only when adding a new operation.
            if (executeType != ExecuteType.Add)
            {
                this.lcInspectorateCode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            this.cbLeasing.Enabled = this.cbOsago.Enabled = !this._viewModel.IsReadOnly;

            this.btnReissueGRZ.Enabled = !this._viewModel.IsReadOnly;
            this.grzEdit2.Properties.ReadOnly = this._viewModel.IsReadOnly;
            this.checkEdit2.Properties.ReadOnly = this._viewModel.IsReadOnly;
            this.editFormButtonsControl1.ViewModel = this._viewModel;
            // The model, its car and the view model each get their own binding source; the buttons
            // control shares the view model source.
            this.modelBindingSource.DataSource = this._viewModel.Model;
            this.carBindingSource.DataSource = this._viewModel.Model.Car;
            this.viewModelBindingSource.DataSource = this._viewModel;

            this.markGroupBindingSource.DataSource = ((CarRegistrationOperationEditViewModel)this._viewModel).MarkGroupCollection;
            this.categoryBindingSource.DataSource = ((CarRegistrationOperationEditViewModel)this._viewModel).CategoryCollection;
            this.carSpecialNoteBindingSource.DataSource = ((CarRegistrationOperationEditViewModel)this._viewModel).CarSpecialNoteCollection;
            this.editFormButtonsControl1.ViewModelBindingSource = this.viewModelBindingSource;

            this.groupControl3.Enabled = !this._viewModel.IsReadOnly;

            this.groupControl2.Enabled = !this._viewModel.IsReadOnly;

            this.SetLeasingTab();

            // When leasing exists, the documents tab group opens on its second page (index 1)
            // instead of the first.
            if (((CarRegistrationOperationEditViewModel)this._viewModel).HasLeasing)
            {
                this.tcgDocuments.SelectedTabPageIndex = 1;
            }

            // The leasing and mark sources are filled only when the car and the related object
            // exist; otherwise they stay empty until CarPropertyChanged fills them.
            if (this._viewModel.Model.Car != null
                && this._viewModel.Model.Car.Leasing != null)
            {
                this.leasingBindingSource.DataSource = this._viewModel.Model.Car.Leasing;
            }

            if (this._viewModel.Model.Car != null
                && this._viewModel.Model.Car.Mark != null)
            {
                this.markBindingSource.DataSource = this._viewModel.Model.Car.Mark;
            }

            // Keeps the leasing and mark sources current when the car's Leasing or Mark is
            // replaced; this line reads Model.Car directly.
            this._viewModel.Model.Car.PropertyChanged += this.CarPropertyChanged;

            // The factory and certificate sources are bound to each collection's SourceCollection,
            // and they are rebound whenever the collection reports a change.
            this.markOriginFactoryBindingSource.DataSource = ((CarRegistrationOperationEditViewModel)this._viewModel).MarkOriginFactoryCollection.SourceCollection;
            this.markOriginFactoryCertificateBindingSource.DataSource = ((CarRegistrationOperationEditViewModel)this._viewModel).MarkOriginFactoryCertificateCollection.SourceCollection;
            // The engine model combo holds a copied array rather than a binding, so
            // MarkEngineModelCollection_ListCollectionChanged has to rebuild it on every change.
            this.dataComboBoxEdit1.Properties.Items.AddRange(((CarRegistrationOperationEditViewModel)this._viewModel).MarkEngineModelCollection.OfType<MarkEngineModel>().ToArray());

            ((CarRegistrationOperationEditViewModel)this._viewModel).MarkOriginFactoryCollection.ListCollectionChanged += this.MarkOriginFactoryCollection_ListCollectionChanged;
            ((CarRegistrationOperationEditViewModel)this._viewModel).MarkOriginFactoryCertificateCollection.ListCollectionChanged += this.MarkOriginFactoryCertificateCollection_ListCollectionChanged;
            ((CarRegistrationOperationEditViewModel)this._viewModel).MarkEngineModelCollection.ListCollectionChanged += this.MarkEngineModelCollection_ListCollectionChanged;

            this.ownershipDocumentItemsControl1.DataContext = this._viewModel;
            this.aggregateDocumentItemsControl1.DataContext = this._viewModel;
            this.submittedDocumentItemsControl1.DataContext = this._viewModel;

            // Stores the inverse of the view model's IsReissueGRZ before
            // VisibleElementOnReIssueGRZ runs.
            this.isReissueGRZ = !((CarRegistrationOperationEditViewModel)this._viewModel).IsReissueGRZ;

            this.ceIssueGRZWithMembrane.EditValue = ((CarRegistrationOperationEditViewModel)this._viewModel).IsIssueGRZWithMembrane;
            this.VisibleElementOnReIssueGRZ();

            // Runs the mortgagee selection handler once with a null sender and null event
            // arguments.
            this.cbLeasingIsMortgagee_SelectedIndexChanged(null, null);
            // Applies ButtonDisabler to the lookup, car number and engine model editors according
            // to the execute type.
            ButtonDisabler.SetDisabledButtons(executeType, this.lookUpEdit5);
            ButtonDisabler.SetDisabledButtons(executeType, this.carNumberEdit3);
            ButtonDisabler.SetDisabledButtons(executeType, this.carNumberEdit6);
            ButtonDisabler.SetDisabledButtons(executeType, this.carNumberEdit2);
            ButtonDisabler.SetDisabledButtons(executeType, this.carNumberEdit5);
            ButtonDisabler.SetDisabledButtons(executeType, this.carNumberEdit4);
            ButtonDisabler.SetDisabledButtons(executeType, this.carNumberEdit1);
            ButtonDisabler.SetDisabledButtons(executeType, this.dataComboBoxEdit1);

            this.utilizationTypesBindingSource.DataSource = ((CarRegistrationOperationEditViewModel)this._viewModel).UtilizationTaxTypes;

            // Each registration and deregistration statement item is shown only when its matching
            // view model flag is true, and hidden otherwise.
            this.biPrintStatement1.Visibility = ((CarRegistrationOperationEditViewModel)this._viewModel).IsPrintRegistrationStatement1 ? BarItemVisibility.Always : BarItemVisibility.Never;
            this.biPrintStatement2.Visibility = ((CarRegistrationOperationEditViewModel)this._viewModel).IsPrintRegistrationStatement2 ? BarItemVisibility.Always : BarItemVisibility.Never;
            this.biPrintStatement3.Visibility = ((CarRegistrationOperationEditViewModel)this._viewModel).IsPrintRegistrationStatement3 ? BarItemVisibility.Always : BarItemVisibility.Never;
            this.biPrintStatement4.Visibility = ((CarRegistrationOperationEditViewModel)this._viewModel).IsPrintRegistrationStatement4 ? BarItemVisibility.Always : BarItemVisibility.Never;

            this.biPrintDeregStatement1.Visibility = ((CarRegistrationOperationEditViewModel)this._viewModel).IsPrintDeregistrationStatement1 ? BarItemVisibility.Always : BarItemVisibility.Never;
            this.biPrintDeregStatement2.Visibility = ((CarRegistrationOperationEditViewModel)this._viewModel).IsPrintDeregistrationStatement2 ? BarItemVisibility.Always : BarItemVisibility.Never;
            this.biPrintDeregStatement3.Visibility = ((CarRegistrationOperationEditViewModel)this._viewModel).IsPrintDeregistrationStatement3 ? BarItemVisibility.Always : BarItemVisibility.Never;
            this.biPrintDeregStatement4.Visibility = ((CarRegistrationOperationEditViewModel)this._viewModel).IsPrintDeregistrationStatement4 ? BarItemVisibility.Always : BarItemVisibility.Never;

            // Sets a fixed width of 98 for the special document number control.
            this.issuedSpecialDocumentPsm.SetSpecialDocumentNumberControlWidth(98);

            if (this._viewModel != null)
            {
                this.engineTypeBindingSource.DataSource = ((CarRegistrationOperationEditViewModel)this._viewModel).EngineTypes;
            }
            
            // The identity document mask is updated last, after all binding sources are assigned.
            this.UpdateMaskEmpoweredIdentityDocument();
            return this._viewModel;
        }

        /// <summary>
        /// Copies three view model values into their check editors by property name; every other
        /// name is ignored.
        /// </summary>
        private void _viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case  "IsGetMoneyByChagePSM":
                    this.ceIsGetGostaxByPSM.EditValue = ((CarRegistrationOperationEditViewModel)this._viewModel).IsGetMoneyByChagePSM;
                    break;
                case "CheckupTax":
                    this.ceCheckupTax.EditValue = ((CarRegistrationOperationEditViewModel)this._viewModel).CheckupTax;
                    break;
                case "IsIssueGRZWithMembrane":
                    this.ceIssueGRZWithMembrane.EditValue = ((CarRegistrationOperationEditViewModel)this._viewModel).IsIssueGRZWithMembrane;
                    break;

            }

        }

        /// <summary>
        /// Rebuilds the combo list from scratch. OfType drops any element that is not a
        /// MarkEngineModel, and clearing first prevents duplicate entries.
        /// </summary>
        private void MarkEngineModelCollection_ListCollectionChanged()
        {
            this.dataComboBoxEdit1.Properties.Items.Clear();
            this.dataComboBoxEdit1.Properties.Items.AddRange(((CarRegistrationOperationEditViewModel)this._viewModel).MarkEngineModelCollection.OfType<MarkEngineModel>().ToArray());
        }

        /// <summary>
        /// Rebinds to the certificate collection's SourceCollection after each change.
        /// </summary>
        private void MarkOriginFactoryCertificateCollection_ListCollectionChanged()
        {
            this.markOriginFactoryCertificateBindingSource.DataSource = ((CarRegistrationOperationEditViewModel)this._viewModel).MarkOriginFactoryCertificateCollection.SourceCollection;
        }

        /// <summary>
        /// Rebinds to the factory collection's SourceCollection after each change.
        /// </summary>
        private void MarkOriginFactoryCollection_ListCollectionChanged()
        {
            this.markOriginFactoryBindingSource.DataSource = ((CarRegistrationOperationEditViewModel)this._viewModel).MarkOriginFactoryCollection.SourceCollection;
        }

        /// <summary>
        /// Writes the check editor value back only after setup has started and only when it
        /// differs, which stops a loop with _viewModel_PropertyChanged. The cast expects EditValue
        /// to hold a bool.
        /// </summary>
        private void ceIsGetGostaxByPSM_EditValueChanged(object sender, EventArgs e)
        {
            if (this._initialize && ((CarRegistrationOperationEditViewModel)this._viewModel).IsGetMoneyByChagePSM != (bool)this.ceIsGetGostaxByPSM.EditValue)
            {
                ((CarRegistrationOperationEditViewModel)this._viewModel).IsGetMoneyByChagePSM = (bool)this.ceIsGetGostaxByPSM.EditValue;
            }
        }

        /// <summary>
        /// AllowPrint enables or disables the three print items together; HasLeasing reruns
        /// SetLeasingTab.
        /// </summary>
        private void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "AllowPrint":
                    this.biPsm.Enabled = ((CarRegistrationOperationEditViewModel)this._viewModel).AllowPrint;
                    this.biPsm_Aug2015.Enabled = ((CarRegistrationOperationEditViewModel)this._viewModel).AllowPrint;
                    this.biSubPrintSvr.Enabled = ((CarRegistrationOperationEditViewModel)this._viewModel).AllowPrint;
                    break;
                case "HasLeasing":
                        this.SetLeasingTab();
                    break;
            }
        }

        /// <summary>
        /// On a new Leasing or Mark, the matching source is cleared first and rebound only to a
        /// non-null value, so setting the value to null leaves it empty.
        /// </summary>
        private void CarPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Leasing":
                    this.leasingBindingSource.Clear();

                    if (this._viewModel.Model.Car.Leasing != null)
                    {
                        this.leasingBindingSource.DataSource = this._viewModel.Model.Car.Leasing;
                    }

                    break;
                case "Mark":
                    this.markBindingSource.Clear();

                    if (this._viewModel.Model.Car.Mark != null)
                    {
                        this.markBindingSource.DataSource = this._viewModel.Model.Car.Mark;
                    }

                    break;
            }
        }

        /// <summary>
        /// Each access creates a new payment document form; callers must not expect the same
        /// instance twice.
        /// </summary>
        IExecutableForm<PersonPaymentView> IEditOperationView.AddPaymentDocumentForm
        {
            get
            {
                return new PaymentDocumentEditWinForm();
            }
        }

        /// <summary>
        /// Each access creates a new payment data selection form.
        /// </summary>
        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm
        {
            get
            {
                return new PaymentDocumentDataSelectWinForm();
            }
        }

        /// <summary>
        /// Each access creates a new paid action form.
        /// </summary>
        IExecutableDataForm<Platform.Core.Data.PaidAction> IEditOperationView.ShowPaidActionsForm
        {
            get
            {
                return new Common.WinForms.PaidActionOperationDataForm();
            }
        }

        /// <summary>
        /// Each access creates a new charge selection form.
        /// </summary>
        IExecutableDataForm<GISGMPChargeView> IEditOperationView.SelectedChargeDataForm { get { return new Common.WinForms.SelectedChargeDataWinForm(); } }

        /// <summary>
        /// Each access creates a new administrative violation edit form.
        /// </summary>
        public IExecutableForm<AdministrativeViolation> AdministrativeViolationEditForm
        {
            get
            {
                return new UI.AdministrativeViolation.WinForms.AdministrativeViolationEditWinForm();
            }
        }

        /// <summary>
        /// Applies the car's GrzMask to the plate editor as a regular expression mask.
        /// </summary>
        public void SetMaskToGrz()
        {
            this.grzEdit1.Properties.Mask.EditMask = Core.Data.Car.GrzMask;
            this.grzEdit1.Properties.Mask.MaskType = MaskType.RegEx;
        }

        /// <summary>
        /// Switches the mask type to None only; EditMask keeps its last value, so SetMaskToGrz can
        /// turn the mask back on.
        /// </summary>
        public void DeleteMaskFromGrz()
        {
            this.grzEdit1.Properties.Mask.MaskType = MaskType.None;
        }

        /// <summary>
        /// Same regular expression mask, applied to the discarded plate editor.
        /// </summary>
        public void SetMaskToDiscardGrz()
        {
            this.grzEdit2.Properties.Mask.EditMask = Core.Data.Car.GrzMask; 
            this.grzEdit2.Properties.Mask.MaskType = MaskType.RegEx;
        }

        /// <summary>
        /// Turns off masking on the discarded plate editor and leaves its EditMask in place.
        /// </summary>
        public void DeleteMaskFromDiscardGrz()
        {
            this.grzEdit2.Properties.Mask.MaskType = MaskType.None;
        }

        /// <summary>
        /// Selects a page of the main tab control; the index must match one of its pages.
        /// </summary>
        public void ChangeTab(int index)
        {
            this.tcMain.SelectedTabPageIndex = index;
        }

        public void ChangeTabForSubmittedDocuments(int index)
        {
        }

        /// <summary>
        /// Each access opens a new car info form kept on top of other windows.
        /// </summary>
        public IExecutableForm<CarView> CarInfoForm
        {
            get
            {
                return new CarInfoWinForm() { TopMost = true };
            }
        }

        /// <summary>
        /// The stealing edit form is kept on top and receives a factory that builds a new car info
        /// form on each call; those inner forms are not set TopMost.
        /// </summary>
        public IExecutableForm<Stealing> StealingEditForm
        {
            get
            {
                return new UI.Stealing.WinForms.StealingEditWinForm(() =>
                    {
                        return new CarInfoWinForm();
                    }) { TopMost = true };
            }
        }
    }
}
