/*
 * Connects this form's DevExpress menu buttons and editor buttons to its view model, and shows a
 * tooltip for special documents. Each print handler casts _viewModel to
 * CarRegistrationOperationEditViewModel and calls one print method or command. The PSM buttons
 * share one method and differ only by the variant number they pass. The editors' Delete buttons
 * set the matching model fields to null. Dispose removes data contexts, bindings and event
 * subscriptions before the base class disposes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Common.Controls;
using IS.DaldeNia.UI.Common.WinForms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.UI.Registration.ViewModels;
using DevExpress.XtraBars;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarRegistrationOperationEditWinForm : FakeCarRegistrationOperationEditWinForm,
        ICarRegistrationOperationEditView
    {
        /// <summary>
        /// Отображает подсказку <see cref="ICarRegistrationOperationEditView.ShowSpecialDocumentToolTip"/>
        /// для специального документа
        /// </summary>
        /// <param name="text">Текст подсказки</param>
        /// <param name="specialDocumentType">Тип документа для которого отображается подсказка</param>
        public void ShowSpecialDocumentToolTip(string text, long specialDocumentType)
        {
            // Stays null when the type is not handled, and the method then returns without
            // touching the tooltip.
            object control = null;
            // Control.Invoke needs a window handle, so nothing is shown before the handle exists.
            if (IsHandleCreated)
            {
                // Only the numeric types 11 and 18 have an editor here. For example, 18 selects
                // specialDocumentNumberEdit4, and any other value returns at once.
                switch (specialDocumentType)
                {
                    case 11:
                        control = specialDocumentNumberEdit3;
                        break;
                    case 18:
                        control = specialDocumentNumberEdit4;
                        break;
                    default:
                        return;
                }

                // ToolTipsDisable runs first. SetToolTip then attaches the text to the control so
                // it also appears on hover, and ShowHint displays it straight away below the
                // control.
                ToolTipsDisable();
                toolTip.SetToolTip(control as Control, text);
                // Invoke runs ShowHint on the form's UI thread, so callers on other threads can
                // use this method.
                Invoke(new MethodInvoker(() => toolTip.ShowHint(text, control as Control, DevExpress.Utils.ToolTipLocation.BottomCenter)));
            }
        }

        /// <summary>
        /// Обработчик клика по кнопке печати ПСМ
        /// </summary>
        /// <param name="sender">Элемент управления вызвавший событие</param>
        /// <param name="e">Параметры события клика</param>
        private void biPrintPsm_Aug2015_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm_Aug2015(0);
        }

        /// <summary>
        /// Each numbered PSM button passes its own digit (1 to 4) to the same print method, and the
        /// unnumbered button passes 0.
        /// </summary>
        private void biPrintPsm1_Aug2015_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm_Aug2015(1);
        }

        private void biPrintPsm2_Aug2015_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm_Aug2015(2);
        }

        private void biPrintPsm3_Aug2015_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm_Aug2015(3);
        }

        private void biPrintPsm4_Aug2015_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm_Aug2015(4);
        }

        /// <summary>
        /// Runs the view model's command with a null parameter, where the other print buttons call
        /// a method directly.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintDeregStatementTorrinexCommand.Execute(null);
        }

        private void biPrintFinal_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintFinal();
        }

        private void barButtonItemBelgorod_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintRegStatementBelgorod();
        }

        private void barButtonItemThird_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintRegStatementThird();
        }
        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintDeregistrationThird();
        }

        /// <summary>
        /// Adds the utilization tax text through the view model, then moves the caret to the end of
        /// memoEdit1 and scrolls there so the end of its text is in view.
        /// </summary>
        private void btnAddToPsmNotes_Click(object sender, EventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).AddUtilizationTaxToPsmNotes();
            memoEdit1.SelectionStart = memoEdit1.Text.Length;
            memoEdit1.ScrollToCaret();
        }

        private void llHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help form on the registration leasing help topic.
            new HelpWinForm().Execute(HelpTypeConsts.RegistrationLeasingHelp);
        }

        private void specialDocumentSerieEdit4_Validating(object sender, CancelEventArgs e)
        {
        }

        private void carNumberEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Both the Undo and the Plus button write the same fixed literal into the car number
            // editor. Other button kinds leave the value alone.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Undo || e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
                (sender as Common.WinControls.CarNumberEdit).EditValue = "НЕ УЧИТЫВАЕТСЯ";
        }

        private void biPrintStatement4_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintRegStatementFourth();
        }

        private void biPrintDeregStatement4_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintDeregistrationFourth();
        }

        private void spinEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Clears the discard transit code only when both Model and Car exist, so the Delete
            // button does nothing on an empty form.
            if (_viewModel.Model != null && e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                if (_viewModel.Model.Car != null)
                        _viewModel.Model.Car.DiscardTransitCode = null;
        }

        private void dataLookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Sets both the engine type object and its Id to null, so neither one keeps the old
            // selection. This handler does not check Model for null.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                _viewModel.Model.EngineType = null;
                _viewModel.Model.EngineType_Id = null;
            }
        }

        private void CarRegistrationOperationEditWinForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ActiveToolTip();
        }

        private void spinEdit4_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The Delete button sets the engine count to null instead of zero.
            if (_viewModel.Model != null && e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                    _viewModel.Model.EngineCount = null;
        }

        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early when no view model is attached yet. Otherwise the checkbox's EditValue
            // is unboxed as bool and passed on to update the PSM notes.
            if (_viewModel == null) return;
            ((CarRegistrationOperationEditViewModel)_viewModel).SetWithoutRecourseLimitationToPsmNotes((bool)((CheckEdit)sender).EditValue);
        }

        private void btnDelDiscardPsm_Click(object sender, EventArgs e)
        {
            // Clears the discard PSM number in both the editor and the model's Car, so the two
            // stay in step.
            specialDocumentNumberEdit4.Text = null;
            _viewModel.Model.Car.DiscardPsmNumber = null;
        }

        private void btnDelDiscardSvr_Click(object sender, EventArgs e)
        {
            // Does the same for the SVR number, using editor 3, the one that type 11 selects in
            // the tooltip method.
            specialDocumentNumberEdit3.Text = null;
            _viewModel.Model.Car.DiscardSvrNumber = null;
        }

        private void biPrintStatementRB_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintRegStatementRB();
        }

        public void ChangeTitle(string title)
        {
        }

        private void biPrintStatementNewReglament_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintRegStatementNewReglament();
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the data contexts and bindings before components are disposed, so controls
            // stop reading model values during teardown.
            ownershipDocumentItemsControl1.DataContext = null;
            aggregateDocumentItemsControl1.DataContext = null;
            submittedDocumentItemsControl1.DataContext = null;
            edMark.DataBindings.Clear();
            lookUpEdit1.DataBindings.Clear();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Unsubscribes from the view model and the car so they no longer hold this form
            // through its handlers. Dispose therefore expects _viewModel, Model and Car to be
            // non-null.
            _viewModel.PropertyChanged -= PropertyChanged;
            _viewModel.Model.Car.PropertyChanged -= CarPropertyChanged;
            base.Dispose(disposing);
        }
    }
}
