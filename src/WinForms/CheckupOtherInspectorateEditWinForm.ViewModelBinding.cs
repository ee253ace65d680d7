/*
 * Binds an edit form for a temporary-registration checkup operation to its view model and keeps
 * the two in step. CreateEditViewModel builds the view model and points the binding sources and
 * buttons control at it. It copies the view model's flags into check editors and subscribes to
 * PropertyChanged on both the view model and its Model, so later changes flow back into the
 * editors. In the other direction, each check editor's EditValueChanged handler writes the user's
 * change into the view model, but only once _initialize is set and the values actually differ.
 * Print menu items and buttons call view-model print methods, and the tooltip methods map a
 * numeric type code to one editor before showing a hint there.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CheckupOtherInspectorateEditWinForm : FakeCheckupOtherInspectorateEditWinForm, ITempRegistrationOperationEditView, ICheckupRegisteredCarOperationView, ISpecialProductionWriteOffable
    {
        protected override Common.ViewModels.IAbstractEditViewModel<TempRegistrationOperation> CreateEditViewModel(IS.DaldeNia.Platform.Core.Data.Enum.ExecuteType executeType, Core.Data.TempRegistrationOperation item, object[] properties)
        {
            // The form passes itself as the view argument, so the view model receives a reference
            // back to this form.
            _viewModel = new ViewModels.CheckupOtherInspectorateEditViewModel(executeType, item, this, properties);
            // Set before the check editors receive values below, so their EditValueChanged
            // handlers do run during setup; each one then finds the editor equal to the view model
            // and writes nothing back.
            _initialize = true;
            this.editFormButtonsControl1.ViewModel = this._viewModel;
            // A read-only view model makes the whole layout read-only, and the lines below also
            // disable the date editor and leasing button in that case.
            this.layoutControl1.OptionsView.IsReadOnly = this._viewModel.IsReadOnly ? DefaultBoolean.True : DefaultBoolean.False;
            if (this._viewModel.IsReadOnly == false)
            {
                // Delete buttons go on the five car-number editors only when the form is editable,
                // so read-only forms show no clear button there.
                this.carNumberEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Delete) });
                this.carNumberEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Delete) });
                this.carNumberEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Delete) });
                this.carNumberEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Delete) });
                this.carNumberEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Delete) });
            }
            
            this.dtOperationDate.Enabled = !this._viewModel.IsReadOnly;
            this.btnLeasing.Enabled = !this._viewModel.IsReadOnly;

            this.checkupBindingSource.DataSource = this._viewModel.CheckupTempRegistrationCarOperation;

            this.ceIsNotTax.EditValue = this._viewModel.IsNotGetTax;
            this.ceIsNotGosTax.EditValue = this._viewModel.IsNotGetGosTax;
            this.ceIsNotGosTaxAct.EditValue = this._viewModel.IsNotGetGosTaxAct;
            this.ceCheckupTax.EditValue = this._viewModel.CheckupTax;
            this.ceIssueAct.EditValue = this._viewModel.IsIssueAct;
            this.ceIsNotAllTax.EditValue = this._viewModel.IsNotGetAllTax;
            this.btnPrint.Enabled = this._viewModel.AllowPrint;

            // Each notified property name is mirrored into its one matching editor, and AllowPrint
            // re-enables or disables the print button. Because the editor then equals the view
            // model, the editor's change handler skips writing the value back.
            this._viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "AllowPrint")
                {
                    this.btnPrint.Enabled = this._viewModel.AllowPrint;
                }
                if (e.PropertyName == "IsNotGetTax")
                {
                    this.ceIsNotTax.EditValue = this._viewModel.IsNotGetTax;
                }
                if (e.PropertyName == "IsNotGetGosTax")
                {
                    this.ceIsNotGosTax.EditValue = this._viewModel.IsNotGetGosTax;
                }
                if (e.PropertyName == "CheckupTax")
                {
                    this.ceCheckupTax.EditValue = this._viewModel.CheckupTax;
                }
                if (e.PropertyName == "IsIssueAct")
                {
                    this.ceIssueAct.EditValue = this._viewModel.IsIssueAct;
                }
                if (e.PropertyName == "IsNotGetGosTaxAct")
                {
                    this.ceIsNotGosTaxAct.EditValue = this._viewModel.IsNotGetGosTaxAct;
                }
                if (e.PropertyName == "IsNotGetAllTax")
                {
                    this.ceIsNotAllTax.EditValue = this._viewModel.IsNotGetAllTax;
                }
            };
            this.checkupResultBindingSource.DataSource = this._viewModel.CheckupResultCollection;
            this.resultNoteBindingSource.DataSource = this._viewModel.CheckupResultForNoteCollection;

            this.issuedSpecialDocumentControl.ViewModel = this._viewModel.CheckupSpecialDocument;

            this.categoryBindingSource.DataSource = this._viewModel.CarCategoryCollection;
            this.modelBindingSource.DataSource = this._viewModel.Model;
            this.viewModelBindingSource.DataSource = this._viewModel;
            this.documentTypeBindingSource.DataSource = this._viewModel.SpecialDocumentTypesCollection;

            // The owner binding is set only when an owner exists. The handler below rebinds on a
            // change to a non-null owner, and a change to null leaves the previous binding in
            // place.
            if (this._viewModel.Model.TempRegistrationOwner != null)
            {
                this.tempRegistrationOwnerBindingSource.DataSource = this._viewModel.Model.TempRegistrationOwner;
            }
            this._viewModel.Model.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "TempRegistrationOwner")
                {
                    if (this._viewModel.Model != null && this._viewModel.Model.TempRegistrationOwner != null)
                    {
                        this.tempRegistrationOwnerBindingSource.DataSource = this._viewModel.Model.TempRegistrationOwner;
                    }
                }
            };

            if (this._viewModel.Model != null && this._viewModel.Model.TempRegistrationLeasing != null)
            {
                this.tempRegistrationLeasingBindingSource.DataSource = this._viewModel.Model.TempRegistrationLeasing;
            }
            // Unlike the owner handler, this one clears the leasing binding first, so a change to
            // null leaves the leasing source empty rather than still showing the old leasing.
            this._viewModel.Model.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "TempRegistrationLeasing")
                {
                    this.tempRegistrationLeasingBindingSource.Clear();
                    if (this._viewModel.Model != null && this._viewModel.Model.TempRegistrationLeasing != null)
                    {
                        this.tempRegistrationLeasingBindingSource.DataSource = this._viewModel.Model.TempRegistrationLeasing;
                    }
                }
            };

            // The buttons control gets the same binding source that wraps the view model, so both
            // bind to one object.
            this.editFormButtonsControl1.ViewModelBindingSource = this.viewModelBindingSource;

            // This assignment raises cbResultNote_EditValueChanged, which has no _initialize guard
            // and writes the same value straight back to the view model.
            this.cbResultNote.EditValue = this._viewModel.CheckupResultForNote;

            // When TD printing is not allowed, the print menu is rebuilt from exactly these six
            // links, and any other links it held are dropped.
            if (!_viewModel.IsAllowPrintTD)
            {
                printPopupMenu.LinksPersistInfo.Clear();
                printPopupMenu.LinksPersistInfo.AddRange(new
                    LinkPersistInfo[]{
                        new LinkPersistInfo(this.barButtonItem8),
                        new LinkPersistInfo(this.barButtonItem10),
                        new LinkPersistInfo(this.barButtonItem9),
                        new LinkPersistInfo(this.btnPrintCarCheckupStatementVO),
                        new LinkPersistInfo(this.barButtonPrintDeclarationInspectionCheckupPersonOneCar),
                        new LinkPersistInfo(this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty),
                    });
            }

            // The VO statement item is only ever made visible here; nothing in this method hides
            // it when IsVO is false.
            if (_viewModel.IsVO)
            {
                this.btnPrintCarCheckupStatementVO.Visibility = BarItemVisibility.Always;
            }

            IS.DaldeNia.UI.Common.Helpers.ButtonDisabler.SetDisabledButtons(executeType, this.dataLookUpEdit2);

            // Create always shows the stocked-act group, while Edit and View show it only when
            // HasStockedAct compares equal to true. Any other execute type leaves the group's
            // visibility as it was.
            switch (executeType)
            {
                case ExecuteType.Create:
                    this.cgStockedAct.Visibility = LayoutVisibility.Always;
                    break;
                case ExecuteType.Edit:
                    if (this._viewModel.HasStockedAct==true)
                    {
                        this.cgStockedAct.Visibility = LayoutVisibility.Always;
                    }
                    break;
                case ExecuteType.View:
                    if (this._viewModel.HasStockedAct == true)
                    {
                        this.cgStockedAct.Visibility = LayoutVisibility.Always;
                    }
                    break;
            }

            return this._viewModel;
        }

        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._viewModel.PrintCheckup();
        }

        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same print method as barButtonItem10, which passes 3 instead of 0.
            this._viewModel.PrintCheckupNew(0);
        }


        private void btnLeasing_Click(object sender, EventArgs e)
        {
            // Each click flips the leasing flag, so two clicks return it to its starting value.
            this._viewModel.HasTempRegistrationLeasing = !this._viewModel.HasTempRegistrationLeasing;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            this._viewModel.PrintCheckup();
        }


        private void cbResultNote_EditValueChanged(object sender, EventArgs e)
        {
            // No _initialize guard here, so the value is written to the view model even during
            // setup.
            this._viewModel.CheckupResultForNote = (CheckupResultForNote)this.cbResultNote.EditValue;
        }

        private void ceCheckupTax_EditValueChanged(object sender, EventArgs e)
        {
            // The view model may refuse or adjust the new value, so it is read back after setting
            // it. Example: the user checks the box (true), the view model stays false, and the
            // editor is reset to false. That reset re-enters this handler, which now finds equal
            // values and stops.
            if (this._initialize && (this._viewModel.CheckupTax != (bool)this.ceCheckupTax.EditValue))
            {
                this._viewModel.CheckupTax = (bool)this.ceCheckupTax.EditValue;
                if (this._viewModel.CheckupTax != (bool)this.ceCheckupTax.EditValue)
                {
                    this.ceCheckupTax.EditValue = this._viewModel.CheckupTax;
                }
            }
        }

        private void ceIsNotGosTax_EditValueChanged(object sender, EventArgs e)
        {
            if (this._initialize && (this._viewModel.IsNotGetGosTax != (bool)this.ceIsNotGosTax.EditValue))
            {
                this._viewModel.IsNotGetGosTax = (bool)this.ceIsNotGosTax.EditValue;
            }
        }

        private void ceIsNotTax_EditValueChanged(object sender, EventArgs e)
        {
            if (this._initialize && (this._viewModel.IsNotGetTax != (bool)this.ceIsNotTax.EditValue))
            {
                this._viewModel.IsNotGetTax = (bool)this.ceIsNotTax.EditValue;
            }
        }

        private void ceIssueAct_EditValueChanged(object sender, EventArgs e)
        {
            if (this._initialize && (this._viewModel.IsIssueAct != (bool)this.ceIssueAct.EditValue))
            {
                this._viewModel.IsIssueAct = (bool)this.ceIssueAct.EditValue;
            }
        }

        private void statementButton_Click(object sender, EventArgs e)
        {
            this._viewModel.OpenStatement();
        }

        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._viewModel.PrintBlankAkt();
        }

        private void ceIsNotGosTaxAct_EditValueChanged(object sender, EventArgs e)
        {
            if (this._initialize && (this._viewModel.IsNotGetGosTaxAct != (bool)this.ceIsNotGosTaxAct.EditValue))
            {
                this._viewModel.IsNotGetGosTaxAct = (bool)this.ceIsNotGosTaxAct.EditValue;
            }
        }

        public void RefreshCheckEditOtherNewTechnic(Boolean isNew)
        {
            // Setting the editor raises ceNewTechnic_EditValueChanged, which passes the value on
            // to IsNewTechnic only if _initialize is set and the value differs.
            this.ceNewTechnic.EditValue = isNew;
        }

        public void SetVisibleNewTechnic(Boolean Visible)
        {
            // Hides or shows the whole new-technic group rather than just the check editor.
            if (!Visible)
            {
                this.layoutControlGroup6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                this.layoutControlGroup6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

           
        }

        private void ceNewTechnic_EditValueChanged(object sender, EventArgs e)
        {
            if (this._initialize && (this._viewModel.IsNewTechnic != (bool)this.ceNewTechnic.EditValue))
            {
                this._viewModel.IsNewTechnic = (bool)this.ceNewTechnic.EditValue;
            }
        }

        IExecutableDataForm<PaidAction> IEditOperationView.ShowPaidActionsForm
        {
            get 
            {
                // Each read of the property creates a new data form instance.
                return new UI.Common.WinForms.PaidActionOperationDataForm();
            }
        }

        /// <summary>
        /// Removes tooltips from all seven editors that either Show method can target, so only the
        /// newly chosen editor keeps a hint.
        /// </summary>
        private void ToolTipsDisable()
        {
            this.toolTip.RemoveClientControl(this.carNumberEdit1);
            this.toolTip.RemoveClientControl(this.carNumberEdit2);
            this.toolTip.RemoveClientControl(this.carNumberEdit4);
            this.toolTip.RemoveClientControl(this.carNumberEdit5);
            this.toolTip.RemoveClientControl(this.carNumberEdit6);
            this.toolTip.RemoveClientControl(this.edGrz);
            this.toolTip.RemoveClientControl(this.specialDocumentNumberEdit3);
        }

        public void ShowAggregateToolTip(string text, long aggregateType)
        {
            object component = null;

            // The codes map out of editor-name order: 3 selects carNumberEdit4 and 4 selects
            // carNumberEdit2. Any code outside 1 to 5 returns before any existing tooltip is
            // removed.
            switch (aggregateType)
            {
                case 1: component = this.carNumberEdit6; break;
                case 2: component = this.carNumberEdit1; break;
                case 3: component = this.carNumberEdit4; break;
                case 4: component = this.carNumberEdit2; break;
                case 5: component = this.carNumberEdit5; break;
                default: return;
            }

            ToolTipsDisable();
            this.toolTip.SetToolTip(component as Control, text);
            // Control.Invoke runs the hint on the form's UI thread and waits until it finishes,
            // whereas ShowSpecialDocumentToolTip calls ShowHint directly.
            this.Invoke(new MethodInvoker(() => { this.toolTip.ShowHint(text, component as Control, ToolTipLocation.TopCenter); }));
        }

        public void ShowSpecialDocumentToolTip(string text, long specialDocumentType)
        {
            object component = null;
            // Only codes 4 and 11 select an editor; any other code returns without touching
            // existing tooltips.
            switch (specialDocumentType)
            {
                case 4: component = this.edGrz; break;
                case 11: component = this.specialDocumentNumberEdit3; break;
                default: return;
            }

            ToolTipsDisable();
            this.toolTip.SetToolTip(component as Control, text);
            this.toolTip.ShowHint(text, component as Control, ToolTipLocation.TopCenter);

        }

        private void ceIsNotAllTax_EditValueChanged(object sender, EventArgs e)
        {
            if (this._initialize && (this._viewModel.IsNotGetAllTax != (bool)this.ceIsNotAllTax.EditValue))
            {
                this._viewModel.IsNotGetAllTax = (bool)this.ceIsNotAllTax.EditValue;
            }
        }

        private void btnPrint_Click_1(object sender, EventArgs e)
        {

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this._viewModel.OpenStatement();
        }

        private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._viewModel.PrintCheckupNew(3);
        }

        private void dataLookUpEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Delete button clears the category; other buttons on this editor do nothing
            // here.
            if (e.Button.Kind == ButtonPredefines.Delete)
                this._viewModel.Model.Category = null;
        }



        public IExecutableForm<SurrenderedGrz> GetWriteOffForm()
        {
            // Each call returns a new write-off form instance.
            return new UI.SpecialDocument.WinForms.SpecialProductionWritingOffForm();
        }
 

        private void btnPrintCarCheckupStatementVO_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._viewModel.PrintCarCheckupStatementVO();
        }



        private void barButtonPrintDeclarationInspectionCheckupPersonOneCar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The plain menu item passes false, and the Empty variant below passes true.
            this._viewModel.PrintDeclarationInspectionCheckupPersonOneCar(false);
        }

        private void barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._viewModel.PrintDeclarationInspectionCheckupPersonOneCar(true);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this._viewModel.DeleteNumberOfAct();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
    }
}
