namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CheckupTempRegistrationCarOperationEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit edOperationDate;
        private DevExpress.XtraLayout.LayoutControlItem lciOperationDate;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit edNextCheckupDate;
        private DevExpress.XtraLayout.LayoutControlItem lciNextCheckupDate;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit edCheckupResult;
        private DevExpress.XtraLayout.LayoutControlItem lciCheckupResult;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit edResultNote;
        private DevExpress.XtraLayout.LayoutControlItem lciResultNote;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edCategory;
        private DevExpress.XtraLayout.LayoutControlItem lciCategory;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edNumberOfAct;
        private DevExpress.XtraLayout.LayoutControlItem lciNumberOfAct;
        private DevExpress.XtraEditors.SimpleButton edAddNumberOfAct;
        private DevExpress.XtraLayout.LayoutControlItem lciAddNumberOfAct;
        private DevExpress.XtraEditors.SimpleButton edDeleteNumberOfAct;
        private DevExpress.XtraLayout.LayoutControlItem lciDeleteNumberOfAct;
        private DevExpress.XtraEditors.MemoEdit edSpecialMarks;
        private DevExpress.XtraLayout.LayoutControlItem lciSpecialMarks;
        private DevExpress.XtraEditors.CheckEdit edIsConcatinate;
        private DevExpress.XtraLayout.LayoutControlItem lciIsConcatinate;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl edCheckupSpecialDocument;
        private DevExpress.XtraLayout.LayoutControlItem lciCheckupSpecialDocument;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl edActCheckup;
        private DevExpress.XtraLayout.LayoutControlItem lciActCheckup;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl edLaminatingBag;
        private DevExpress.XtraLayout.LayoutControlItem lciLaminatingBag;
        private DevExpress.XtraEditors.CheckEdit edIsIssueAct;
        private DevExpress.XtraLayout.LayoutControlItem lciIsIssueAct;
        private DevExpress.XtraEditors.CheckEdit edCheckupTax;
        private DevExpress.XtraLayout.LayoutControlItem lciCheckupTax;
        private DevExpress.XtraEditors.CheckEdit edNewTechnic;
        private DevExpress.XtraLayout.LayoutControlItem lciNewTechnic;
        private DevExpress.XtraEditors.CheckEdit edIsNotGetTax;
        private DevExpress.XtraLayout.LayoutControlItem lciIsNotGetTax;
        private DevExpress.XtraEditors.CheckEdit edIsNotGetGosTax;
        private DevExpress.XtraLayout.LayoutControlItem lciIsNotGetGosTax;
        private DevExpress.XtraEditors.CheckEdit edIsNotGetGosTaxAct;
        private DevExpress.XtraLayout.LayoutControlItem lciIsNotGetGosTaxAct;
        private DevExpress.XtraEditors.CheckEdit edIsNotGetAllTax;
        private DevExpress.XtraLayout.LayoutControlItem lciIsNotGetAllTax;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPaidActionsString;
        private DevExpress.XtraLayout.LayoutControlItem lciPaidActionsString;
        private DevExpress.XtraEditors.SimpleButton edShowPaidActions;
        private DevExpress.XtraLayout.LayoutControlItem lciShowPaidActions;
        private DevExpress.XtraEditors.SimpleButton edAddPaymentDocument;
        private DevExpress.XtraLayout.LayoutControlItem lciAddPaymentDocument;
        private DevExpress.XtraEditors.DropDownButton edPrint;
        private DevExpress.XtraLayout.LayoutControlItem lciPrint;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
        private System.Windows.Forms.BindingSource checkupResultBindingSource;
        private System.Windows.Forms.BindingSource resultNoteBindingSource;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.PopupMenu printPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem biPrintCheckup;
        private DevExpress.XtraBars.BarButtonItem biPrintAct;
        private DevExpress.XtraBars.BarButtonItem biPrintAct3;
        private DevExpress.XtraBars.BarButtonItem biPrintActNew;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.edOperationDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit();
            this.lciOperationDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNextCheckupDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lciNextCheckupDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edCheckupResult = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.lciCheckupResult = new DevExpress.XtraLayout.LayoutControlItem();
            this.edResultNote = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.lciResultNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.edCategory = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciCategory = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNumberOfAct = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciNumberOfAct = new DevExpress.XtraLayout.LayoutControlItem();
            this.edAddNumberOfAct = new DevExpress.XtraEditors.SimpleButton();
            this.lciAddNumberOfAct = new DevExpress.XtraLayout.LayoutControlItem();
            this.edDeleteNumberOfAct = new DevExpress.XtraEditors.SimpleButton();
            this.lciDeleteNumberOfAct = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSpecialMarks = new DevExpress.XtraEditors.MemoEdit();
            this.lciSpecialMarks = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIsConcatinate = new DevExpress.XtraEditors.CheckEdit();
            this.lciIsConcatinate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edCheckupSpecialDocument = new IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.lciCheckupSpecialDocument = new DevExpress.XtraLayout.LayoutControlItem();
            this.edActCheckup = new IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.lciActCheckup = new DevExpress.XtraLayout.LayoutControlItem();
            this.edLaminatingBag = new IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.lciLaminatingBag = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIsIssueAct = new DevExpress.XtraEditors.CheckEdit();
            this.lciIsIssueAct = new DevExpress.XtraLayout.LayoutControlItem();
            this.edCheckupTax = new DevExpress.XtraEditors.CheckEdit();
            this.lciCheckupTax = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNewTechnic = new DevExpress.XtraEditors.CheckEdit();
            this.lciNewTechnic = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIsNotGetTax = new DevExpress.XtraEditors.CheckEdit();
            this.lciIsNotGetTax = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIsNotGetGosTax = new DevExpress.XtraEditors.CheckEdit();
            this.lciIsNotGetGosTax = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIsNotGetGosTaxAct = new DevExpress.XtraEditors.CheckEdit();
            this.lciIsNotGetGosTaxAct = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIsNotGetAllTax = new DevExpress.XtraEditors.CheckEdit();
            this.lciIsNotGetAllTax = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPaidActionsString = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPaidActionsString = new DevExpress.XtraLayout.LayoutControlItem();
            this.edShowPaidActions = new DevExpress.XtraEditors.SimpleButton();
            this.lciShowPaidActions = new DevExpress.XtraLayout.LayoutControlItem();
            this.edAddPaymentDocument = new DevExpress.XtraEditors.SimpleButton();
            this.lciAddPaymentDocument = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPrint = new DevExpress.XtraEditors.DropDownButton();
            this.lciPrint = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.checkupResultBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.resultNoteBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.printPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.biPrintCheckup = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintAct = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintAct3 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintActNew = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CheckupTempRegistrationCarOperation);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Forms.CheckupTempRegistrationCarOperationEditViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edOperationDate);
            this.layoutControl1.Controls.Add(this.edNextCheckupDate);
            this.layoutControl1.Controls.Add(this.edCheckupResult);
            this.layoutControl1.Controls.Add(this.edResultNote);
            this.layoutControl1.Controls.Add(this.edCategory);
            this.layoutControl1.Controls.Add(this.edNumberOfAct);
            this.layoutControl1.Controls.Add(this.edAddNumberOfAct);
            this.layoutControl1.Controls.Add(this.edDeleteNumberOfAct);
            this.layoutControl1.Controls.Add(this.edSpecialMarks);
            this.layoutControl1.Controls.Add(this.edIsConcatinate);
            this.layoutControl1.Controls.Add(this.edCheckupSpecialDocument);
            this.layoutControl1.Controls.Add(this.edActCheckup);
            this.layoutControl1.Controls.Add(this.edLaminatingBag);
            this.layoutControl1.Controls.Add(this.edIsIssueAct);
            this.layoutControl1.Controls.Add(this.edCheckupTax);
            this.layoutControl1.Controls.Add(this.edNewTechnic);
            this.layoutControl1.Controls.Add(this.edIsNotGetTax);
            this.layoutControl1.Controls.Add(this.edIsNotGetGosTax);
            this.layoutControl1.Controls.Add(this.edIsNotGetGosTaxAct);
            this.layoutControl1.Controls.Add(this.edIsNotGetAllTax);
            this.layoutControl1.Controls.Add(this.edPaidActionsString);
            this.layoutControl1.Controls.Add(this.edShowPaidActions);
            this.layoutControl1.Controls.Add(this.edAddPaymentDocument);
            this.layoutControl1.Controls.Add(this.edPrint);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciOperationDate,
            this.lciNextCheckupDate,
            this.lciCheckupResult,
            this.lciResultNote,
            this.lciCategory,
            this.lciNumberOfAct,
            this.lciAddNumberOfAct,
            this.lciDeleteNumberOfAct,
            this.lciSpecialMarks,
            this.lciIsConcatinate,
            this.lciCheckupSpecialDocument,
            this.lciActCheckup,
            this.lciLaminatingBag,
            this.lciIsIssueAct,
            this.lciCheckupTax,
            this.lciNewTechnic,
            this.lciIsNotGetTax,
            this.lciIsNotGetGosTax,
            this.lciIsNotGetGosTaxAct,
            this.lciIsNotGetAllTax,
            this.lciPaidActionsString,
            this.lciShowPaidActions,
            this.lciAddPaymentDocument,
            this.lciPrint
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edOperationDate
            // 
            this.edOperationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValueWithTime", this.viewModelBindingSource, "OperationDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edOperationDate.Name = "edOperationDate";
            this.edOperationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edOperationDate.StyleController = this.layoutControl1;
            this.edOperationDate.TabIndex = 0;
            // 
            // lciOperationDate
            // 
            this.lciOperationDate.Control = this.edOperationDate;
            this.lciOperationDate.Location = new System.Drawing.Point(0, 0);
            this.lciOperationDate.Name = "lciOperationDate";
            this.lciOperationDate.Size = new System.Drawing.Size(420, 24);
            this.lciOperationDate.Text = "Дата ТО";
            this.lciOperationDate.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edNextCheckupDate
            // 
            this.edNextCheckupDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "NextCheckupDate", true));
            this.edNextCheckupDate.Name = "edNextCheckupDate";
            this.edNextCheckupDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edNextCheckupDate.StyleController = this.layoutControl1;
            this.edNextCheckupDate.TabIndex = 1;
            // 
            // lciNextCheckupDate
            // 
            this.lciNextCheckupDate.Control = this.edNextCheckupDate;
            this.lciNextCheckupDate.Location = new System.Drawing.Point(420, 0);
            this.lciNextCheckupDate.Name = "lciNextCheckupDate";
            this.lciNextCheckupDate.Size = new System.Drawing.Size(420, 24);
            this.lciNextCheckupDate.Text = "Следующее ТО";
            this.lciNextCheckupDate.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edCheckupResult
            // 
            this.edCheckupResult.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "CheckupResult", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edCheckupResult.Name = "edCheckupResult";
            this.edCheckupResult.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edCheckupResult.StyleController = this.layoutControl1;
            this.edCheckupResult.TabIndex = 2;
            // 
            // lciCheckupResult
            // 
            this.lciCheckupResult.Control = this.edCheckupResult;
            this.lciCheckupResult.Location = new System.Drawing.Point(0, 24);
            this.lciCheckupResult.Name = "lciCheckupResult";
            this.lciCheckupResult.Size = new System.Drawing.Size(420, 24);
            this.lciCheckupResult.Text = "Результат ТО";
            this.lciCheckupResult.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edResultNote
            // 
            this.edResultNote.Name = "edResultNote";
            this.edResultNote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edResultNote.StyleController = this.layoutControl1;
            this.edResultNote.TabIndex = 3;
            // 
            // lciResultNote
            // 
            this.lciResultNote.Control = this.edResultNote;
            this.lciResultNote.Location = new System.Drawing.Point(420, 24);
            this.lciResultNote.Name = "lciResultNote";
            this.lciResultNote.Size = new System.Drawing.Size(420, 24);
            this.lciResultNote.Text = "Примечание к результату";
            this.lciResultNote.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edCategory
            // 
            this.edCategory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Category", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edCategory.Name = "edCategory";
            this.edCategory.StyleController = this.layoutControl1;
            this.edCategory.TabIndex = 4;
            // 
            // lciCategory
            // 
            this.lciCategory.Control = this.edCategory;
            this.lciCategory.Location = new System.Drawing.Point(0, 48);
            this.lciCategory.Name = "lciCategory";
            this.lciCategory.Size = new System.Drawing.Size(420, 24);
            this.lciCategory.Text = "Категория";
            this.lciCategory.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edNumberOfAct
            // 
            this.edNumberOfAct.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "NumberOfAct", true));
            this.edNumberOfAct.Name = "edNumberOfAct";
            this.edNumberOfAct.StyleController = this.layoutControl1;
            this.edNumberOfAct.TabIndex = 5;
            // 
            // lciNumberOfAct
            // 
            this.lciNumberOfAct.Control = this.edNumberOfAct;
            this.lciNumberOfAct.Location = new System.Drawing.Point(420, 48);
            this.lciNumberOfAct.Name = "lciNumberOfAct";
            this.lciNumberOfAct.Size = new System.Drawing.Size(420, 24);
            this.lciNumberOfAct.Text = "Номер акта";
            this.lciNumberOfAct.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edAddNumberOfAct
            // 
            this.edAddNumberOfAct.Name = "edAddNumberOfAct";
            this.edAddNumberOfAct.Text = "Присвоить номер акта";
            this.edAddNumberOfAct.TabIndex = 6;
            // 
            // lciAddNumberOfAct
            // 
            this.lciAddNumberOfAct.Control = this.edAddNumberOfAct;
            this.lciAddNumberOfAct.Location = new System.Drawing.Point(0, 72);
            this.lciAddNumberOfAct.Name = "lciAddNumberOfAct";
            this.lciAddNumberOfAct.Size = new System.Drawing.Size(420, 24);
            this.lciAddNumberOfAct.Text = "Присвоить номер акта";
            this.lciAddNumberOfAct.TextVisible = false;
            this.lciAddNumberOfAct.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edDeleteNumberOfAct
            // 
            this.edDeleteNumberOfAct.Name = "edDeleteNumberOfAct";
            this.edDeleteNumberOfAct.Text = "Удалить номер акта";
            this.edDeleteNumberOfAct.TabIndex = 7;
            // 
            // lciDeleteNumberOfAct
            // 
            this.lciDeleteNumberOfAct.Control = this.edDeleteNumberOfAct;
            this.lciDeleteNumberOfAct.Location = new System.Drawing.Point(420, 72);
            this.lciDeleteNumberOfAct.Name = "lciDeleteNumberOfAct";
            this.lciDeleteNumberOfAct.Size = new System.Drawing.Size(420, 24);
            this.lciDeleteNumberOfAct.Text = "Удалить номер акта";
            this.lciDeleteNumberOfAct.TextVisible = false;
            this.lciDeleteNumberOfAct.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edSpecialMarks
            // 
            this.edSpecialMarks.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SpecialMarks", true));
            this.edSpecialMarks.Name = "edSpecialMarks";
            this.edSpecialMarks.StyleController = this.layoutControl1;
            this.edSpecialMarks.TabIndex = 8;
            // 
            // lciSpecialMarks
            // 
            this.lciSpecialMarks.Control = this.edSpecialMarks;
            this.lciSpecialMarks.Location = new System.Drawing.Point(0, 96);
            this.lciSpecialMarks.Name = "lciSpecialMarks";
            this.lciSpecialMarks.Size = new System.Drawing.Size(420, 24);
            this.lciSpecialMarks.Text = "Особые отметки";
            this.lciSpecialMarks.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edIsConcatinate
            // 
            this.edIsConcatinate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsConcatinate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edIsConcatinate.Properties.Caption = "Дописать к особым отметкам";
            this.edIsConcatinate.Name = "edIsConcatinate";
            this.edIsConcatinate.StyleController = this.layoutControl1;
            this.edIsConcatinate.TabIndex = 9;
            // 
            // lciIsConcatinate
            // 
            this.lciIsConcatinate.Control = this.edIsConcatinate;
            this.lciIsConcatinate.Location = new System.Drawing.Point(420, 96);
            this.lciIsConcatinate.Name = "lciIsConcatinate";
            this.lciIsConcatinate.Size = new System.Drawing.Size(420, 24);
            this.lciIsConcatinate.Text = "Дописать к особым отметкам";
            this.lciIsConcatinate.TextVisible = false;
            this.lciIsConcatinate.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edCheckupSpecialDocument
            // 
            this.edCheckupSpecialDocument.Name = "edCheckupSpecialDocument";
            this.edCheckupSpecialDocument.TabIndex = 10;
            // 
            // lciCheckupSpecialDocument
            // 
            this.lciCheckupSpecialDocument.Control = this.edCheckupSpecialDocument;
            this.lciCheckupSpecialDocument.Location = new System.Drawing.Point(0, 120);
            this.lciCheckupSpecialDocument.Name = "lciCheckupSpecialDocument";
            this.lciCheckupSpecialDocument.Size = new System.Drawing.Size(840, 26);
            this.lciCheckupSpecialDocument.Text = "Талон ТО";
            this.lciCheckupSpecialDocument.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edActCheckup
            // 
            this.edActCheckup.Name = "edActCheckup";
            this.edActCheckup.TabIndex = 11;
            // 
            // lciActCheckup
            // 
            this.lciActCheckup.Control = this.edActCheckup;
            this.lciActCheckup.Location = new System.Drawing.Point(0, 146);
            this.lciActCheckup.Name = "lciActCheckup";
            this.lciActCheckup.Size = new System.Drawing.Size(840, 26);
            this.lciActCheckup.Text = "Акт ТО";
            this.lciActCheckup.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edLaminatingBag
            // 
            this.edLaminatingBag.Name = "edLaminatingBag";
            this.edLaminatingBag.TabIndex = 12;
            // 
            // lciLaminatingBag
            // 
            this.lciLaminatingBag.Control = this.edLaminatingBag;
            this.lciLaminatingBag.Location = new System.Drawing.Point(0, 172);
            this.lciLaminatingBag.Name = "lciLaminatingBag";
            this.lciLaminatingBag.Size = new System.Drawing.Size(840, 26);
            this.lciLaminatingBag.Text = "Ламинационный пакет";
            this.lciLaminatingBag.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edIsIssueAct
            // 
            this.edIsIssueAct.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsIssueAct", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edIsIssueAct.Properties.Caption = "Выдать (продлить) акт ТО";
            this.edIsIssueAct.Name = "edIsIssueAct";
            this.edIsIssueAct.StyleController = this.layoutControl1;
            this.edIsIssueAct.TabIndex = 13;
            // 
            // lciIsIssueAct
            // 
            this.lciIsIssueAct.Control = this.edIsIssueAct;
            this.lciIsIssueAct.Location = new System.Drawing.Point(0, 198);
            this.lciIsIssueAct.Name = "lciIsIssueAct";
            this.lciIsIssueAct.Size = new System.Drawing.Size(420, 24);
            this.lciIsIssueAct.Text = "Выдать (продлить) акт ТО";
            this.lciIsIssueAct.TextVisible = false;
            this.lciIsIssueAct.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edCheckupTax
            // 
            this.edCheckupTax.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "CheckupTax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edCheckupTax.Properties.Caption = "Плата за ТО";
            this.edCheckupTax.Name = "edCheckupTax";
            this.edCheckupTax.StyleController = this.layoutControl1;
            this.edCheckupTax.TabIndex = 14;
            // 
            // lciCheckupTax
            // 
            this.lciCheckupTax.Control = this.edCheckupTax;
            this.lciCheckupTax.Location = new System.Drawing.Point(420, 198);
            this.lciCheckupTax.Name = "lciCheckupTax";
            this.lciCheckupTax.Size = new System.Drawing.Size(420, 24);
            this.lciCheckupTax.Text = "Плата за ТО";
            this.lciCheckupTax.TextVisible = false;
            this.lciCheckupTax.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edNewTechnic
            // 
            this.edNewTechnic.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsNewTechnic", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edNewTechnic.Properties.Caption = "Новая техника";
            this.edNewTechnic.Name = "edNewTechnic";
            this.edNewTechnic.StyleController = this.layoutControl1;
            this.edNewTechnic.TabIndex = 15;
            // 
            // lciNewTechnic
            // 
            this.lciNewTechnic.Control = this.edNewTechnic;
            this.lciNewTechnic.Location = new System.Drawing.Point(0, 222);
            this.lciNewTechnic.Name = "lciNewTechnic";
            this.lciNewTechnic.Size = new System.Drawing.Size(420, 24);
            this.lciNewTechnic.Text = "Новая техника";
            this.lciNewTechnic.TextVisible = false;
            this.lciNewTechnic.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edIsNotGetTax
            // 
            this.edIsNotGetTax.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsNotGetTax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edIsNotGetTax.Properties.Caption = "Не взимать плату за услуги";
            this.edIsNotGetTax.Name = "edIsNotGetTax";
            this.edIsNotGetTax.StyleController = this.layoutControl1;
            this.edIsNotGetTax.TabIndex = 16;
            // 
            // lciIsNotGetTax
            // 
            this.lciIsNotGetTax.Control = this.edIsNotGetTax;
            this.lciIsNotGetTax.Location = new System.Drawing.Point(0, 246);
            this.lciIsNotGetTax.Name = "lciIsNotGetTax";
            this.lciIsNotGetTax.Size = new System.Drawing.Size(420, 24);
            this.lciIsNotGetTax.Text = "Не взимать плату за услуги";
            this.lciIsNotGetTax.TextVisible = false;
            this.lciIsNotGetTax.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edIsNotGetGosTax
            // 
            this.edIsNotGetGosTax.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsNotGetGosTax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edIsNotGetGosTax.Properties.Caption = "Не взимать госпошлину за талон";
            this.edIsNotGetGosTax.Name = "edIsNotGetGosTax";
            this.edIsNotGetGosTax.StyleController = this.layoutControl1;
            this.edIsNotGetGosTax.TabIndex = 17;
            // 
            // lciIsNotGetGosTax
            // 
            this.lciIsNotGetGosTax.Control = this.edIsNotGetGosTax;
            this.lciIsNotGetGosTax.Location = new System.Drawing.Point(420, 246);
            this.lciIsNotGetGosTax.Name = "lciIsNotGetGosTax";
            this.lciIsNotGetGosTax.Size = new System.Drawing.Size(420, 24);
            this.lciIsNotGetGosTax.Text = "Не взимать госпошлину за талон";
            this.lciIsNotGetGosTax.TextVisible = false;
            this.lciIsNotGetGosTax.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edIsNotGetGosTaxAct
            // 
            this.edIsNotGetGosTaxAct.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsNotGetGosTaxAct", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edIsNotGetGosTaxAct.Properties.Caption = "Не взимать госпошлину за акт";
            this.edIsNotGetGosTaxAct.Name = "edIsNotGetGosTaxAct";
            this.edIsNotGetGosTaxAct.StyleController = this.layoutControl1;
            this.edIsNotGetGosTaxAct.TabIndex = 18;
            // 
            // lciIsNotGetGosTaxAct
            // 
            this.lciIsNotGetGosTaxAct.Control = this.edIsNotGetGosTaxAct;
            this.lciIsNotGetGosTaxAct.Location = new System.Drawing.Point(0, 270);
            this.lciIsNotGetGosTaxAct.Name = "lciIsNotGetGosTaxAct";
            this.lciIsNotGetGosTaxAct.Size = new System.Drawing.Size(420, 24);
            this.lciIsNotGetGosTaxAct.Text = "Не взимать госпошлину за акт";
            this.lciIsNotGetGosTaxAct.TextVisible = false;
            this.lciIsNotGetGosTaxAct.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edIsNotGetAllTax
            // 
            this.edIsNotGetAllTax.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsNotGetAllTax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edIsNotGetAllTax.Properties.Caption = "Не взимать все платежи";
            this.edIsNotGetAllTax.Name = "edIsNotGetAllTax";
            this.edIsNotGetAllTax.StyleController = this.layoutControl1;
            this.edIsNotGetAllTax.TabIndex = 19;
            // 
            // lciIsNotGetAllTax
            // 
            this.lciIsNotGetAllTax.Control = this.edIsNotGetAllTax;
            this.lciIsNotGetAllTax.Location = new System.Drawing.Point(420, 270);
            this.lciIsNotGetAllTax.Name = "lciIsNotGetAllTax";
            this.lciIsNotGetAllTax.Size = new System.Drawing.Size(420, 24);
            this.lciIsNotGetAllTax.Text = "Не взимать все платежи";
            this.lciIsNotGetAllTax.TextVisible = false;
            this.lciIsNotGetAllTax.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edPaidActionsString
            // 
            this.edPaidActionsString.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "PaidActionsString", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edPaidActionsString.Name = "edPaidActionsString";
            this.edPaidActionsString.StyleController = this.layoutControl1;
            this.edPaidActionsString.TabIndex = 20;
            // 
            // lciPaidActionsString
            // 
            this.lciPaidActionsString.Control = this.edPaidActionsString;
            this.lciPaidActionsString.Location = new System.Drawing.Point(0, 294);
            this.lciPaidActionsString.Name = "lciPaidActionsString";
            this.lciPaidActionsString.Size = new System.Drawing.Size(420, 24);
            this.lciPaidActionsString.Text = "Платежи";
            this.lciPaidActionsString.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edShowPaidActions
            // 
            this.edShowPaidActions.Name = "edShowPaidActions";
            this.edShowPaidActions.Text = "Платежи...";
            this.edShowPaidActions.TabIndex = 21;
            // 
            // lciShowPaidActions
            // 
            this.lciShowPaidActions.Control = this.edShowPaidActions;
            this.lciShowPaidActions.Location = new System.Drawing.Point(420, 294);
            this.lciShowPaidActions.Name = "lciShowPaidActions";
            this.lciShowPaidActions.Size = new System.Drawing.Size(420, 24);
            this.lciShowPaidActions.Text = "Платежи...";
            this.lciShowPaidActions.TextVisible = false;
            this.lciShowPaidActions.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edAddPaymentDocument
            // 
            this.edAddPaymentDocument.Name = "edAddPaymentDocument";
            this.edAddPaymentDocument.Text = "Добавить платежный документ";
            this.edAddPaymentDocument.TabIndex = 22;
            // 
            // lciAddPaymentDocument
            // 
            this.lciAddPaymentDocument.Control = this.edAddPaymentDocument;
            this.lciAddPaymentDocument.Location = new System.Drawing.Point(0, 318);
            this.lciAddPaymentDocument.Name = "lciAddPaymentDocument";
            this.lciAddPaymentDocument.Size = new System.Drawing.Size(420, 24);
            this.lciAddPaymentDocument.Text = "Добавить платежный документ";
            this.lciAddPaymentDocument.TextVisible = false;
            this.lciAddPaymentDocument.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edPrint
            // 
            this.edPrint.Name = "edPrint";
            this.edPrint.Text = "Печать";
            this.edPrint.TabIndex = 23;
            // 
            // lciPrint
            // 
            this.lciPrint.Control = this.edPrint;
            this.lciPrint.Location = new System.Drawing.Point(420, 318);
            this.lciPrint.Name = "lciPrint";
            this.lciPrint.Size = new System.Drawing.Size(420, 24);
            this.lciPrint.Text = "Печать";
            this.lciPrint.TextVisible = false;
            this.lciPrint.TextSize = new System.Drawing.Size(150, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(860, 36);
            this.editFormButtonsControl1.TabIndex = 24;
            // 
            // lookups, blanks, print menu and events
            // 
            this.edCheckupResult.Properties.DataSource = this.checkupResultBindingSource;
            this.edCheckupResult.Properties.DisplayMember = "Name";
            this.edResultNote.Properties.DataSource = this.resultNoteBindingSource;
            this.edResultNote.Properties.DisplayMember = "Name";
            this.edResultNote.EditValueChanged += new System.EventHandler(this.edResultNote_EditValueChanged);
            this.edCheckupSpecialDocument.Label = "Талон ТО";
            this.edActCheckup.Label = "Акт ТО";
            this.edLaminatingBag.Label = "Ламинационный пакет";
            // Each blank's row shows its print and delete buttons small, as the registered car's checkup does.
            foreach (var blank in new[] { this.edCheckupSpecialDocument, this.edActCheckup, this.edLaminatingBag })
            {
                blank.ShowSmallPrintButton = true;
                blank.ShowSmallDeleteButton = true;
            }
            this.edPaidActionsString.Properties.ReadOnly = true;
            this.edAddNumberOfAct.Click += new System.EventHandler(this.edAddNumberOfAct_Click);
            this.edDeleteNumberOfAct.Click += new System.EventHandler(this.edDeleteNumberOfAct_Click);
            this.edShowPaidActions.Click += new System.EventHandler(this.edShowPaidActions_Click);
            this.edAddPaymentDocument.Click += new System.EventHandler(this.edAddPaymentDocument_Click);
            this.edPrint.Click += new System.EventHandler(this.edPrint_Click);
            this.edPrint.DropDownControl = this.printPopupMenu;
            this.biPrintCheckup.Caption = "Талон о прохождении ТО";
            this.biPrintCheckup.Name = "biPrintCheckup";
            this.biPrintCheckup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintCheckup_ItemClick);
            this.biPrintAct.Caption = "Свидетельство о прохождении ТО";
            this.biPrintAct.Name = "biPrintAct";
            this.biPrintAct.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintAct_ItemClick);
            this.biPrintAct3.Caption = "Свидетельство о прохождении ТО (новый бланк с годом от 2018)";
            this.biPrintAct3.Name = "biPrintAct3";
            this.biPrintAct3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintAct3_ItemClick);
            this.biPrintActNew.Caption = "Акт ТО на одну машину (новый)";
            this.biPrintActNew.Name = "biPrintActNew";
            this.biPrintActNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintActNew_ItemClick);
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.biPrintCheckup,
            this.biPrintAct,
            this.biPrintAct3,
            this.biPrintActNew});
            this.printPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintCheckup),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintAct),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintAct3),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintActNew)});
            this.printPopupMenu.Manager = this.barManager1;
            this.printPopupMenu.Name = "printPopupMenu";
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            // 
            // CheckupTempRegistrationCarOperationEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 380);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "CheckupTempRegistrationCarOperationEditWinForm";
            this.Text = "Технический осмотр машины, временно зарегистрированной";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
