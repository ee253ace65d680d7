/*
 * Edit form for a checkup operation on a registered car. CreateEditViewModel builds the view model
 * and points the designer's binding sources at it and at its Model; bound editors then read and
 * write those objects directly. The fee check boxes have no data binding and are synced by hand in
 * both directions. ViewModelPropertyChangedEventHandler copies view-model values into the boxes.
 * Each box's change handler writes back only after _initialize is set and only when the values
 * differ, so the echo from the other direction stops after one step. Menu items and buttons
 * forward to view-model commands, and the explicit interface members hand out fresh dialog
 * instances.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout.Utils;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Payment.WinForms;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.Properties;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms.Checkup;
using IS.DaldeNia.UI.Stealing.WinForms;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using IS.DaldeNia.UI.SpecialDocument.WinForms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IS.DaldeNia.UI.EPGU.WinForms;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Payment.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CheckupRegisteredCarOperationEditWinForm : FakeCheckupRegisteredCarOperationEditWinForm, ICheckupRegisteredCarOperationView, ICheckupRegisteredCarOperationOperationEditView, ISpecialProductionWriteOffable
    {
        /// <summary>
        /// False until CreateEditViewModel has assigned _viewModel. The check-box handlers test it
        /// first, so events raised by InitializeComponent do not reach a null _viewModel.
        /// </summary>
        bool _initialize = false;
        private CheckupRegisteredCarOperationEditViewModel _viewModel;

        public CheckupRegisteredCarOperationEditWinForm()
        {
            InitializeComponent();
            // Three editors are registered with MdiManager.SetMandatory: the next-checkup date,
            // the checkup result and the operation date.
            MdiManager.SetMandatory(dtNextCheckup);
            MdiManager.SetMandatory(cbCheckupResult);
            MdiManager.SetMandatory(dtOperationDate);
        }

        #region CreateEditViewModel

        /// <summary>
        /// Called with the execute type, the edited item and extra properties, and returns the view
        /// model it creates. The form keeps it in _viewModel, and every handler below depends on
        /// that field.
        /// </summary>
        protected override IAbstractEditViewModel<CheckupRegisteredCarOperation> CreateEditViewModel(ExecuteType executeType, CheckupRegisteredCarOperation item, object[] properties)
        {
            _viewModel = new CheckupRegisteredCarOperationEditViewModel(executeType, item, properties, this);

            // This binding is added here rather than in the designer. It ties the inspector row's
            // visibility to ShowCheckupPerformedInspector on the view model.
            layoutControlItem32.DataBindings.Add(new System.Windows.Forms.Binding("Visibility", viewModelBindingSource, "ShowCheckupPerformedInspector", true));

            viewModelBindingSource.DataSource = _viewModel;

            // The flag is raised before the boxes are seeded, so each assignment below fires its
            // handler. The handler finds the box equal to the view model and writes nothing back.
            _initialize = true;
            // Initial state only. Later changes to AllowPrint reach the button through
            // ViewModelPropertyChangedEventHandler.
            dropDownButton1.Enabled = _viewModel.AllowPrint;
            ceIsNotTax.EditValue = _viewModel.IsNotGetTax;
            ceIsNotGosTax.EditValue = _viewModel.IsNotGetGosTax;
            ceIsNotGetGotTaksAkt.EditValue = _viewModel.IsNotGetGosTaxAct;
            ceCheckupTax.EditValue = _viewModel.CheckupTax;
            ceIssueAct.EditValue = _viewModel.IsIssueAct;
            ceCheckupInOtherRegion.EditValue = _viewModel.IsCheckupInOtherRegion;
            ceIsNotAllTax.EditValue = _viewModel.IsNotGetAllTax;
            _viewModel.PropertyChanged += ViewModelPropertyChangedEventHandler;

            // A read-only view model makes the whole layout read-only, not just selected editors.
            layoutControl1.OptionsView.IsReadOnly = _viewModel.IsReadOnly ? DefaultBoolean.True : DefaultBoolean.False;

            editFormButtonsControl1.ViewModel = _viewModel;

            // Editors bound to OperationDate, NextCheckupDate, NumberOfAct, Note and similar
            // fields write straight into this Model object.
            modelBindingSource.DataSource = _viewModel.Model;
            viewModelBindingSource.DataSource = _viewModel;
            checkupResultBindingSource.DataSource = _viewModel.CheckupResultCollection;
            editFormButtonsControl1.ViewModelBindingSource = viewModelBindingSource;

            issuedSpecialDocumentControl.ViewModel = _viewModel.CheckupSpecialDocument;
            resultNoteBindingSource.DataSource = _viewModel.CheckupResultForNoteCollection;
            checkupPerformedInspectorBindingSource.DataSource = _viewModel.InspectorCollection;
            // Assigning this fires cbResultNote_EditValueChanged. That handler has no _initialize
            // guard, but _viewModel already exists at this point.
            cbResultNote.EditValue = _viewModel.CheckupResultForNote;
            // When TD printing is not allowed, the popup is rebuilt without barButtonItem7 and
            // btnPrintCarCheckupStatementBelO, and barButtonItem10 is placed before
            // barButtonItem9.
            if (!_viewModel.IsAllowPrintTD)
            {
                printPopupMenu.LinksPersistInfo.Clear();
                printPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
                new DevExpress.XtraBars.LinkPersistInfo(this.biPrintAct2014),
                new DevExpress.XtraBars.LinkPersistInfo(this.biStatementDuplChekupCertificate),
                new DevExpress.XtraBars.LinkPersistInfo(this.biStatementExecuteCheckup),
                new DevExpress.XtraBars.LinkPersistInfo(this.biConclusionCheckup),
                new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintCarCheckupStatementVO),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPrintDeclarationInspectionCheckupPersonOneCar),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty)});
            }
            // The VO and Belgorod statement items are hidden in the designer and are shown only
            // when these conditions hold. If the menu was rebuilt above, the Belgorod item is no
            // longer linked, so making it visible has no effect on the menu.
            if (_viewModel.IsVO)
            {
                this.btnPrintCarCheckupStatementVO.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            if (_viewModel.setting.PrintCheckupForOneCarOperationCommandBelgorod.IsUsed)
            {
                this.btnPrintCarCheckupStatementBelO.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }

            // The certificate group (series, number, issuer) appears only when the model has a
            // USMTCheckupOperationCar_Id.
            layoutCertificateCheckup.Visibility = _viewModel.Model.USMTCheckupOperationCar_Id.HasValue ? LayoutVisibility.Always : LayoutVisibility.Never;

            // A duplicate operation shows the duplicate-certificate statement and hides the
            // conclusion and execution-request items. Any other operation shows the reverse set.
            if (!_viewModel.IsDuplicateCheckupOperation)
                biStatementDuplChekupCertificate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            else
            {
                biConclusionCheckup.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                biStatementExecuteCheckup.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            // Starting value. CheckupRegisteredCarOperationEditWinForm_ClientSizeChanged
            // recomputes it from the form width.
            _viewModel.LengthPaidActionsString = 45;
            return _viewModel;
        }

        /// <summary>
        /// Maps each property name to its check box. Writing the box raises its change handler,
        /// which sees equal values and stops. IsNewTechnic is not mirrored here;
        /// RefreshCheckEditOtherNewTechnic updates that box instead.
        /// </summary>
        private void ViewModelPropertyChangedEventHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AllowPrint")
            {
                dropDownButton1.Enabled = _viewModel.AllowPrint;
            }
            if (e.PropertyName == "IsNotGetTax")
            {
                ceIsNotTax.EditValue = _viewModel.IsNotGetTax;
            }
            if (e.PropertyName == "IsNotGetGosTax")
            {
                ceIsNotGosTax.EditValue = _viewModel.IsNotGetGosTax;
            }
            if (e.PropertyName == "CheckupTax")
            {
                ceCheckupTax.EditValue = _viewModel.CheckupTax;
            }
            if (e.PropertyName == "IsIssueAct")
            {
                ceIssueAct.EditValue = _viewModel.IsIssueAct;
            }
            if (e.PropertyName == "IsNotGetGosTaxAct")
            {
                ceIsNotGetGotTaksAkt.EditValue = _viewModel.IsNotGetGosTaxAct;
            }
            if (e.PropertyName == "IsCheckupInOtherRegion")
            {
                ceCheckupInOtherRegion.EditValue = _viewModel.IsCheckupInOtherRegion;
            }
            if (e.PropertyName == "IsNotGetAllTax")
            {
                ceIsNotAllTax.EditValue = _viewModel.IsNotGetAllTax;
            }
        }

        /// <summary>
        /// Rebinds the note lookup to the view model's current collection. Before
        /// CreateEditViewModel has run, _viewModel is null and the call does nothing.
        /// </summary>
        public void RefreshCheckupNote()
        {
            if (_viewModel != null)
                resultNoteBindingSource.DataSource = _viewModel.CheckupResultForNoteCollection;
        }

        public void RefreshResultNote()
        {
        }

        #endregion

        #region IEditOperationView Members

        /// <summary>
        /// Each property read constructs a new form, so callers receive a separate instance every
        /// time.
        /// </summary>
        IExecutableForm<PersonPaymentView> IEditOperationView.AddPaymentDocumentForm
        {
            get
            {
                return new PaymentDocumentEditWinForm();
            }
        }

        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm
        {
            get
            {
                return new PaymentDocumentDataSelectWinForm();
            }
        }

        IExecutableDataForm<PaidAction> IEditOperationView.ShowPaidActionsForm
        {
            get
            {
                return new PaidActionOperationDataForm();
            }
        }

        IExecutableDataForm<GISGMPChargeView> IEditOperationView.SelectedChargeDataForm
        {
            get
            {
                return new SelectedChargeDataWinForm();
            }
        }

        #endregion

        private void btnPrint_Click(object sender, EventArgs e)
        {
            _viewModel.PrintCheckup();
        }

        private void ceIsNotTax_EditValueChanged(object sender, EventArgs e)
        {
            // The unboxing cast expects EditValue to hold a bool. The guard skips both the
            // pre-initialisation case and the case where the view model already holds the same
            // value.
            if (_initialize && _viewModel.IsNotGetTax != (bool)ceIsNotTax.EditValue)
                _viewModel.IsNotGetTax = (bool)ceIsNotTax.EditValue;
        }

        private void ceCheckupTax_EditValueChanged(object sender, EventArgs e)
        {
            // After writing, the value is read back. If the view model kept or changed it, the box
            // is reset to match. Example: the user ticks the box, the setter leaves CheckupTax
            // false, and the box returns to unticked.
            if (_initialize && _viewModel.CheckupTax != (bool)ceCheckupTax.EditValue)
            {
                _viewModel.CheckupTax = (bool)ceCheckupTax.EditValue;
                if (_viewModel.CheckupTax != (bool)ceCheckupTax.EditValue)
                    ceCheckupTax.EditValue = _viewModel.CheckupTax;
            }
        }

        private void cbResultNote_EditValueChanged(object sender, EventArgs e)
        {
            // Only a CheckupResultForNote selection is passed on. Null or any other value leaves
            // the view model's current note unchanged.
            if (cbResultNote.EditValue is CheckupResultForNote)
                _viewModel.CheckupResultForNote = (CheckupResultForNote)cbResultNote.EditValue;
        }

        private void ceIssueAct_EditValueChanged(object sender, EventArgs e)
        {
            if (_initialize && _viewModel.IsIssueAct != (bool)ceIssueAct.EditValue)
            {
                _viewModel.IsIssueAct = (bool)ceIssueAct.EditValue;
            }
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintCheckup();
        }

        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passes PrintTicketCheckupType.Newest; barButtonItem10_ItemClick calls the same
            // method with New.
            _viewModel.PrintCheckupNew(PrintTicketCheckupType.Newest);
        }

        private void ceIsNotGosTax_EditValueChanged(object sender, EventArgs e)
        {
            if (_initialize && _viewModel.IsNotGetGosTax != (bool)ceIsNotGosTax.EditValue)
                _viewModel.IsNotGetGosTax = (bool)ceIsNotGosTax.EditValue;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            _viewModel.OpenStatement();
        }

        /// <summary>
        /// Builds the EPGU statement editor with a factory delegate for each form it may open. One
        /// of them creates a fresh instance of this form class.
        /// </summary>
        public IExecutableForm<EPGUCarCheckupStatement> EPGUCarCheckupStatementEditForm
        {
            get
            {
                return new EPGUCarCheckupStatementEditWinForm(
                    new OpenInsuranceCompanyFormDelegate(() => new InsuranceCompanyDataWinForm()),
                 new OpenPrintDeclarationOnMoreCarWinFormDelegate(() => new PrintDeclarationOnMoreCarWinForm()),
                 new OpenCheckupRegisteredCarOperationEditWinFormDelegate(() => new CheckupRegisteredCarOperationEditWinForm()),
                 new OpenCheckupOnGroupCarDataWinFormDelegate(() => new CheckupOnGroupCarDataWinForm()),
                 new OpenCheckupOtherInspectorateEditWinFormDelegate(() => new CheckupOtherInspectorateEditWinForm()),
                 new OpenActCheckupOnMoreCarEditWinFormDelegate(() => new ActCheckupOnMoreCarEditWinForm()),
                 new OpenCarInfoFormDelegate(() => new CarInfoWinForm()),
                 new OpenStealingFormDelegate(() => new StealingEditWinForm(
                         new OpenCarInfoFormDelegate(() => new CarInfoWinForm())
                     )),
                 new OpenStealingSpecialDocumentFormDelegate(() => new StealingSpecialDocumentEditWinForm()),
                 new OpenRegisterCheckupOperationDataWinFormDelegate(() => new RegisterCheckupOperationDataWinForm()),
                 new OpenRegisterCheckupOtherInspectorateDataWinFormDelegate(() => new RegisterCheckupOtherInspectorateDataWinForm())
                 );
            }
        }

        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintBlankAktCheckup();
        }

        private void ceIsNotGetGotTaksAkt_EditValueChanged(object sender, EventArgs e)
        {
            if (_initialize && _viewModel.IsNotGetGosTaxAct != (bool)ceIsNotGetGotTaksAkt.EditValue)
                _viewModel.IsNotGetGosTaxAct = (bool)ceIsNotGetGotTaksAkt.EditValue;
        }

        /// <summary>
        /// Wired to CheckedChanged rather than EditValueChanged, but it uses the same
        /// guard-and-compare pattern as the other boxes.
        /// </summary>
        private void ceCheckupInOtherRegion_CheckedChanged(object sender, EventArgs e)
        {
            if (_initialize && _viewModel.IsCheckupInOtherRegion != (bool)ceCheckupInOtherRegion.EditValue)
                _viewModel.IsCheckupInOtherRegion = (bool)ceCheckupInOtherRegion.EditValue;
        }

        private void checkEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // IsNewTechnic is never seeded in CreateEditViewModel. The box gets its value only
            // through RefreshCheckEditOtherNewTechnic.
            if (_initialize && _viewModel.IsNewTechnic != (bool)ceNewTechnic.EditValue)
                _viewModel.IsNewTechnic = (bool)ceNewTechnic.EditValue;
        }

        /// <summary>
        /// Setting the box fires ceCheckupInOtherRegion_CheckedChanged. If isOther differs from the
        /// view model after initialisation, the value is written back to IsCheckupInOtherRegion.
        /// </summary>
        public void RefreshCheckEditOtherInspectorate(bool isOther)
        {
            ceCheckupInOtherRegion.EditValue = isOther;
        }


        public void RefreshCheckEditOtherNewTechnic(bool isNew)
        {
            ceNewTechnic.EditValue = isNew;
        }

        /// <summary>
        /// Shows or hides the whole group that contains the new-technic box.
        /// </summary>
        public void SetVisibleNewTechnic(bool Visible)
        {
            if (!Visible)
                layoutControlGroup3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            else
                layoutControlGroup3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        private void ceIsNotAllTax_EditValueChanged(object sender, EventArgs e)
        {
            if (_initialize && _viewModel.IsNotGetAllTax != (bool)ceIsNotAllTax.EditValue)
                _viewModel.IsNotGetAllTax = (bool)ceIsNotAllTax.EditValue;
        }

        private void biPrintAct2014_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintCheckupOneCarOperationNew();
        }

        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintCheckupNew(PrintTicketCheckupType.New);
        }

        private void biStatementDuplChekupCertificate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintStatementDuplicateCheckupCertificate();
        }

        private void biStatementExecuteCheckup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintStatementExecuteCheckup();
        }

        private void biConclusionCheckup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintConclusionCheckup();
        }

        public IExecutableForm<SurrenderedGrz> GetWriteOffForm()
        {
            return new SpecialProductionWritingOffForm();
        }

        private void btnPrintCarCheckupStatementVO_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintCarCheckupStatementVO();
        }

        private void barButtonPrintDeclarationInspectionCheckupPersonOneCar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // false selects the filled declaration; the empty-form item below passes true.
            _viewModel.PrintDeclarationInspectionCheckupPersonOneCar(false);
        }

        private void barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintDeclarationInspectionCheckupPersonOneCar(true);
        }

        private void btnPrintCarCheckupStatementBelO_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.PrintDeclarationCheckupOneCarOperation();
        }

        /// <summary>
        /// Reserves 655 pixels and divides the remaining width by 2.9, with Convert.ToInt32
        /// rounding. For example, width 784 gives 129 / 2.9 = 44.48, so 44; width 900 gives 245 /
        /// 2.9 = 84.48, so 84. A width below 655 yields a negative length.
        /// </summary>
        private void CheckupRegisteredCarOperationEditWinForm_ClientSizeChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
            {
                int length = Convert.ToInt32((ClientSize.Width - 655) / 2.9);
                _viewModel.LengthPaidActionsString = length;
            }
        }

        private void btnDeleteAct_Click(object sender, EventArgs e)
        {
            // The button's Enabled state follows IsEnabled on the view model through its designer
            // binding.
            _viewModel.DeleteNumberOfAct();
        }
    }
}
