/*
 * Connects the controls of the car change operation edit form to its view model. Text-changed
 * handlers tint an editor yellow when its text differs from the matching old-value editor. Menu
 * and button clicks forward print and open requests to the view model, often with a numeric
 * variant. Check-box handlers copy their value to the view model only after `_initialize` is set,
 * and only when the value has changed. The reissue button toggles a group of layout items and the
 * `isReissueGRZ` flag. Aggregate tooltips are shown on one editor picked by a type code, after
 * tooltips are removed from all five editors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using IS.DaldeNia.UI.SpecialDocument.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms {
    public partial class CarChangeOperationEditWinForm : FakeCarChangeOperationEditWinForm, ICarRegistrationOperationEditView {

        /// <summary>
        /// Both texts are upper-cased before comparing, so a change in case alone does not count as
        /// a change. For example, "red" against an old value of "RED" keeps the normal window
        /// colour, while "blue" against "RED" turns yellow.
        /// </summary>
        void edColor_TextChanged(object sender, EventArgs e) {
            edColor.BackColor = edColor.Text.ToUpper() != edOldColor.Text.ToUpper() ? Color.Yellow : SystemColors.Window;
        }

        /// <summary>
        /// Uses the same case-insensitive comparison as the colour editor, against the old
        /// transmission number.
        /// </summary>
        void edTransmissionNumber_TextChanged(object sender, EventArgs e) {
            edTransmissionNumber.BackColor = edTransmissionNumber.Text.ToUpper() != edOldTransmissionNumber.Text.ToUpper() ? Color.Yellow : SystemColors.Window;
        }

        void edMainAxleNumber_TextChanged(object sender, EventArgs e) {
            edMainAxleNumber.BackColor = edMainAxleNumber.Text.ToUpper() != edOldMainAxleNumber.Text.ToUpper() ? Color.Yellow : SystemColors.Window;
        }

        void edOtherAxleNumbers_TextChanged(object sender, EventArgs e) {
            edOtherAxleNumbers.BackColor = edOtherAxleNumbers.Text.ToUpper() != edOldOtherAxleNumbers.Text.ToUpper() ? Color.Yellow : SystemColors.Window;
        }

        void edEngineNumber_TextChanged(object sender, EventArgs e) {
            edEngineNumber.BackColor = edEngineNumber.Text.ToUpper() != edOldEngineNumber.Text.ToUpper() ? Color.Yellow : SystemColors.Window;
        }

        /// <summary>
        /// The six numbered buttons call PrintPsm with 1 to 6. The parameterless PrintPsm call in
        /// biPrintPsm_ItemClick is a separate call.
        /// </summary>
        private void btnPrintPsm1_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm(1);
        }

        private void btnPrintPsm2_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm(2);
        }

        private void btnPrintPsm3_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm(3);
        }

        private void btnPrintPsm4_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm(4);
        }

        private void btnPrintPsm5_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm(5);
        }

        private void btnPrintPsm6_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm(6);
        }

        /// <summary>
        /// Acts as a toggle driven by the current value of `isReissueGRZ`. The first call shows the
        /// three layout items and sets the flag to true. The next call hides them and sets the flag
        /// to false. On hiding, the money check box is also reset to false. Changing EditValue
        /// raises its EditValueChanged handler, which can clear the view model's flag too.
        /// </summary>
        private void VisibleElementOnReIssueGRZ() {

            if (!isReissueGRZ) {
                liNotStandartGRZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                liGrzEdit1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                isReissueGRZ = true;

                liIsGetMoneyOnReissueGRZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            } else {
                liNotStandartGRZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                liGrzEdit1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                isReissueGRZ = false;

                liIsGetMoneyOnReissueGRZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                ceIsGetMoneyOnReissueGRZ.EditValue = false;
            }
        }

        /// <summary>
        /// The toggle must run before the assignment so that the view model receives the new state,
        /// not the previous one.
        /// </summary>
        private void btnReissueGRZ_Click(object sender, EventArgs e) {
            VisibleElementOnReIssueGRZ();
            _viewModel.IsReissueGRZ = isReissueGRZ;
        }

        private void biPrintAggregateWork_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintAggregateWork();
        }

        private void biPrintAggregateEngine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintAggregateEngine();
        }

        private void biPrintAggregateTransmission_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintAggregateTransmission();
        }

        private void biPrintAggregateMainAxle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintAggregateMainAxle();
        }

        private void biPrintAggregateOtherAxle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintAggregateOtherAxles();
        }

        private void biPrintPsm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm();
        }

        private void biPrintSvr_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Both Svr menu items call the same view-model method. The boolean picks the variant:
            // false here and true for the "new" item.
            _viewModel.PrintSvr(false);
        }

        private void biPrintSvrNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintSvr(true);
        }


        /// <summary>
        /// These explicit interface members return null, so a caller going through
        /// ICarRegistrationOperationEditView gets no selection or edit form from this view.
        /// </summary>
        IExecutableDataForm<OriginFactory> ICarRegistrationOperationEditView.SelectFactory {
            get { return null; }
        }

        IExecutableForm<Certificate> ICarRegistrationOperationEditView.CertificateEditForm {
            get { return null; }
        }

        IExecutableDataForm<EngineModel> ICarRegistrationOperationEditView.SelectEngineModel {
            get { return null; }
        }

        /// <summary>
        /// Each read creates a new form instance. Callers should keep the returned form rather than
        /// read the property again.
        /// </summary>
        public SelectionParametrsPrintSVRWinForm SelectionParametrsPrintSVRForm {
            get { return new SelectionParametrsPrintSVRWinForm(); }
        }

        /// <summary>
        /// Nothing is written while `_initialize` is false. After that, a value equal to the view
        /// model's current one is not written again. The cast assumes the check box's EditValue
        /// holds a bool.
        /// </summary>
        private void ceIsGetMoneyOnReissueGRZ_EditValueChanged(object sender, EventArgs e) {
            if (_initialize && _viewModel.IsGetMoneyReissueGRZ != (bool) ceIsGetMoneyOnReissueGRZ.EditValue) {
                _viewModel.IsGetMoneyReissueGRZ = (bool) ceIsGetMoneyOnReissueGRZ.EditValue;
            }
        }

        /// <summary>
        /// Opens the statement through the view model; this button does not print.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e) {
            _viewModel.OpenStatement();
        }

        /// <summary>
        /// Follows the same guard-and-compare rule as the money-on-reissue check box, for the
        /// gostax-by-PSM flag.
        /// </summary>
        private void ceIsGetGostaxByPSM_EditValueChanged(object sender, EventArgs e) {
            if (_initialize && _viewModel.IsGetMoneyByChagePSM != (bool) ceIsGetGostaxByPSM.EditValue) {
                _viewModel.IsGetMoneyByChagePSM = (bool) ceIsGetGostaxByPSM.EditValue;
            }
        }

        private void barButtonItem19_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintStatement();
        }

        private void barButtonItemSt2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintRegStatementYanao();
        }

        private void ceIssueGRZWithMembrane_EditValueChanged(object sender, EventArgs e) {
            if (_initialize && _viewModel.IsIssueGRZWithMembrane != (bool) ceIssueGRZWithMembrane.EditValue) {
                _viewModel.IsIssueGRZWithMembrane = (bool) ceIssueGRZWithMembrane.EditValue;
            }
        }

        /// <summary>
        /// Removes tooltips from exactly the five editors that ShowAggregateToolTip can target.
        /// </summary>
        private void ToolTipsDisable() {
            toolTip.RemoveClientControl(edWorkNumber);
            toolTip.RemoveClientControl(edOtherAxleNumbers);
            toolTip.RemoveClientControl(edMainAxleNumber);
            toolTip.RemoveClientControl(edEngineNumber);
            toolTip.RemoveClientControl(edTransmissionNumber);
        }

        /// <summary>
        /// Maps the type code to an editor: 1 is the work number, 2 the other axle numbers, 3 the
        /// main axle, 4 the engine number and 5 the transmission number. For example, type 4 puts
        /// the text on the engine number editor. Any other code returns at once, before tooltips
        /// are cleared, so existing tooltips stay in place.
        /// </summary>
        public void ShowAggregateToolTip(string text, long aggregateType) {

            object control = null;
            switch (aggregateType) {
                case 1:
                    control = edWorkNumber;
                    break;
                case 2:
                    control = edOtherAxleNumbers;
                    break;
                case 3:
                    control = edMainAxleNumber;
                    break;
                case 4:
                    control = edEngineNumber;
                    break;
                case 5:
                    control = edTransmissionNumber;
                    break;
                default: return;
            }
            // Clearing first means the new text is attached to one editor only.
            ToolTipsDisable();
            toolTip.SetToolTip(control as Control, text);
            // Besides registering the tooltip, this shows the hint immediately above the chosen
            // editor.
            toolTip.ShowHint(text, control as Control, ToolTipLocation.TopCenter);
        }

        public void ShowSpecialDocumentToolTip(string text, long specialDocumentType) {

        }

        public void ActiveToolTip() {

        }

        /// <summary>
        /// The plain Aug2015 item passes 0, and the numbered items pass 1 to 4.
        /// </summary>
        private void biPrintPsm_Aug2015_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm_Aug2015(0);
        }

        private void biPrintPsm1_Aug2015_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm_Aug2015(1);
        }

        private void biPrintPsm2_Aug2015_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm_Aug2015(2);
        }

        private void biPrintPsm3_Aug2015_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm_Aug2015(3);
        }
        private void biPrintPsm4_Aug2015_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintPsm_Aug2015(4);
        }

        private void biPrintFinal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintFinal();
        }

        /// <summary>
        /// The sender is cast with `as`, so this handler expects to be attached to a CarNumberEdit.
        /// </summary>
        private void CarNumberEdit_ButtonClick(object sender, ButtonPressedEventArgs e) {
            // Only the glyph button fills in the fixed text; other buttons on the editor do
            // nothing here.
            if (e.Button.Kind == ButtonPredefines.Glyph) {
                (sender as CarNumberEdit).EditValue = "НЕ УЧИТЫВАЕТСЯ";
            }
        }

        private void btnSt4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintRegStatementFourth();
        }

        private void btnStBelgorod_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel.PrintRegStatementBelgorod();
        }

        /// <summary>
        /// Returns early while the view model or its Model is still null, so no validation runs
        /// before data is bound.
        /// </summary>
        private void edEnginePowerLS_EditValueChanged(object sender, EventArgs e) {
            if (_viewModel?.Model == null) {
                return;
            }
            // The text turns red when ValidatePowerLs returns true, and returns to the normal text
            // colour otherwise.
            var lsDifferent = _viewModel.ValidatePowerLs();
            edEnginePowerLS.ForeColor = lsDifferent ? Color.Red : SystemColors.ControlText;
        }

        /// <summary>
        /// Creates a new write-off form on every call; the caller owns the returned instance.
        /// </summary>
        public IExecutableForm<SurrenderedGrz> GetWriteOffForm() {
            return new SpecialProductionWritingOffForm();
        }

        /// <summary>
        /// Sets the window caption directly from the supplied string.
        /// </summary>
        public void ChangeTitle(string title) {
            Text = title;
        }

        /// <summary>
        /// The null-conditional call means the click does nothing if no view model has been
        /// assigned yet.
        /// </summary>
        private void biPrintStatementNewReglament_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            _viewModel?.PrintRegStatementNewReglament();
        }
    }
}
