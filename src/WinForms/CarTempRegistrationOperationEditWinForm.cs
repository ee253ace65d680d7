/*
 * Edits a vehicle's temporary-registration operation through a view model. CreateEditViewModel
 * builds the view model and points the form's binding sources at it, at its model, at the model's
 * owner and leasing objects, and at the category list. PropertyChanged handlers on the model
 * re-point those sources when the owner or leasing object is replaced, and blank the plate editor
 * when the plate number is emptied. The Load handler then focuses the plate editor or the
 * deregistration date, depending on a flag set from the properties array. The view-interface
 * members hand out fresh child forms and let the view model switch the plate mask and show hints
 * beside the aggregate-number editors.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Payment.WinForms;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.Core.Data.Enum;
using IS.DaldeNia.UI.Common.WinForms;
using DevExpress.XtraEditors;
using AggregateType = IS.DaldeNia.Core.Data.Enum.AggregateType;


namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarTempRegistrationOperationEditWinForm : FakeCarTempRegistrationOperationEditWinForm, ITempRegistrationOperationEditView
    {
        private CarTempRegistrationOperationEditViewModel _viewModel;
        private DevExpress.Utils.ToolTipController toolTip;
        /// <summary>
        /// Cleared in CreateEditViewModel in deregistration mode; the Load handler reads it to
        /// choose which editor gets first focus.
        /// </summary>
        private bool _needFocusGrz = true;

        public CarTempRegistrationOperationEditWinForm()
        {
            InitializeComponent();
            MdiManager.SetMandatory(edMark);
            MdiManager.SetMandatory(edName);
            MdiManager.SetMandatory(edIssueYear);
            MdiManager.SetMandatory(edGrz);
            MdiManager.SetMandatory(dtOperationDate);

            // One controller serves both tooltip methods, so only one hint is shown at a time;
            // hints appear after 1000 ms and hide after 5000 ms.
            toolTip = new DevExpress.Utils.ToolTipController();
            toolTip.ToolTipType = DevExpress.Utils.ToolTipType.Standard;
            toolTip.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Default;
            toolTip.ToolTipLocation = DevExpress.Utils.ToolTipLocation.Fixed;
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.Rounded = true;
            toolTip.ShowBeak = true;
            // Moving focus into the mark editor does not raise validation on the control that is
            // losing focus.
            edMark.CausesValidation = false;
        }

        protected override IAbstractEditViewModel<TempRegistrationOperation> CreateEditViewModel(ExecuteType executeType, TempRegistrationOperation item, object[] properties)
        {
            _viewModel = new CarTempRegistrationOperationEditViewModel(executeType, item, this, properties);

            // The layout is made read-only and the leasing button is disabled together, so a
            // read-only operation cannot be edited or have its leasing group toggled.
            editFormButtonsControl1.ViewModel = _viewModel;
            layoutControl1.OptionsView.IsReadOnly = _viewModel.IsReadOnly
                                                                          ? DefaultBoolean.True
                                                                          : DefaultBoolean.False;
            btnLeasing.Enabled = !_viewModel.IsReadOnly;
            // Supplies the rows for the category lookup, which shows their Code column.
            categoryBindingSource.DataSource = _viewModel.CategoryCollection;
            modelBindingSource.DataSource = _viewModel.Model;
            viewModelBindingSource.DataSource = _viewModel;
            // Without an owner, this source keeps the designer's type-only data source until the
            // handler below gives it an owner object.
            if (_viewModel.Model.TempRegistrationOwner != null)
            {
                tempRegistrationOwnerBindingSource.DataSource = _viewModel.Model.TempRegistrationOwner;
            }
            // The owner fields (address, phone, INN and so on) are bound to this separate source,
            // so it must follow the model when the owner object is replaced; a null owner leaves
            // the previous one bound.
            _viewModel.Model.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "TempRegistrationOwner")
                {
                    if (_viewModel.Model != null && _viewModel.Model.TempRegistrationOwner != null)
                    {
                        tempRegistrationOwnerBindingSource.DataSource = _viewModel.Model.TempRegistrationOwner;
                    }
                }
            };

            if (_viewModel.Model != null && _viewModel.Model.TempRegistrationLeasing != null)
            {
                tempRegistrationLeasingBindingSource.DataSource = _viewModel.Model.TempRegistrationLeasing;

            }
            _viewModel.Model.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "TempRegistrationLeasing")
                {
                    // The source is emptied first, so when leasing becomes null the contract
                    // editors show nothing rather than the previous contract.
                    tempRegistrationLeasingBindingSource.Clear();
                    if (_viewModel.Model != null && _viewModel.Model.TempRegistrationLeasing != null)
                    {
                        tempRegistrationLeasingBindingSource.DataSource = _viewModel.Model.TempRegistrationLeasing;
                        
                    }
                }
            };
            _viewModel.Model.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "GRZNumber")
                {
                    // An empty plate number resets the masked editor's text so no leftover
                    // characters stay on screen.
                    var tempOperation = sender as TempRegistrationOperation;
                    if (tempOperation != null)
                    {
                        if (string.IsNullOrEmpty(tempOperation.GRZNumber))
                        {
                            edGrz.ResetText();
                        }
                    }
                }
            };
            
            
            editFormButtonsControl1.ViewModelBindingSource = viewModelBindingSource;
                // A two-element properties array carries a bool in its second slot; true switches
                // the form into deregistration mode. A non-bool value there throws
                // InvalidCastException.
                if (properties != null && properties.Length == 2)
                {
                    if((bool)properties[1])
                    {
                        _needFocusGrz = false;
                        _viewModel.IsDeregistration = true;
                    }
                }
            ButtonDisabler.SetDisabledButtons(executeType, dataLookUpEdit2);
            return _viewModel;
        }
        /// <summary>
        /// Each get creates a new form instance; the same holds for the other form-returning
        /// members below.
        /// </summary>
        public IExecutableForm<CheckupRegisteredCarOperation> PrintActOnMoreCarEditForm
        {
            get
            {                                
                return new ActCheckupOnMoreCarEditWinForm();                
            }
        }

        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm
        {
            get { return new PaymentDocumentDataSelectWinForm(); }
        }

        IExecutableForm<PersonPaymentView> IEditOperationView.AddPaymentDocumentForm
        {
            get { return new PaymentDocumentEditWinForm(); }
        }

        IExecutableDataForm<GISGMPChargeView> IEditOperationView.SelectedChargeDataForm
        {
            get { return new SelectedChargeDataWinForm(); }
        }
        

        public IExecutableForm<EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm
        {
            // Nested forms are passed as factories, so they are only constructed if the statement
            // form calls them.
            get { return new EPGU.WinForms.EPGUCarRegistrationStatementEditWinForm(() => new InsuranceCompanyDataWinForm(),
                () => new NSI.WinForms.LeasingCompanyDataWinForm(),
                () => new CarInfoWinForm(),
                () => new Stealing.WinForms.StealingEditWinForm(() => new CarInfoWinForm()),
                () => new Stealing.WinForms.StealingSpecialDocumentEditWinForm()); }
        }
        public IExecutableForm<EPGUCarCheckupStatement> EPGUCarCheckupStatementEditForm
        {
            get
            {
                return new EPGU.WinForms.EPGUCarCheckupStatementEditWinForm(() => new InsuranceCompanyDataWinForm(),
                () => new Checkup.PrintDeclarationOnMoreCarWinForm(),
                () => new CheckupRegisteredCarOperationEditWinForm(),
                () => new CheckupOnGroupCarDataWinForm(),
                () => new CheckupOtherInspectorateEditWinForm(),
                () => new ActCheckupOnMoreCarEditWinForm(),
                () => new CarInfoWinForm(),
                () => new Stealing.WinForms.StealingEditWinForm(() => new CarInfoWinForm()),
                () => new Stealing.WinForms.StealingSpecialDocumentEditWinForm(),
                () => new RegisterCheckupOperationDataWinForm(),
                () => new RegisterCheckupOtherInspectorateDataWinForm());
            }
        }

        IExecutableDataForm<Platform.Core.Data.PaidAction> IEditOperationView.ShowPaidActionsForm
        {
            get { return new PaidActionOperationDataForm(); }
        }

        #region Методы ITempRegistrationOperationEditView

        /// <summary>
        /// Reapplies the regex mask from Car.GrzMask; paired with DeleteMaskFromGrz for switching
        /// between standard and non-standard plates.
        /// </summary>
        public void SetMaskToGrz()
        {
            edGrz.Properties.Mask.EditMask = Core.Data.Car.GrzMask;            
            edGrz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        }

        public void DeleteMaskFromGrz()
        {
            // Only the mask type is cleared; the mask text stays in place until SetMaskToGrz
            // overwrites it.
            edGrz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;            
        }
        public IExecutableForm<CarView> CarInfoForm
        {
            get { return new CarInfoWinForm(); }
        }
        public IExecutableForm<IS.DaldeNia.Core.Data.Stealing> StealingEditForm
        {
            get { return new Stealing.WinForms.StealingEditWinForm(() => new CarInfoWinForm()); }
        }
        #endregion
        
        private void btnLeasing_Click(object sender, EventArgs e)
        {
            // The leasing group's Expanded state is bound to this flag, so each click expands or
            // collapses the contract fields.
            _viewModel.HasTempRegistrationLeasing = !_viewModel.HasTempRegistrationLeasing;
        }
        private void CarTempRegistrationOperationEditWinForm_Load(object sender, EventArgs e)
        {
            // Automatic tab order is turned off so that setting TabIndex to 1 below decides which
            // editor leads the tab sequence.
            layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            layoutControl1.Select();
            if (_needFocusGrz)
            {
                edGrz.TabIndex = 1;
                edGrz.Focus();
            }
            else
            {
                // In deregistration mode the deregistration date leads the tab order, takes focus
                // and is highlighted yellow.
                currentDateEdit1.TabIndex = 1;
                currentDateEdit1.Focus();
                currentDateEdit1.BackColor = System.Drawing.Color.Yellow;
            }
        }

        private void statementButton_Click(object sender, EventArgs e)
        {
            // The button is visible only while the view model's HasEPGUStatement is true.
            _viewModel.OpenStatement();
        }
        public void RefreshCheckEditOtherNewTechnic(bool isNew)
        {

        }

        public void SetVisibleNewTechnic(bool Visible)
        {            
        }

        /// <summary>
        /// Detaches the five aggregate editors and the plate editor from the controller, so a new
        /// hint never shows alongside an old one.
        /// </summary>
        private void ToolTipsDisable()
        {
            toolTip.RemoveClientControl(carNumberEdit1);
            toolTip.RemoveClientControl(carNumberEdit2);
            toolTip.RemoveClientControl(carNumberEdit4);
            toolTip.RemoveClientControl(carNumberEdit5);
            toolTip.RemoveClientControl(carNumberEdit6);
            toolTip.RemoveClientControl(edGrz);
        }
        /// <summary>
        /// Maps an aggregate type code to its editor and shows the hint there. For example,
        /// EngineNumber targets carNumberEdit2, which is bound to EngineNumber. Any code not listed
        /// returns without touching existing hints.
        /// </summary>
        public void ShowAggregateToolTip(string text, long aggregateType)
        {
            object tmp = null;
            switch ((AggregateType)aggregateType)
            {
                // The identification-number hint goes to carNumberEdit6, which is bound to
                // WorkNumber.
                case AggregateType.VehicleIdentificationNumber:
                    tmp = carNumberEdit6;
                    break;
                case AggregateType.OtherAxleNumber:
                    tmp = carNumberEdit1;
                    break;
                case AggregateType.MainAxleNumber:
                    tmp = carNumberEdit4;
                    break;
                case AggregateType.EngineNumber:
                    tmp = carNumberEdit2;
                    break;
                case AggregateType.TransmissionNumber:
                    tmp = carNumberEdit5;
                    break;
                default:
                    return;
            }
            ToolTipsDisable();

            toolTip.SetToolTip(tmp as Control, text);

            // Invoke runs ShowHint on the form's UI thread, which requires the form's handle to
            // exist.
            Invoke(new MethodInvoker(() => toolTip.ShowHint(text, tmp as Control, ToolTipLocation.Fixed)));


        }

        /// <summary>
        /// Works like ShowAggregateToolTip, but it handles only the plate-number document type and
        /// calls ShowHint directly, so it must be called on the UI thread.
        /// </summary>
        public void ShowSpecialDocumentToolTip(string text, long specialDocumentType)
        {
            object tmp = null;
            switch (specialDocumentType)
            {
                case (int)SpecialDocumentType.GRZ:
                    tmp = edGrz;
                    break;
                default:
                    return;
            }
            ToolTipsDisable();
            
            toolTip.SetToolTip(tmp as Control, text);
            toolTip.ShowHint(text, tmp as Control, ToolTipLocation.Fixed);
        }



        /// <summary>
        /// The designer disallows null input on this lookup, so its Delete button is the way to
        /// clear the category, and it does so through the model.
        /// </summary>
        private void dataLookUpEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var button = e.Button;
            if(button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                _viewModel.Model.Category = null;
            }
        }
        
    }
}
