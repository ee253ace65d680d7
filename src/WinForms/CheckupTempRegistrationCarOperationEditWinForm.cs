/*
 * Windows Forms view of a check-up operation on a temporarily registered car. It marks the date,
 * result and next-date editors mandatory. When the base form asks for an edit view model, it
 * builds one with itself as the view and binds every editor, list and blank editor to it. Through
 * the view interfaces it refreshes the note list, the chosen note and the new-machinery flag, and
 * it hands out new payment, charge, paid-action and write-off windows. Button and menu handlers
 * only forward to view-model methods, so CreateEditViewModel must run before any of them fires.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Payment.WinForms;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Window of a technical check-up of a temporarily registered car: the date, result and next
    /// check-up, the coupon, act and laminating bag issued, the fee waivers, and the print menu of
    /// the coupon and the act.
    /// </summary>
    public partial class CheckupTempRegistrationCarOperationEditWinForm : FakeCheckupTempRegistrationCarOperationEditWinForm, ICheckupRegisteredCarOperationView, ISpecialProductionWriteOffable
    {
        /// <summary>
        /// Set only in CreateEditViewModel. The click handlers use it without a null check, while
        /// the two refresh methods skip their work when it is still null.
        /// </summary>
        private CheckupTempRegistrationCarOperationEditViewModel _viewModel;

        public CheckupTempRegistrationCarOperationEditWinForm()
        {
            InitializeComponent();
            // The mandatory marks are applied after InitializeComponent, because the editors exist
            // only from then on.
            MdiManager.SetMandatory(edOperationDate);
            MdiManager.SetMandatory(edCheckupResult);
            MdiManager.SetMandatory(edNextCheckupDate);
        }

        /// <summary>Builds the edit view model and binds the editors, blanks and lists to it and its model.</summary>
        protected override IAbstractEditViewModel<CheckupTempRegistrationCarOperation> CreateEditViewModel(ExecuteType executeType, CheckupTempRegistrationCarOperation item, object[] properties)
        {
            _viewModel = new CheckupTempRegistrationCarOperationEditViewModel(executeType, item, properties, this);
            // Read-only state is read once, at creation, and applied through the layout-wide
            // option rather than editor by editor.
            layoutControl1.OptionsView.IsReadOnly = _viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = _viewModel;
            // Both lookup lists come from the view model: the results, and the notes of the chosen
            // result. RefreshCheckupNote later rebinds the notes list to the current collection.
            checkupResultBindingSource.DataSource = _viewModel.CheckupResultCollection;
            resultNoteBindingSource.DataSource = _viewModel.CheckupResultForNoteCollection;
            modelBindingSource.DataSource = _viewModel.Model;
            viewModelBindingSource.DataSource = _viewModel;
            edCheckupSpecialDocument.ViewModel = _viewModel.CheckupSpecialDocument;
            edActCheckup.ViewModel = _viewModel.ActCheckup;
            edLaminatingBag.ViewModel = _viewModel.LaminatingBagSpecialDocument;
            // The print button's state is copied now and kept in step by the handler below. The
            // coupon menu item is shown or hidden only here, so it does not follow later changes
            // of IsAllowPrintTD.
            edPrint.Enabled = _viewModel.AllowPrint;
            biPrintCheckup.Visibility = _viewModel.IsAllowPrintTD ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            _viewModel.PropertyChanged += (s, e) =>
            {
                // The match is on the property name as a string, so renaming AllowPrint in the
                // view model would stop this update without any error.
                if (e.PropertyName == "AllowPrint")
                    edPrint.Enabled = _viewModel.AllowPrint;
            };
            return _viewModel;
        }

        #region ICheckupRegisteredCarOperationView

        /// <summary>The notes of the result chosen are shown anew.</summary>
        public void RefreshCheckupNote()
        {
            if (_viewModel != null)
                resultNoteBindingSource.DataSource = _viewModel.CheckupResultForNoteCollection;
        }

        /// <summary>The note chosen is shown anew.</summary>
        public void RefreshResultNote()
        {
            if (_viewModel != null)
                edResultNote.EditValue = _viewModel.CheckupResultForNote;
        }

        /// <summary>The new-machinery check box shows the flag.</summary>
        public void RefreshCheckEditOtherNewTechnic(bool isNew)
        {
            edNewTechnic.Checked = isNew;
        }

        /// <summary>The new-machinery check box is shown where the region's option offers it.</summary>
        public void SetVisibleNewTechnic(bool visible)
        {
            lciNewTechnic.Visibility = visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #endregion

        #region IEditOperationView

        /// <summary>
        /// Each getter builds a new window, so every read yields a separate instance.
        /// </summary>
        IExecutableForm<PersonPaymentView> IEditOperationView.AddPaymentDocumentForm
        {
            get { return new PaymentDocumentEditWinForm(); }
        }

        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm
        {
            get { return new PaymentDocumentDataSelectWinForm(); }
        }

        IExecutableDataForm<PaidAction> IEditOperationView.ShowPaidActionsForm
        {
            get { return new PaidActionOperationDataForm(); }
        }

        IExecutableDataForm<GISGMPChargeView> IEditOperationView.SelectedChargeDataForm
        {
            get { return new SelectedChargeDataWinForm(); }
        }

        #endregion

        /// <summary>The window that writes off the car's previous act and coupon after a new check-up.</summary>
        IExecutableForm<SurrenderedGrz> ISpecialProductionWriteOffable.GetWriteOffForm()
        {
            return new UI.SpecialDocument.WinForms.SpecialProductionWritingOffForm();
        }

        private void edResultNote_EditValueChanged(object sender, EventArgs e)
        {
            // The type check passes over null and any value that is not a note. For example, a
            // cleared editor leaves the view model's last note unchanged.
            if (edResultNote.EditValue is CheckupResultForNote)
                _viewModel.CheckupResultForNote = (CheckupResultForNote)edResultNote.EditValue;
        }

        private void edAddNumberOfAct_Click(object sender, EventArgs e)
        {
            _viewModel.AddNumberOfAct();
        }

        private void edDeleteNumberOfAct_Click(object sender, EventArgs e)
        {
            _viewModel.DeleteNumberOfAct();
        }

        private void edAddPaymentDocument_Click(object sender, EventArgs e)
        {
            _viewModel.AddPaymentDocument();
        }

        private void edShowPaidActions_Click(object sender, EventArgs e)
        {
            _viewModel.ShowPaidActionsCommand.Execute(null);
        }

        private void edPrint_Click(object sender, EventArgs e)
        {
            // The print button behaves exactly like the act menu item, calling PrintCheckupNew
            // with 0.
            _viewModel.PrintCheckupNew(0);
        }

        private void biPrintCheckup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This item calls PrintCheckup rather than PrintCheckupNew, and it is visible only
            // when IsAllowPrintTD was true at creation.
            _viewModel.PrintCheckup();
        }

        private void biPrintAct_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintCheckupNew(0);
        }

        private void biPrintAct3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same call as the act item, but with 3 in place of 0.
            _viewModel.PrintCheckupNew(3);
        }

        private void biPrintActNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Prints through the one-car-operation variant, which takes no argument.
            _viewModel.PrintCheckupOneCarOperationNew();
        }
    }
}
