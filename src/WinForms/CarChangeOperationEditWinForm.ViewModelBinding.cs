/*
 * Connects this operation edit form to a CarChangeOperationEditViewModel and supplies the child
 * forms that the view model opens through the view interfaces. CreateEditViewModel builds the view
 * model and keeps it in _viewModel. It sets control state from the view model's flags, attaches
 * the binding sources, and subscribes to PropertyChanged and collection events so later changes
 * reach the checkboxes, print buttons and engine-model list. Most other handlers push edits the
 * other way: the checkup-tax checkbox writes CheckupTax, and choices in the special-note and
 * change-reason lookups are appended to SvrNotes and ChangeReason. Handlers that read _viewModel
 * expect CreateEditViewModel to have run first.
 */
namespace IS.DaldeNia.UI.Registration.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.DAL.GISGMP;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.Platform.Common;
    using IS.DaldeNia.Platform.Common.Delegates;
    using IS.DaldeNia.Platform.Core.Data;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.Platform.DAL.Common;
    using IS.DaldeNia.UI.AdministrativeViolation.WinForms;
    using IS.DaldeNia.UI.Common;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Common.Views;
    using IS.DaldeNia.UI.Common.WinForms;
    using IS.DaldeNia.UI.EPGU.WinForms;
    using IS.DaldeNia.UI.NSI.WinForms;
    using IS.DaldeNia.UI.Payment.WinForms;
    using IS.DaldeNia.UI.Registration.ViewModels;
    using IS.DaldeNia.UI.Registration.Views;
    using IS.DaldeNia.UI.SpecialDocument.ViewModels;
    using IS.DaldeNia.UI.Stealing.WinForms;

    /// <summary>
    /// Форма "Перерегистрация ТС"
    /// </summary>
    public partial class CarChangeOperationEditWinForm : FakeCarChangeOperationEditWinForm,
                                                 ICarRegistrationOperationEditView,
                                                 ISpecialProductionWriteOffable
    {
        protected override IAbstractEditViewModel<CarOperation> CreateEditViewModel(ExecuteType executeType, CarOperation item, params object[] properties)
        {
            // The view model gets this form as its view, so it can call back into the members
            // below, such as the form factories, ChangeTab and the GRZ mask methods.
            _viewModel = new CarChangeOperationEditViewModel(executeType, item, properties, this);

            // _initialize is set before any checkbox value is assigned. If those assignments raise
            // ceCheckupTax_EditValueChanged, the handler runs its comparison and writes back only
            // when the values differ.
            _initialize = true;

            // btnPrint starts enabled no matter what AllowPrint is, while the four bar items
            // follow AllowPrint. From the first AllowPrint change on, the PropertyChanged handler
            // makes btnPrint follow AllowPrint as well.
            btnPrint.Enabled = true;
            biPsm.Enabled = _viewModel.AllowPrint;
            biPsm_Aug2015.Enabled = _viewModel.AllowPrint;
            biPrintAggregate.Enabled = _viewModel.AllowPrint;
            biSubPrintSvr.Enabled = _viewModel.AllowPrint;
            if (_viewModel.IsLeasingOperation)
            {
                lcgLeasing.Visibility = LayoutVisibility.Always;
                // The click handler is attached only for leasing operations. sbAddNotes has no
                // other handler attached in this method.
                sbAddNotes.Click += (sender, e) => _viewModel.SetRemovalLeasingData();
                MdiManager.SetMandatory(deLeasingRemovalDate);
                MdiManager.SetMandatory(teRemovalReason);
            }
            ceIsGetMoneyOnReissueGRZ.EditValue = _viewModel.IsGetMoneyReissueGRZ;
            ceIsGetGostaxByPSM.EditValue = _viewModel.IsGetMoneyByChagePSM;
            identityDocumentTypeBindingSource.DataSource = _viewModel.IdentityDocumentTypeCollection;
            ceCheckupTax.EditValue = _viewModel.CheckupTax;
            // Outside reduplication the inspectorate code is hidden and the operation date is
            // mandatory. In reduplication the aggregate-number editors lose their buttons, and the
            // operation and registration end dates become read-only.
            if (executeType != ExecuteType.СReduplication)
            {
                lcInspectorateCode.Visibility = LayoutVisibility.Never;
                MdiManager.SetMandatory(dtOperationDate);
            }
            else
            {
                sbAddNotes.Enabled = false;
                edWorkNumber.Properties.Buttons.Clear();
                edEngineNumber.Properties.Buttons.Clear();
                edTransmissionNumber.Properties.Buttons.Clear();
                edMainAxleNumber.Properties.Buttons.Clear();
                edOtherAxleNumbers.Properties.Buttons.Clear();
                dtOperationDate.Enabled = false;
                dtRegistrationEndDate.Enabled = false;
            }

            // Only the four property names tested here are mirrored into controls. Any other
            // PropertyChanged notification is ignored by this handler.
            _viewModel.PropertyChanged += (sender, e) =>
                                              {
                                                  if (e.PropertyName == "AllowPrint")
                                                  {
                                                      btnPrint.Enabled = _viewModel.AllowPrint;
                                                      biPsm.Enabled = _viewModel.AllowPrint;
                                                      biPsm_Aug2015.Enabled = _viewModel.AllowPrint;
                                                      biPrintAggregate.Enabled = _viewModel.AllowPrint;
                                                      biSubPrintSvr.Enabled = _viewModel.AllowPrint;
                                                  }

                                                  if (e.PropertyName == "IsGetMoneyByChagePSM")
                                                  {
                                                      ceIsGetGostaxByPSM.EditValue = _viewModel.IsGetMoneyByChagePSM;
                                                  }
                                                  if (e.PropertyName == "CheckupTax")
                                                  {
                                                      ceCheckupTax.EditValue = _viewModel.CheckupTax;
                                                  }

                                                  if (e.PropertyName == "IsIssueGRZWithMembrane")
                                                  {
                                                      ceIssueGRZWithMembrane.EditValue = _viewModel.IsIssueGRZWithMembrane;
                                                  }
                                              };

            // One flag drives both layout controls, the three group controls and the reissue
            // button, so a read-only operation locks all of them together.
            layoutControl2.OptionsView.IsReadOnly =
                layoutControl1.OptionsView.IsReadOnly = _viewModel.IsReadOnly
                                                            ? DevExpress.Utils.DefaultBoolean.True
                                                            : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = _viewModel;
            grEmpoweredPerson.Enabled = !_viewModel.IsReadOnly;
            groupControl2.Enabled = !_viewModel.IsReadOnly;
            groupControl3.Enabled = !_viewModel.IsReadOnly;

            // For a read-only operation this sets Enabled to false. Otherwise the button follows
            // IsActiveReissueGRZ.
            if (_viewModel.IsReadOnly)
            {
                btnReissueGRZ.Enabled = !_viewModel.IsReadOnly;
            }
            else
            {
                btnReissueGRZ.Enabled = _viewModel.IsActiveReissueGRZ;
            }

            // Model, Parent and Model.Car are each bound to their own source from the view model's
            // current objects.
            modelBindingSource.DataSource = _viewModel.Model;
            parentModelBindingSource.DataSource = _viewModel.Parent;
            carBindingSource.DataSource = _viewModel.Model.Car;
            // The removal fields are bound to the view model's LeasingRemoval itself (null outside
            // leasing operations): under Mono a source nested on viewModelBindingSource stays empty.
            leasingRemovalBindingSource.DataSource = _viewModel.LeasingRemoval;
            // viewModelBindingSource is filled after the model sources and then handed to
            // editFormButtonsControl1. That control got the view model itself a few lines earlier.
            viewModelBindingSource.DataSource = _viewModel;
            editFormButtonsControl1.ViewModelBindingSource = viewModelBindingSource;
            categoryBindingSource.DataSource = _viewModel.CategoryCollection;
            carSpecialNoteBindingSource.DataSource = _viewModel.CarSpecialNoteCollection;

            carChangeReasonBindingSource.DataSource = _viewModel.CarChangeReasonCollection;

            // The engine-model combo is filled by copying items, not by binding. Each
            // ListCollectionChanged clears the items and copies them again. OfType skips any entry
            // that is not a MarkEngineModel.
            cbMarkEngineModel.Properties.Items.Clear();
            cbMarkEngineModel.Properties.Items.AddRange(_viewModel.MarkEngineModelCollection.OfType<MarkEngineModel>().ToArray());
            _viewModel.MarkEngineModelCollection.ListCollectionChanged += () =>
                {
                    cbMarkEngineModel.Properties.Items.Clear();
                    cbMarkEngineModel.Properties.Items.AddRange(_viewModel.MarkEngineModelCollection.OfType<MarkEngineModel>().ToArray());
                };

            aggregateDocumentItemsControl1.DataContext = _viewModel;
            submittedDocumentItemsControl1.DataContext = _viewModel;
            ceIssueGRZWithMembrane.EditValue = _viewModel.IsIssueGRZWithMembrane;
            // The field is set to the inverse of IsReissueGRZ just before
            // VisibleElementOnReIssueGRZ is called.
            isReissueGRZ = !_viewModel.IsReissueGRZ;
            VisibleElementOnReIssueGRZ();

            issuedSpecialDocumentPsm.SetSpecialDocumentNumberControlWidth(98);

            // Each registration-statement bar button is visible only when its matching
            // IsPrintRegistrationStatement flag is true.
            btnSt.Visibility = _viewModel.IsPrintRegistrationStatement1 ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnSt2.Visibility = _viewModel.IsPrintRegistrationStatement2 ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnSt4.Visibility = _viewModel.IsPrintRegistrationStatement4 ? BarItemVisibility.Always : BarItemVisibility.Never;
           
            // This runs last, after modelBindingSource holds the model, so the empowered person's
            // document number mask matches the document type already loaded.
            UpdateMaskEmpoweredIdentityDocument();
            return _viewModel;
        }

        #region IEditOperationView members

        /// <summary>
        /// Each getter in this region and below builds a new form on every access, so callers get a
        /// fresh instance each time.
        /// </summary>
        IExecutableForm<PersonPaymentView> IEditOperationView.AddPaymentDocumentForm
        {
            get { return new PaymentDocumentEditWinForm(); }
        }

        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm
        {
            get { return new PaymentDocumentDataSelectWinForm(); }
        }

        public IExecutableForm<AdministrativeViolation> AdministrativeViolationEditForm
        {
            get
            {
                return new AdministrativeViolationEditWinForm();
            }
        }
        
        IExecutableDataForm<PaidAction> IEditOperationView.ShowPaidActionsForm
        {
            get { return new PaidActionOperationDataForm(); }
        }

        IExecutableDataForm<GISGMPChargeView> IEditOperationView.SelectedChargeDataForm
        {
            get { return new SelectedChargeDataWinForm(); }
        }

        public void SetMaskToGrz()
        {
            // The GRZ editor switches to a regular-expression mask taken from Car.GrzMask.
            grzEdit1.Properties.Mask.EditMask = Core.Data.Car.GrzMask;
            grzEdit1.Properties.Mask.MaskType = MaskType.RegEx;
        }

        public void DeleteMaskFromGrz()
        {
            // Only the mask type is reset. EditMask keeps its last pattern, so a later
            // SetMaskToGrz turns the same pattern back on.
            grzEdit1.Properties.Mask.MaskType = MaskType.None;
        }

        public void ChangeTab(int index)
        {
            tcMain.SelectedTabPageIndex = index;
        }

        public void ChangeTabForSubmittedDocuments(int index)
        {

        }

        #endregion

        public void UpdateMaskEmpoweredIdentityDocument()
        {
            // If the view model, its model or the empowered document type is null, the current
            // mask is left unchanged.
            if (_viewModel != null &&
                _viewModel.Model != null &&
                _viewModel.Model.EmpoweredIdentityDocumentType != null)
            {
                teEmpoweredDocNumber.Properties.Mask.EditMask = _viewModel.Model.EmpoweredIdentityDocumentType.Mask;
            }
        }

        /// <summary>
        /// Changes made while _initialize is false are ignored. Once it is true, the checkbox value
        /// is written to CheckupTax. It is then read back: if the setter kept a different value,
        /// the checkbox is reset to match. For example, the user ticks the box, the setter leaves
        /// false, and the box is cleared again.
        /// </summary>
        private void ceCheckupTax_EditValueChanged(object sender, EventArgs e)
        {
            if (_initialize)
            {
                if (_viewModel.CheckupTax != (bool)ceCheckupTax.EditValue)
                {
                    _viewModel.CheckupTax = (bool)ceCheckupTax.EditValue;
                    if (_viewModel.CheckupTax != (bool)ceCheckupTax.EditValue)
                    {
                        ceCheckupTax.EditValue = _viewModel.CheckupTax;
                    }
                }
            }
        }

        /// <summary>
        /// Appends the chosen special note to SvrNotes. For the speed and power notes a value is
        /// added after the note text. If the data is missing, a warning is shown, the lookup text
        /// is cleared and the notes are not changed.
        /// </summary>
        private void cbCarSpecialNote_EditValueChanged(object sender, EventArgs e)
        {
            var str = "";
            if (cbCarSpecialNote.Text != null)
            {
                if (cbCarSpecialNote.Text == "КОНСТРУКТИВНАЯ СКОРОСТЬ")
                {
                    if (_viewModel != null && _viewModel.Model != null && _viewModel.Model.Car != null &&
                        _viewModel.Model.Car.Mark != null && _viewModel.Model.Car.Mark.MaxSpeed.HasValue)
                    {
                        // With a MaxSpeed of 120, str becomes " 120 км/ч".
                        str = " " + _viewModel.Model.Car.Mark.MaxSpeed.ToString() + " км/ч";
                    }
                    else if (_viewModel.Model.Car == null)
                    {
                        ShowMessage("Не выбрана машина", System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Warning);
                        cbCarSpecialNote.Text = null;
                        return;
                    }
                    else if (_viewModel.Model.Car.Mark == null)
                    {
                        ShowMessage("Отсуствует марка у машины", System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Warning);
                        cbCarSpecialNote.Text = null;
                        return;
                    }
                    else if (!_viewModel.Model.Car.Mark.MaxSpeed.HasValue)
                    {
                        ShowMessage("Не заполнена максимальная скорость в марке машины",
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Warning);
                        cbCarSpecialNote.Text = null;
                        return;
                    }
                }

                if (cbCarSpecialNote.Text == "МОЩНОСТЬ")
                {
                    // This branch needs a car and at least one raw power value. The text is built
                    // from the rounded values, so a rounded value without a value contributes
                    // nothing.
                    if (_viewModel != null && _viewModel.Model != null && _viewModel.Model.Car != null &&
                        (_viewModel.Model.EnginePowerKW.HasValue || _viewModel.Model.EnginePowerLS.HasValue))
                    {
                        string KWPower = _viewModel.Model.EnginePowerKWRounded.HasValue ? _viewModel.Model.EnginePowerKWRounded.ToString() +  " КВт" : "";
                        string LSPower = _viewModel.Model.EnginePowerLSRounded.HasValue ? _viewModel.Model.EnginePowerLSRounded.ToString() + " Лс" : "";
                        // With 110 kW and 150 hp, str is " 110 КВт/150 Лс". With only 110 kW it is
                        // " 110 КВт".
                        if (!string.IsNullOrWhiteSpace(KWPower) && !string.IsNullOrWhiteSpace(LSPower))
                        {
                            str = " " + KWPower + "/" + LSPower;
                        }
                        else
                        {
                            str = " " + KWPower + LSPower;
                        }
                    }
                    else
                    {
                        // A warning is shown only when both power values are missing. The other
                        // case that fails the check above, a missing car with some power present,
                        // returns without changing the notes and without clearing the lookup text.
                        if (!_viewModel.Model.EnginePowerKW.HasValue)
                        {
                            if (!_viewModel.Model.EnginePowerLS.HasValue)
                            {
                                ShowMessage("Не заполнена мощность",
                                    System.Windows.MessageBoxButton.OK,
                                    System.Windows.MessageBoxImage.Warning);
                                cbCarSpecialNote.Text = null;
                                return;
                            }
                        }
                        return;
                    }
                }

                // The first note replaces empty or whitespace notes. Later notes are joined with
                // ", ". For example, "A" plus a speed note of 120 gives "A, КОНСТРУКТИВНАЯ
                // СКОРОСТЬ 120 км/ч".
                if (string.IsNullOrWhiteSpace(_viewModel.Model.SvrNotes))
                {
                    _viewModel.Model.SvrNotes = cbCarSpecialNote.Text + str;
                }
                else
                {
                    _viewModel.Model.SvrNotes = (_viewModel.Model.SvrNotes + ", " + cbCarSpecialNote.Text + str).Trim();
                }
            }
        }


        /// <summary>
        /// Each change reason chosen in the lookup is added to ChangeReason the same way: empty
        /// text is replaced, otherwise the reason is appended after ", ". Choosing the same reason
        /// twice appends it twice.
        /// </summary>
        private void dleChangeReasonCollection_EditValueChanged(object sender, EventArgs e)
        {
            if (dleChangeReasonCollection.Text != null)
            {
                if (string.IsNullOrWhiteSpace(_viewModel.Model.ChangeReason))
                {
                    _viewModel.Model.ChangeReason = dleChangeReasonCollection.Text;
                }
                else
                {
                    _viewModel.Model.ChangeReason =
                        (_viewModel.Model.ChangeReason + ", " + dleChangeReasonCollection.Text).Trim();
                }
            }
        }

        /// <summary>
        /// Gives the base form tcMain as its tab control. ChangeTab selects pages on the same
        /// control.
        /// </summary>
        protected override DevExpress.XtraTab.XtraTabControl TabControl
        {
            get
            {
                return tcMain;
            }
        }

        private void edWorkNumber_TextChanged(object sender, EventArgs e)
        {
            // The work number is compared with the old one without regard to case. It is
            // highlighted yellow only when they differ, so "ab1" against "AB1" keeps the normal
            // window color.
            edWorkNumber.BackColor = edWorkNumber.Text.ToUpper() != edOldWorkNumber.Text.ToUpper() ? Color.Yellow : SystemColors.Window;
        }

        public IS.DaldeNia.UI.Common.ViewModels.IExecutableForm<IS.DaldeNia.Core.Data.CarView> CarInfoForm
        {
            get { return new CarInfoWinForm(); }
        }

        public IS.DaldeNia.UI.Common.ViewModels.IExecutableForm<IS.DaldeNia.Core.Data.Stealing> StealingEditForm
        {
            // The stealing and constraint forms get a factory instead of a CarInfoWinForm
            // instance, so a car info form is created only when they ask for one.
            get { return new StealingEditWinForm(() => new CarInfoWinForm()); }
        }

        public IS.DaldeNia.UI.Common.ViewModels.IExecutableForm<IS.DaldeNia.Core.Data.CarConstraintRegister> CarConstraintRegisterEditForm
        {
            get { return new CarConstraintRegisterEditWinForm(() => new CarInfoWinForm()); }
        }

        public IS.DaldeNia.UI.Common.ViewModels.IExecutableForm<IS.DaldeNia.Core.Data.StealingSpecialDocument> StealingSpecialDocumentEditForm
        {
            get { return new StealingSpecialDocumentEditWinForm(); }
        }

        public IS.DaldeNia.UI.Common.ViewModels.IExecutableForm<IS.DaldeNia.Core.Data.EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm
        {
            get
            {
                // Each argument is a factory, so the statement form builds its insurance, leasing,
                // car info, stealing and stealing-document forms only when it needs them.
                return new EPGUCarRegistrationStatementEditWinForm(() => new InsuranceCompanyDataWinForm(),
                    () => new LeasingCompanyDataWinForm(),
                    () => new CarInfoWinForm(),
                    () => new StealingEditWinForm(() => new CarInfoWinForm()),
                    () => new StealingSpecialDocumentEditWinForm()
                    );
            }
        }
    }
}
