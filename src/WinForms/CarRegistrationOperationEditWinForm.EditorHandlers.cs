/*
 * Event handlers and view-facing members for the car registration operation edit form, in a
 * partial class whose view model sits in _viewModel and is cast to
 * CarRegistrationOperationEditViewModel where needed. Most menu and button handlers forward to
 * view model commands or print methods. Checkbox handlers push values into the view model only
 * once _initialize is true, and delete buttons clear model fields. The special-note combo builds a
 * note from the car's mark, engine power or leasing end date and merges it into the model's
 * SvrNotes. The view-facing properties create new child forms on every read, and the tooltip
 * methods move one hint across six number editors.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Stealing.WinForms;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarRegistrationOperationEditWinForm : FakeCarRegistrationOperationEditWinForm,
                                                       ICarRegistrationOperationEditView
    {
        /// <summary>
        /// Exposes tcMain as the tab control the base form class works with.
        /// </summary>
        protected override XtraTabControl TabControl
        {
            get { return this.tcMain; }
        }

        /// <summary>
        /// Each read builds a new top-most constraint editor, so callers should keep the instance
        /// they got rather than reading the property twice. The lambda is a factory the editor
        /// calls whenever it needs a car info form.
        /// </summary>
        public IExecutableForm<CarConstraintRegister> CarConstraintRegisterEditForm
        {
            get 
            { 
                return new CarConstraintRegisterEditWinForm(()=>
                                                                {
                                                         return new CarInfoWinForm();
                                                     }) {TopMost = true}; 
            }
        }

        /// <summary>
        /// Returns a new top-most editor on every read, with no shared state between reads.
        /// </summary>
        public IExecutableForm<StealingSpecialDocument> StealingSpecialDocumentEditForm
        {
            get { return new StealingSpecialDocumentEditWinForm(){TopMost = true}; }
        }

        /// <summary>
        /// The registration statement editor receives five factories, in this order: insurance
        /// company, leasing company, car info, stealing editor and special document editor. The
        /// stealing editor factory passes its own car info factory on, so each opened form gets
        /// fresh child forms.
        /// </summary>
        public IExecutableForm<EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm
        {
            get
            {
                return new EPGU.WinForms.EPGUCarRegistrationStatementEditWinForm(() => { return new InsuranceCompanyDataWinForm(); }, 
                                                                                    () => { return new LeasingCompanyDataWinForm(); }, 
                                                                                    () => { return new CarInfoWinForm(); },
                                                                                    () => { return new StealingEditWinForm(() => { return new CarInfoWinForm(); }); },
                                                                                    () => { return new StealingSpecialDocumentEditWinForm(); });
            }
        }

        /// <summary>
        /// Copies the mask of the chosen empowered identity document type onto the document number
        /// editor. When the view model, model or type is missing, the previous mask stays in place.
        /// </summary>
        public void UpdateMaskEmpoweredIdentityDocument()
        {
            if (_viewModel != null && _viewModel.Model != null && _viewModel.Model.EmpoweredIdentityDocumentType != null)
            {
                teEmpoweredDocNumber.Properties.Mask.EditMask = ((CarRegistrationOperationEditViewModel) _viewModel).Model.EmpoweredIdentityDocumentType.Mask;
            }
        }


        /// <summary>
        /// Both branches build one new font from the current Header font and assign it to the
        /// normal, active and hot-tracked header appearances. This keeps the leasing tab title bold
        /// in every state while the view model reports HasLeasing, and regular otherwise.
        /// </summary>
        private void SetLeasingTab()
        {
            if (((CarRegistrationOperationEditViewModel)_viewModel).HasLeasing)
            {
                this.lgLeasing.AppearanceTabPage.HeaderHotTracked.Font = this.lgLeasing.AppearanceTabPage.HeaderActive.Font =
                    this.lgLeasing.AppearanceTabPage.Header.Font = new Font(this.lgLeasing.AppearanceTabPage.Header.Font, FontStyle.Bold);
            }
            else
            {
                this.lgLeasing.AppearanceTabPage.HeaderHotTracked.Font = this.lgLeasing.AppearanceTabPage.HeaderActive.Font =
                    this.lgLeasing.AppearanceTabPage.Header.Font = new Font(this.lgLeasing.AppearanceTabPage.Header.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Turns the chosen special note into text and merges it into the model's SvrNotes. The two
        /// speed notes and the power note get a value suffix. The leasing note gets the leasing end
        /// date and replaces its own earlier entry, while other notes are appended once and never
        /// duplicated.
        /// </summary>
        private void cbCarSpecialNote_EditValueChanged(object sender, EventArgs e)
        {
            if (this.cbCarSpecialNote.Text != null)
            {
                // isMore marks a note whose trailing value may change later, so an existing entry
                // is rewritten instead of skipped. Only the leasing note sets it.
                bool isMore = false;
                string agreementEndDate = string.Empty;
                string noteSVR;
                // noteSVR starts as the raw combo text. That is the final note for any choice
                // without a special branch.
                noteSVR = this.cbCarSpecialNote.Text;
                if (this.cbCarSpecialNote.Text == "КОНСТРУКТИВНАЯ СКОРОСТЬ" ||
                    this.cbCarSpecialNote.Text == "МАКС. КОНСТРУК. СКОРОСТЬ    КМ/ЧАС. " ||
                    this.cbCarSpecialNote.Text == "МОЩНОСТЬ")
                {
                    isMore = false;
                    string textNote = string.Empty;
                    if (this.cbCarSpecialNote.Text == "КОНСТРУКТИВНАЯ СКОРОСТЬ" ||
                       this.cbCarSpecialNote.Text == "МАКС. КОНСТРУК. СКОРОСТЬ    КМ/ЧАС. ")
                    {
                        // With a mark speed of 120, textNote becomes " 120 км/ч", which is
                        // appended to the note further down.
                        if (_viewModel != null && _viewModel.Model != null && _viewModel.Model.Car != null && _viewModel.Model.Car.Mark != null
                            && _viewModel.Model.Car.Mark.MaxSpeed != null)
                        {
                            textNote = " " + this._viewModel.Model.Car.Mark.MaxSpeed + " км/ч";
                        }
                        else
                        {
                            // When the speed cannot be read, a specific warning names the missing
                            // link (car, mark or speed) and the combo is cleared, so no incomplete
                            // note reaches SvrNotes.
                            if (this._viewModel.Model.Car == null)
                            {
                                ShowMessage("Не выбрана машина", MessageBoxButton.OK, MessageBoxImage.Warning);
                                this.cbCarSpecialNote.Text = null;
                                return;
                            }
                            if (this._viewModel.Model.Car.Mark == null)
                            {
                                ShowMessage("Отсуствует марка у машины", MessageBoxButton.OK, MessageBoxImage.Warning);
                                this.cbCarSpecialNote.Text = null;
                                return;
                            }
                            if (this._viewModel.Model.Car.Mark.MaxSpeed == null)
                            {
                                ShowMessage("Не заполнена максимальная скорость в марке машины", MessageBoxButton.OK, MessageBoxImage.Warning);
                                this.cbCarSpecialNote.Text = null;
                                return;
                            }
                            // Returning here leaves SvrNotes untouched even when none of the
                            // warnings above fired.
                            return;
                        }
                    }
                    if (this.cbCarSpecialNote.Text == "МОЩНОСТЬ")
                    {
                        isMore = false;
                        // The check passes if either raw power value is set, but the text is built
                        // from the rounded values.
                        if (_viewModel != null && _viewModel.Model != null && _viewModel.Model.Car != null
                            && (_viewModel.Model.EnginePowerKW != null || _viewModel.Model.EnginePowerLS != null))
                        {
                            string strKW = _viewModel.Model.EnginePowerKWRounded != null ? this._viewModel.Model.EnginePowerKWRounded + " КВт" : "";
                            string strLS = _viewModel.Model.EnginePowerLSRounded != null ? this._viewModel.Model.EnginePowerLSRounded + " Лс" : "";
                            // With 75 kW and 102 hp the suffix is " 75 КВт/102 Лс"; when only one
                            // value exists it is, for example, " 75 КВт" without a slash.
                            if (!string.IsNullOrWhiteSpace(strKW) && !string.IsNullOrWhiteSpace(strLS))
                            {
                                textNote = " " + strKW + "/" + strLS;
                            }
                            else
                                textNote = " " + strKW + strLS;    
                        }
                        else
                        {
                            // A warning is shown and the combo cleared only when both power values
                            // are missing. Any other failure, such as no car, returns silently
                            // without touching the notes.
                            if (this._viewModel.Model.EnginePowerKW == null)
                            {
                                if (this._viewModel.Model.EnginePowerLS == null)
                                {
                                    ShowMessage("Не заполнена мощность", MessageBoxButton.OK, MessageBoxImage.Warning);
                                    this.cbCarSpecialNote.Text = null;
                                    return;
                                }
                            }
                            return;
                        }
                    }

                    // The long speed label is cut just after the first 'Ь', the end of the speed
                    // word, and the suffix is appended. A speed of 120 gives "МАКС. КОНСТРУК.
                    // СКОРОСТЬ 120 км/ч", dropping the unit tail of the label.
                    if (this.cbCarSpecialNote.Text == "МАКС. КОНСТРУК. СКОРОСТЬ    КМ/ЧАС. ")
                    {
                        noteSVR = this.cbCarSpecialNote.Text.Substring(0, this.cbCarSpecialNote.Text.IndexOf('Ь') + 1) + textNote;
                    }
                    else
                    {
                        noteSVR = this.cbCarSpecialNote.Text + textNote;
                    }
                }
                // The leasing note text stays fixed and the date goes into agreementEndDate, so
                // later lookups in SvrNotes can find the note whatever date it carried before.
                if (this.cbCarSpecialNote.Text == "В ЛИЗИНГЕ ДО")
                {
                    noteSVR = "В ЛИЗИНГЕ ДО";
                    isMore = true;
                    if (_viewModel != null && _viewModel.Model != null && _viewModel.Model.Car != null && _viewModel.Model.Car.Leasing != null)
                    {
                        if (_viewModel.Model.Car.Leasing.EndDate != null)
                        {
                            // The date is formatted with a leading space as day.month.year. An
                            // empty suffix is used when the leasing has no end date or no leasing
                            // record exists.
                            agreementEndDate = String.Format(" {0:dd.MM.yyyy}", _viewModel.Model.Car.Leasing.EndDate);
                        }
                        else
                            agreementEndDate = string.Empty;
                    }
                 }
                // Empty or whitespace-only notes are replaced outright, so no leading comma
                // appears.
                if (string.IsNullOrWhiteSpace(_viewModel.Model.SvrNotes))
                {
                    this._viewModel.Model.SvrNotes = noteSVR + agreementEndDate;
                }
                else
                {
                    if (!isMore)
                    {
                        // Ordinary notes are appended with ", " only when their text is not
                        // already present. Choosing the same note twice does not duplicate it.
                        if (!this._viewModel.Model.SvrNotes.Contains(noteSVR))
                        {
                            this._viewModel.Model.SvrNotes = (this._viewModel.Model.SvrNotes + ", " + noteSVR).Trim();
                        }
                    }
                    else
                    {
                        if (!this._viewModel.Model.SvrNotes.Contains(noteSVR))
                        {
                            this._viewModel.Model.SvrNotes = (this._viewModel.Model.SvrNotes + ", " + noteSVR + agreementEndDate).Trim();
                        }
                        else
                        {
                            // The old entry runs from the note text to the next comma, or to the
                            // end of SvrNotes. With notes "A, В ЛИЗИНГЕ ДО <old>, B", start points
                            // just after the note text and idx at the following comma. The old
                            // note-plus-date segment is then replaced by the note with the new
                            // date, and A and B are kept.
                            string newNoteString = noteSVR + agreementEndDate;
                            int start = this._viewModel.Model.SvrNotes.IndexOf(noteSVR) + noteSVR.Length;
                            int idx = this._viewModel.Model.SvrNotes.IndexOf(",", start);
                            string dateString = noteSVR + this._viewModel.Model.SvrNotes.Substring(start, idx == -1 ? this._viewModel.Model.SvrNotes.Length - start : idx - start);
                            this._viewModel.Model.SvrNotes = this._viewModel.Model.SvrNotes.Replace(dateString, newNoteString);

                        }
                    }
                }
                    
                
            }
        }

        /// <summary>
        /// Runs the view model's registration statement print command with no parameter.
        /// </summary>
        private void btnPrintStatement_Click(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintRegStatementCommand.Execute(null);
        }

        /// <summary>
        /// Each of the numbered print buttons passes its own form number, 1 through 6, to the view
        /// model's PrintPsm.
        /// </summary>
        private void btnPrintPsm1_Click(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm(1);
        }

        private void btnPrintPsm2_Click(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm(2);
        }

        private void btnPrintPsm3_Click(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm(3);
        }

        private void btnPrintPsm4_Click(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm(4);
        }

        private void btnPrintPsm5_Click(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm(5);
        }

        private void btnPrintPsm6_Click(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm(6);
        }

        /// <summary>
        /// Forwards to the view model's deregistration printout.
        /// </summary>
        private void btnPrintDeregistration_Click(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintDeregistration();
        }

        /// <summary>
        /// Toggles isReissueGRZ and shows or hides the non-standard plate item, the plate editor
        /// item and the pay-for-reissue item together. Hiding also resets the pay checkbox to
        /// false, so a hidden option cannot stay selected.
        /// </summary>
        private void VisibleElementOnReIssueGRZ()
        {
            if (isReissueGRZ == false)
            {
                this.liNotStandartGRZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.liGrzEdit1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                isReissueGRZ = true;
                liIsReissueGRZGetMoney.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.liNotStandartGRZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.liGrzEdit1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                liIsReissueGRZGetMoney.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                ceGetMoneyOnReissueGRZ.EditValue = false;
                isReissueGRZ = false;
            }
        }

        private void btnReissueGRZ_Click(object sender, EventArgs e)
        {
            // The toggle must run first, so the view model receives the new flag value and not the
            // old one.
            VisibleElementOnReIssueGRZ();
            ((CarRegistrationOperationEditViewModel)_viewModel).IsReissueGRZ = isReissueGRZ;
        }

        private void cbOsago_CheckedChanged(object sender, EventArgs e)
        {
            // _viewModel is still null while the form loads, and the checkbox must not be
            // overwritten then.
            if (_viewModel == null)
            {
                return;//при загрузке
            }
            // The checkbox is forced back to the view model's HasOsago, so it mirrors the model
            // instead of taking the user's click. When no policy exists, the indicator image
            // switches to the "no" picture.
            cbOsago.Checked = ((CarRegistrationOperationEditViewModel)_viewModel).HasOsago;
            if (cbOsago.Checked == false)
            {
                this.imageControlOsago.ImageButton.Image = global::IS.DaldeNia.UI.Common.Properties.Resources.image_control_no;
            }
        }

        private void cbLeasing_CheckedChanged(object sender, EventArgs e)
        {
            if (_viewModel == null)
            {
                return;//при загрузке
            }
            // Same mirroring as for OSAGO: the checkbox follows HasLeasing, and the leasing
            // indicator shows the "no" picture when there is no leasing.
            cbLeasing.Checked = ((CarRegistrationOperationEditViewModel)_viewModel).HasLeasing;
            if (cbLeasing.Checked == false)
            {
                this.imageControlLeasing.ImageButton.Image = global::IS.DaldeNia.UI.Common.Properties.Resources.image_control_no;
            }
        }

        private void btnAddToNotes_Click(object sender, EventArgs e)
        {
            // In read-only mode the click does nothing, so the notes cannot change.
            if (!_viewModel.IsReadOnly)
            {
                ((CarRegistrationOperationEditViewModel)_viewModel).AddLeasingToNotes();
            }
        }

        /// <summary>
        /// The flag passed to PrintSvr picks between the two certificate layouts: false here, true
        /// for the new-layout item below.
        /// </summary>
        private void biPrintSvr_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintSvr(false);
        }

        private void biPrintSvrNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintSvr(true);
        }

        /// <summary>
        /// Calls the overload of PrintPsm that takes no form number.
        /// </summary>
        private void biPrintPsm_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintPsm();
        }

        /// <summary>
        /// The screen card is produced only when the client template type is "1". Any other value
        /// shows a warning that screenshots work only with Microsoft Office.
        /// </summary>
        private void btnPrintCard_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Common.ClientOptionManager.TemplatesType == "1")
            {
                // The whole layout control is rendered into a bitmap of its current size,
                // including scrolled-out parts that DrawToBitmap can reach.
                Bitmap bitmap = new Bitmap(this.layoutControl1.Width, this.layoutControl1.Height);
                this.layoutControl1.DrawToBitmap(bitmap, new Rectangle(0, 0, this.layoutControl1.Width, this.layoutControl1.Height));
                // A new Word instance and blank document are created. Type.Missing fills the
                // optional COM arguments, which have to be passed by ref, and a local variable is
                // needed for each ref argument.
                var app = new Microsoft.Office.Interop.Word.Application();
                object miss = System.Type.Missing;
                object defaultVal2 = System.Type.Missing;
                object defaultVal3 = System.Type.Missing;
                object defaultVal4 = System.Type.Missing;
                Microsoft.Office.Interop.Word.Document doc = app.Documents.Add(ref miss, ref miss, ref miss, ref miss);
                // The picture reaches Word through the system clipboard, so whatever the user had
                // copied before is replaced.
                System.Windows.Forms.Clipboard.SetImage(bitmap);
                Microsoft.Office.Interop.Word.Paragraphs paragraphs1 = doc.Paragraphs;
                object defaultVal1 = miss;
                // Paragraphs are added one at a time and then addressed by 1-based index on
                // ActiveDocument. This relies on the new document being Word's active one.
                paragraphs1.Add(ref defaultVal1);
                // The first paragraph is a title carrying today's date, in 12-point Times New
                // Roman.
                app.ActiveDocument.Paragraphs[1].Range.Text = string.Format("Карточка машины за {0:dd.MM.yyyy}", System.DateTime.Today);
                app.ActiveDocument.Paragraphs[1].Range.Font.Size = 12;
                app.ActiveDocument.Paragraphs[1].Range.Font.Name = "Times New Roman";
                app.ActiveDocument.Paragraphs[1].Format.SpaceAfter = 1;
                Microsoft.Office.Interop.Word.Paragraphs paragraphs2 = doc.Paragraphs;
                defaultVal1 = defaultVal2;
                paragraphs2.Add(ref defaultVal1);
                // The second paragraph receives the layout image pasted from the clipboard.
                app.ActiveDocument.Paragraphs[2].Range.Paste();
                Microsoft.Office.Interop.Word.Paragraphs paragraphs3 = doc.Paragraphs;
                defaultVal1 = defaultVal3;
                paragraphs3.Add(ref defaultVal1);
                // The third paragraph is a signature line ending with the current inspector's full
                // name. It is left blank when no inspector is set.
                app.ActiveDocument.Paragraphs[3].Range.Text =
                    string.Format("__________________   ___________________  {0}",
                                  IS.DaldeNia.Platform.DAL.Common.Current.Inspector != null
                                      ? IS.DaldeNia.Platform.DAL.Common.Current.Inspector.FullName
                                      : "");
                app.ActiveDocument.Paragraphs[3].Range.Font.Size = 12;
                app.ActiveDocument.Paragraphs[3].Range.Font.Name = "Times New Roman";
                app.ActiveDocument.Paragraphs[3].Format.SpaceAfter = 1;
                Microsoft.Office.Interop.Word.Paragraphs paragraphs4 = doc.Paragraphs;
                defaultVal1 = defaultVal4;
                paragraphs4.Add(ref defaultVal1);
                // The fourth paragraph holds the captions under the signature line's three blanks.
                app.ActiveDocument.Paragraphs[4].Range.Text =
                    string.Format("         (должность)                      (роспись)               (расшифровка)                     ");
                app.ActiveDocument.Paragraphs[4].Range.Font.Size = 12;
                app.ActiveDocument.Paragraphs[4].Range.Font.Name = "Times New Roman";
                app.ActiveDocument.Paragraphs[4].Format.SpaceAfter = 1;
                // The Word objects are handed to WordHelper.ReleaseWord after the document is
                // filled.
                Common.Helpers.WordHelper.ReleaseWord(app, doc);
            }
            else
                ShowMessage("Снимок экрана поддерживается только в Microsoft Office.", "Внимание!", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// Each read returns a new factory selection form for the view model to show.
        /// </summary>
        IExecutableDataForm<OriginFactory> ICarRegistrationOperationEditView.SelectFactory
        {
            get { return new OriginFactoryDataWinForm(); }
        }

        /// <summary>
        /// Each read returns a new engine model selection form.
        /// </summary>
        IExecutableDataForm<EngineModel> ICarRegistrationOperationEditView.SelectEngineModel
        {
            get { return new EngineModelDataWinForm(); }
        }

        /// <summary>
        /// Each read returns a new certificate editor.
        /// </summary>
        IExecutableForm<Certificate> ICarRegistrationOperationEditView.CertificateEditForm
        {
            get { return new CertificateEditWinForm(); }
        }

        /// <summary>
        /// Each read returns a new dialog for choosing certificate print parameters.
        /// </summary>
        public SelectionParametrsPrintSVRWinForm SelectionParametrsPrintSVRForm
        {
            get { return new SelectionParametrsPrintSVRWinForm(); }
        }

        /// <summary>
        /// Only the plus button reacts; it starts factory selection through the view model command.
        /// </summary>
        private void lookUpEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                ((CarRegistrationOperationEditViewModel)_viewModel).SelectFactoryCommand.Execute(null);
            }
        }

        private void teYear_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The delete button clears the car's issue year, but only when the model and car
            // exist.
            if (e.Button.Kind == ButtonPredefines.Delete && ((CarRegistrationOperationEditViewModel)_viewModel).Model != null
                && ((CarRegistrationOperationEditViewModel)_viewModel).Model.Car != null)
            {
                ((CarRegistrationOperationEditViewModel)_viewModel).Model.Car.IssueYear = null;
            }
        }

        private void lookUpEdit3_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The plus button adds a certificate through the view model command.
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                ((CarRegistrationOperationEditViewModel)_viewModel).AddCertificateCommand.Execute(null);
            }
                
        }

        private void lookUpEdit4_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The plus button opens engine model selection through the view model command.
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                ((CarRegistrationOperationEditViewModel)_viewModel).SelectEngineModelCommand.Execute(null);
            }
        }

        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void ceGetMoneyOnReissueGRZ_Click(object sender, EventArgs e)
        {
        

        }

        private void ceGetMoneyOnReissueGRZ_EditValueChanged(object sender, EventArgs e)
        {
            // Changes raised before _initialize is true are ignored. The setter is called only
            // when the value actually differs, so a value echoed back from the model does not
            // write again. The cast assumes EditValue holds a bool.
            if(_initialize == true)
            if (((CarRegistrationOperationEditViewModel)_viewModel).IsGetMoneyReissueGRZ != (Boolean)(ceGetMoneyOnReissueGRZ.EditValue))
            {
                ((CarRegistrationOperationEditViewModel)_viewModel).IsGetMoneyReissueGRZ = (Boolean)(ceGetMoneyOnReissueGRZ.EditValue);
            }
        }

        /// <summary>
        /// Opens the statement through the view model.
        /// </summary>
        private void statementButton_Click(object sender, EventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).OpenStatement();
        }

        private void ceCheckupTax_EditValueChanged(object sender, EventArgs e)
        {
            // After writing CheckupTax, the value is read back. If the view model refused or
            // altered it, the checkbox is reset to the model's value, keeping the two in step.
            if (_initialize == true)
                if (((CarRegistrationOperationEditViewModel)_viewModel).CheckupTax  != (Boolean)(ceCheckupTax.EditValue))
                {
                    ((CarRegistrationOperationEditViewModel)_viewModel).CheckupTax = (Boolean)(ceCheckupTax.EditValue);
                    if (((CarRegistrationOperationEditViewModel)_viewModel).CheckupTax != (Boolean)(ceCheckupTax.EditValue))
                        ceCheckupTax.EditValue = ((CarRegistrationOperationEditViewModel)_viewModel).CheckupTax;
                }
        }

        private void lookUpEdit5_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The delete button clears the model's category.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                _viewModel.Model.Category = null;
            }
        }

        /// <summary>
        /// Writes the membrane flag to the view model only after initialization, and only when the
        /// value differs.
        /// </summary>
        private void ceIssueGRZWithMembrane_EditValueChanged(object sender, EventArgs e)
        {
            if (_initialize == true)
                if (((CarRegistrationOperationEditViewModel)_viewModel).IsIssueGRZWithMembrane != (Boolean)(ceIssueGRZWithMembrane.EditValue))
                {
                    ((CarRegistrationOperationEditViewModel)_viewModel).IsIssueGRZWithMembrane = (Boolean)(ceIssueGRZWithMembrane.EditValue);
                }
        }

        private void cbLeasingIsMortgagee_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label shows both roles while nothing is selected. Index 0 means the first role
            // and any other index the second.
            if (cbLeasingIsMortgagee.SelectedIndex < 0)
            {
                lbLeasingCompany.Text = "Лизингодатель/получатель";
            }
            else
            {
                if (cbLeasingIsMortgagee.SelectedIndex == 0)
                {
                    lbLeasingCompany.Text = "Лизингодатель";                    
                }
                else
                {
                    lbLeasingCompany.Text = "Лизингополучатель";
                }
                
            }
        }

        /// <summary>
        /// Runs the view model's PrintRegStatementTorrinexCommand.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintRegStatementTorrinexCommand.Execute(null);
        }

        /// <summary>
        /// Builds the card through the view model's Word command rather than the screenshot path
        /// above.
        /// </summary>
        private void btnPrintCardMsWord_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((CarRegistrationOperationEditViewModel)_viewModel).PrintCardMsWordCommand.Execute(null);
        }
            
        /// <summary>
        /// Switches the shared toolTip off if it is active; this method never switches it back on.
        /// </summary>
        public void ActiveToolTip()
        {
            if(toolTip.Active)
                toolTip.Active = false;
        }

        /// <summary>
        /// Detaches all six number editors from the tooltip, so a hint set afterwards belongs to
        /// one editor only.
        /// </summary>
        void ToolTipsDisable()
        {
            toolTip.RemoveClientControl(carNumberEdit1);
            toolTip.RemoveClientControl(carNumberEdit2);
            toolTip.RemoveClientControl(carNumberEdit3);
            toolTip.RemoveClientControl(carNumberEdit4);
            toolTip.RemoveClientControl(carNumberEdit5);
            toolTip.RemoveClientControl(carNumberEdit6);
        }

        /// <summary>
        /// Maps aggregateType to an editor, in this order: 1→carNumberEdit6, 2→carNumberEdit1,
        /// 3→carNumberEdit4, 4→carNumberEdit2, 5→carNumberEdit5, 6→carNumberEdit3. Any other type
        /// returns without touching the tooltip.
        /// </summary>
        public void ShowAggregateToolTip(string text, long aggregateType)
        {
            try
            {
                Control control = null;
                // Without a window handle the form cannot show hints, and Invoke needs a handle,
                // so the call does nothing.
                if (IsHandleCreated)
                {
                    switch (aggregateType)
                    {
                        case 1:
                            control = carNumberEdit6;
                            break;
                        case 2:
                            control = carNumberEdit1;
                            break;
                        case 3:
                            control = carNumberEdit4;
                            break;
                        case 4:
                            control = carNumberEdit2;
                            break;
                        case 5:
                            control = carNumberEdit5;
                            break;
                        case 6:
                            control = carNumberEdit3;
                            break;
                        default:
                            return;
                    }

                    ToolTipsDisable();

                    toolTip.SetToolTip(control, text);
                    // Invoke runs ShowHint on the UI thread and waits for it, so this method can
                    // be called from other threads. An ObjectDisposedException from a form closing
                    // mid-call is swallowed.
                    this.Invoke(new MethodInvoker(() => toolTip.ShowHint(text, control, ToolTipLocation.TopCenter)));
                }
            }
            catch (ObjectDisposedException) { }
        }
    }
}
