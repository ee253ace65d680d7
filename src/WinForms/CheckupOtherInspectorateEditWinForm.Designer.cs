using System.ComponentModel;
using System.Windows.Forms;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinControls;
using IS.DaldeNia.UI.Registration.WinForms.Checkup;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CheckupOtherInspectorateEditWinForm
    {
        /// <summary>Builds the editors, the layout, the print menu and the data bindings declared in the custom-code part.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.viewModelBindingSource = new BindingSource(this.components);
            this.modelBindingSource = new BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.currentDateEdit9 = new CurrentDateEdit();
            this.currentDateEdit8 = new CurrentDateEdit();
            this.textEdit6 = new DataTextEdit();
            this.textEdit3 = new DataTextEdit();
            this.textEdit4 = new DataTextEdit();
            this.textEdit5 = new DataTextEdit();
            this.tempRegistrationOwnerControl1 = new TempRegistrationOwnerControl();
            this.edMark = new NSI.WinControls.MarkControl();
            this.edIssueYear = new DevExpress.XtraEditors.SpinEdit();
            this.memoEdit2 = new DevExpress.XtraEditors.MemoEdit();
            this.carNumberEdit2 = new CarNumberEdit();
            this.autoCompleteEdit1 = new AutoCompleteEdit();
            this.carNumberEdit4 = new CarNumberEdit();
            this.carNumberEdit5 = new CarNumberEdit();
            this.carNumberEdit6 = new CarNumberEdit();
            this.carNumberEdit1 = new CarNumberEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tempRegistrationOwnerBindingSource = new BindingSource(this.components);
            this.tempRegistrationLeasingBindingSource = new BindingSource(this.components);
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnLeasing = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.edName = new DataTextEdit();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit1 = new DataTextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new EditFormButtonsControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSerie = new OsagoSerieEdit();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNumber = new OsagoNumberEdit();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dtBeginDate = new CurrentDateEdit();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dtEndDate = new CurrentDateEdit();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.edInsuranceCompany = new InsuranceCompanyControl();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem4 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.specialDocumentSerieEdit3 = new SpecialDocumentSerieEdit();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.specialDocumentNumberEdit3 = new SpecialDocumentNumberEdit();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.autoCompleteEdit4 = new AutoCompleteEdit();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.currentDateEdit3 = new CurrentDateEdit();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.edGrz = new GrzEdit();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dtOperationDate = new CurrentDateWithTimeEdit();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dtNextCheckup = new CurrentDateEdit();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbCheckupResult = new DataLookUpEdit();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dataTextEdit1 = new DataTextEdit();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.issuedSpecialDocumentControl = new IssuedSpecialDocumentControl();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.issuedSpecialDocumentControl1 = new IssuedSpecialDocumentControl();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceIsNotTax = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceCheckupTax = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbCategory = new DataComboBoxEdit();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceIssueAct = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkupResultBindingSource = new BindingSource(this.components);
            this.checkupBindingSource = new BindingSource(this.components);
            this.printPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnPrintStatement2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPsm = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintStatement = new DevExpress.XtraBars.BarButtonItem();
            this.biPsm = new DevExpress.XtraBars.BarSubItem();
            this.biPrintPsm = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPsm1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPsm2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPsm3 = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPsm4 = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPsm5 = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPsm6 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintSvr = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintCard = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintDeregistration = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraEditors.DropDownButton();
            this.cbResultNote = new DataLookUpEdit();
            this.layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSvrNotes = new DevExpress.XtraEditors.MemoEdit();
            this.resultNoteBindingSource = new BindingSource(this.components);
            this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceIsNotGosTax = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceConcat = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new Label();
            this.issuedSpecialDocumentControl2 = new IssuedSpecialDocumentControl();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.ceIsNotGosTaxAct = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceNewTechnic = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ceIsNotAllTax = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.dataLookUpEdit2 = new DataLookUpEdit();
            this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            this.categoryBindingSource = new BindingSource(this.components);
            this.stockedActSerieEdit = new SpecialDocumentSerieEdit();
            this.cgStockedAct = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem7 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem8 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.stockedActNumberEdit = new SpecialDocumentNumberEdit();
            this.stockedActTypeEdit = new DataLookUpEdit();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem64 = new DevExpress.XtraLayout.LayoutControlItem();
            this.documentTypeBindingSource = new BindingSource(this.components);
            this.btnPrintCarCheckupStatementVO = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty = new DevExpress.XtraBars.BarButtonItem();
            this.dePsmIssuedDate = new CurrentDateEdit();
            this.acePsmIssued = new AutoCompleteEdit();
            this.nePsmNumber = new SpecialDocumentNumberEdit();
            this.sePsmSerie = new SpecialDocumentSerieEdit();
            this.liPsmSerie = new DevExpress.XtraLayout.LayoutControlItem();
            this.liPsmNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.liPsmIssued = new DevExpress.XtraLayout.LayoutControlItem();
            this.liPsmIssuedDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgSvrPsm = new DevExpress.XtraLayout.LayoutControlGroup();
            this.psmLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            this.svrLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.labelSerie = new DevExpress.XtraLayout.SimpleLabelItem();
            this.labelNumber = new DevExpress.XtraLayout.SimpleLabelItem();
            this.labelIssued = new DevExpress.XtraLayout.SimpleLabelItem();
            this.labelIssuedDate = new DevExpress.XtraLayout.SimpleLabelItem();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // currentDateEdit9
            // 
            this.currentDateEdit9.Name = "currentDateEdit9";
            this.currentDateEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationLeasingBindingSource, "ContractDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.currentDateEdit9.TabIndex = 0;
            this.layoutControl1.Controls.Add(this.currentDateEdit9);
            this.layoutControlItem31.Control = this.currentDateEdit9;
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Location = new System.Drawing.Point(280, 0);
            this.layoutControlItem31.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem31.Text = "Дата начала";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(80, 13);
            // 
            // currentDateEdit8
            // 
            this.currentDateEdit8.Name = "currentDateEdit8";
            this.currentDateEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationLeasingBindingSource, "EndDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.currentDateEdit8.TabIndex = 1;
            this.layoutControl1.Controls.Add(this.currentDateEdit8);
            this.layoutControlItem52.Control = this.currentDateEdit8;
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Location = new System.Drawing.Point(490, 0);
            this.layoutControlItem52.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem52.Text = "Дата окончания";
            this.layoutControlItem52.TextSize = new System.Drawing.Size(80, 13);
            // 
            // textEdit6
            // 
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationOwnerBindingSource, "Email", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit6.TabIndex = 2;
            this.layoutControl1.Controls.Add(this.textEdit6);
            this.layoutControlItem16.Control = this.textEdit6;
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(560, 48);
            this.layoutControlItem16.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem16.Text = "Эл. почта";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(150, 13);
            // 
            // textEdit3
            // 
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationOwnerBindingSource, "Fax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit3.TabIndex = 3;
            this.layoutControl1.Controls.Add(this.textEdit3);
            this.layoutControlItem18.Control = this.textEdit3;
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(560, 24);
            this.layoutControlItem18.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem18.Text = "Факс";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(150, 13);
            // 
            // textEdit4
            // 
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationOwnerBindingSource, "PhoneNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit4.TabIndex = 4;
            this.layoutControl1.Controls.Add(this.textEdit4);
            this.layoutControlItem19.Control = this.textEdit4;
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(560, 0);
            this.layoutControlItem19.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem19.Text = "Телефон";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(150, 13);
            // 
            // textEdit5
            // 
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationOwnerBindingSource, "Address", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit5.TabIndex = 5;
            this.layoutControl1.Controls.Add(this.textEdit5);
            this.layoutControlItem20.Control = this.textEdit5;
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem20.Size = new System.Drawing.Size(560, 24);
            this.layoutControlItem20.Text = "Адрес";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(150, 13);
            // 
            // tempRegistrationOwnerControl1
            // 
            this.tempRegistrationOwnerControl1.Name = "tempRegistrationOwnerControl1";
            this.tempRegistrationOwnerControl1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.viewModelBindingSource, "TempRegistrationOwner", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tempRegistrationOwnerControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.tempRegistrationOwnerControl1.TabIndex = 6;
            this.layoutControl1.Controls.Add(this.tempRegistrationOwnerControl1);
            this.layoutControlItem21.Control = this.tempRegistrationOwnerControl1;
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.Size = new System.Drawing.Size(560, 24);
            this.layoutControlItem21.Text = "Собственник";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edMark
            // 
            this.edMark.Name = "edMark";
            this.edMark.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.viewModelBindingSource, "Mark", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edMark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.edMark.TabIndex = 7;
            this.layoutControl1.Controls.Add(this.edMark);
            this.layoutControlItem22.Control = this.edMark;
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(280, 48);
            this.layoutControlItem22.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem22.Text = "Марка";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edIssueYear
            // 
            this.edIssueYear.Name = "edIssueYear";
            this.edIssueYear.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IssueYear", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edIssueYear.TabIndex = 8;
            this.layoutControl1.Controls.Add(this.edIssueYear);
            this.layoutControlItem6.Control = this.edIssueYear;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem6.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem6.Text = "Год выпуска";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(150, 13);
            // 
            // memoEdit2
            // 
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Note", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.memoEdit2.TabIndex = 9;
            this.layoutControl1.Controls.Add(this.memoEdit2);
            this.layoutControlItem7.Control = this.memoEdit2;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(280, 144);
            this.layoutControlItem7.Size = new System.Drawing.Size(560, 24);
            this.layoutControlItem7.Text = "Примечание";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(150, 13);
            // 
            // carNumberEdit2
            // 
            this.carNumberEdit2.Name = "carNumberEdit2";
            this.carNumberEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EngineNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.carNumberEdit2.TabIndex = 10;
            this.layoutControl1.Controls.Add(this.carNumberEdit2);
            this.layoutControlItem8.Control = this.carNumberEdit2;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(560, 72);
            this.layoutControlItem8.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem8.Text = "Номер двигателя";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(150, 13);
            // 
            // autoCompleteEdit1
            // 
            this.autoCompleteEdit1.AutoCompleteTypeCode = "Color";
            this.autoCompleteEdit1.Name = "autoCompleteEdit1";
            this.autoCompleteEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.autoCompleteEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Color", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.autoCompleteEdit1.TabIndex = 11;
            this.layoutControl1.Controls.Add(this.autoCompleteEdit1);
            this.layoutControlItem9.Control = this.autoCompleteEdit1;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem9.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem9.Text = "Цвет";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(150, 13);
            // 
            // carNumberEdit4
            // 
            this.carNumberEdit4.Name = "carNumberEdit4";
            this.carNumberEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MainAxleNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.carNumberEdit4.TabIndex = 12;
            this.layoutControl1.Controls.Add(this.carNumberEdit4);
            this.layoutControlItem10.Control = this.carNumberEdit4;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(280, 96);
            this.layoutControlItem10.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem10.Text = "Номер основного моста";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(150, 13);
            // 
            // carNumberEdit5
            // 
            this.carNumberEdit5.Name = "carNumberEdit5";
            this.carNumberEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "TransmissionNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.carNumberEdit5.TabIndex = 13;
            this.layoutControl1.Controls.Add(this.carNumberEdit5);
            this.layoutControlItem12.Control = this.carNumberEdit5;
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem12.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem12.Text = "Номер КП";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(150, 13);
            // 
            // carNumberEdit6
            // 
            this.carNumberEdit6.Name = "carNumberEdit6";
            this.carNumberEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "WorkNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.carNumberEdit6.TabIndex = 14;
            this.layoutControl1.Controls.Add(this.carNumberEdit6);
            this.layoutControlItem13.Control = this.carNumberEdit6;
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(280, 72);
            this.layoutControlItem13.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem13.Text = "Заводской номер";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(150, 13);
            // 
            // carNumberEdit1
            // 
            this.carNumberEdit1.Name = "carNumberEdit1";
            this.carNumberEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OtherAxleNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.carNumberEdit1.TabIndex = 15;
            this.layoutControl1.Controls.Add(this.carNumberEdit1);
            this.layoutControlItem33.Control = this.carNumberEdit1;
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Location = new System.Drawing.Point(560, 96);
            this.layoutControlItem33.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem33.Text = "Номера других мостов";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(150, 13);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Нестандартный ГРЗ";
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NotStandartGrz", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEdit1.TabIndex = 16;
            this.layoutControl1.Controls.Add(this.checkEdit1);
            this.layoutControlItem5.Control = this.checkEdit1;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(560, 120);
            this.layoutControlItem5.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem5.TextVisible = false;
            // 
            // btnLeasing
            // 
            this.btnLeasing.Name = "btnLeasing";
            this.btnLeasing.Text = "Лизинг";
            this.btnLeasing.TabIndex = 17;
            this.layoutControl1.Controls.Add(this.btnLeasing);
            this.layoutControlItem14.Control = this.btnLeasing;
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem14.Size = new System.Drawing.Size(140, 24);
            this.layoutControlItem14.TextVisible = false;
            // 
            // edName
            // 
            this.edName.Name = "edName";
            this.edName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edName.TabIndex = 18;
            this.layoutControl1.Controls.Add(this.edName);
            this.layoutControlItem15.Control = this.edName;
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem15.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem15.Text = "Наименование";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(150, 13);
            // 
            // textEdit1
            // 
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationLeasingBindingSource, "ContractNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit1.TabIndex = 19;
            this.layoutControl1.Controls.Add(this.textEdit1);
            this.layoutControlItem1.Control = this.textEdit1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem1.Text = "Номер договора";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(150, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.TabIndex = 20;
            // 
            // edSerie
            // 
            this.edSerie.Name = "edSerie";
            this.edSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OsagoSerie", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edSerie.TabIndex = 21;
            this.layoutControl1.Controls.Add(this.edSerie);
            this.layoutControlItem38.Control = this.edSerie;
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem38.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem38.Text = "Серия ОСАГО";
            this.layoutControlItem38.TextSize = new System.Drawing.Size(80, 13);
            // 
            // edNumber
            // 
            this.edNumber.Name = "edNumber";
            this.edNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "OsagoNumber", true));
            this.edNumber.TabIndex = 22;
            this.layoutControl1.Controls.Add(this.edNumber);
            this.layoutControlItem37.Control = this.edNumber;
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Location = new System.Drawing.Point(210, 192);
            this.layoutControlItem37.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem37.Text = "Номер ОСАГО";
            this.layoutControlItem37.TextSize = new System.Drawing.Size(80, 13);
            // 
            // dtBeginDate
            // 
            this.dtBeginDate.Name = "dtBeginDate";
            this.dtBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBeginDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "StartDateOsago", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtBeginDate.TabIndex = 23;
            this.layoutControl1.Controls.Add(this.dtBeginDate);
            this.layoutControlItem4.Control = this.dtBeginDate;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(420, 192);
            this.layoutControlItem4.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem4.Text = "Начало ОСАГО";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(80, 13);
            // 
            // dtEndDate
            // 
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EndDateOsago", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtEndDate.TabIndex = 24;
            this.layoutControl1.Controls.Add(this.dtEndDate);
            this.layoutControlItem3.Control = this.dtEndDate;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(630, 192);
            this.layoutControlItem3.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem3.Text = "Окончание ОСАГО";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(80, 13);
            // 
            // edInsuranceCompany
            // 
            this.edInsuranceCompany.Name = "edInsuranceCompany";
            this.edInsuranceCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.edInsuranceCompany.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.modelBindingSource, "InsuranceCompany_Id", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edInsuranceCompany.TabIndex = 25;
            this.layoutControl1.Controls.Add(this.edInsuranceCompany);
            this.layoutControlItem23.Control = this.edInsuranceCompany;
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem23.Size = new System.Drawing.Size(840, 24);
            this.layoutControlItem23.Text = "Страховая компания";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(150, 13);
            // 
            // specialDocumentSerieEdit3
            // 
            this.specialDocumentSerieEdit3.Name = "specialDocumentSerieEdit3";
            this.specialDocumentSerieEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DiscardSvrSerie", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.specialDocumentSerieEdit3.TabIndex = 26;
            this.layoutControl1.Controls.Add(this.specialDocumentSerieEdit3);
            this.layoutControlItem24.Control = this.specialDocumentSerieEdit3;
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Location = new System.Drawing.Point(140, 288);
            this.layoutControlItem24.Size = new System.Drawing.Size(140, 24);
            this.layoutControlItem24.TextVisible = false;
            // 
            // specialDocumentNumberEdit3
            // 
            this.specialDocumentNumberEdit3.Name = "specialDocumentNumberEdit3";
            this.specialDocumentNumberEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DiscardSvrNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.specialDocumentNumberEdit3.TabIndex = 27;
            this.layoutControl1.Controls.Add(this.specialDocumentNumberEdit3);
            this.layoutControlItem25.Control = this.specialDocumentNumberEdit3;
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Location = new System.Drawing.Point(280, 288);
            this.layoutControlItem25.Size = new System.Drawing.Size(140, 24);
            this.layoutControlItem25.TextVisible = false;
            // 
            // autoCompleteEdit4
            // 
            this.autoCompleteEdit4.AutoCompleteTypeCode = "IssuedSvr";
            this.autoCompleteEdit4.Name = "autoCompleteEdit4";
            this.autoCompleteEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.autoCompleteEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DiscardSvrIssued", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.autoCompleteEdit4.TabIndex = 28;
            this.layoutControl1.Controls.Add(this.autoCompleteEdit4);
            this.layoutControlItem26.Control = this.autoCompleteEdit4;
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Location = new System.Drawing.Point(420, 288);
            this.layoutControlItem26.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem26.TextVisible = false;
            // 
            // currentDateEdit3
            // 
            this.currentDateEdit3.Name = "currentDateEdit3";
            this.currentDateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DiscardSvrIssueDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.currentDateEdit3.TabIndex = 29;
            this.layoutControl1.Controls.Add(this.currentDateEdit3);
            this.layoutControlItem27.Control = this.currentDateEdit3;
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Location = new System.Drawing.Point(680, 288);
            this.layoutControlItem27.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem27.TextVisible = false;
            // 
            // edGrz
            // 
            this.edGrz.Name = "edGrz";
            this.edGrz.Properties.Mask.EditMask = "\\d{4} [А-Я]{2} \\d{2}\\d?";
            this.edGrz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edGrz.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.edGrz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "GRZNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edGrz.TabIndex = 30;
            this.layoutControl1.Controls.Add(this.edGrz);
            this.layoutControlItem28.Control = this.edGrz;
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Location = new System.Drawing.Point(280, 120);
            this.layoutControlItem28.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem28.Text = "ГРЗ";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(150, 13);
            // 
            // dtOperationDate
            // 
            this.dtOperationDate.Name = "dtOperationDate";
            this.dtOperationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtOperationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValueWithTime", this.viewModelBindingSource, "OperationDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtOperationDate.TabIndex = 31;
            this.layoutControl1.Controls.Add(this.dtOperationDate);
            this.layoutControlItem29.Control = this.dtOperationDate;
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 312);
            this.layoutControlItem29.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem29.Text = "Дата ТО";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(150, 13);
            // 
            // dtNextCheckup
            // 
            this.dtNextCheckup.Name = "dtNextCheckup";
            this.dtNextCheckup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNextCheckup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.checkupBindingSource, "NextCheckupDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtNextCheckup.TabIndex = 32;
            this.layoutControl1.Controls.Add(this.dtNextCheckup);
            this.layoutControlItem30.Control = this.dtNextCheckup;
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Location = new System.Drawing.Point(280, 312);
            this.layoutControlItem30.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem30.Text = "Следующее ТО";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(150, 13);
            // 
            // cbCheckupResult
            // 
            this.cbCheckupResult.Name = "cbCheckupResult";
            this.cbCheckupResult.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCheckupResult.Properties.DataSource = this.checkupResultBindingSource;
            this.cbCheckupResult.Properties.DisplayMember = "Name";
            this.cbCheckupResult.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "CheckupResult", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbCheckupResult.TabIndex = 33;
            this.layoutControl1.Controls.Add(this.cbCheckupResult);
            this.layoutControlItem32.Control = this.cbCheckupResult;
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Location = new System.Drawing.Point(560, 312);
            this.layoutControlItem32.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem32.Text = "Результат ТО";
            this.layoutControlItem32.TextSize = new System.Drawing.Size(150, 13);
            // 
            // dataTextEdit1
            // 
            this.dataTextEdit1.Name = "dataTextEdit1";
            this.dataTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.checkupBindingSource, "NumberOfAct", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dataTextEdit1.TabIndex = 34;
            this.layoutControl1.Controls.Add(this.dataTextEdit1);
            this.layoutControlItem34.Control = this.dataTextEdit1;
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Location = new System.Drawing.Point(560, 336);
            this.layoutControlItem34.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem34.Text = "Номер акта";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(150, 13);
            // 
            // issuedSpecialDocumentControl
            // 
            this.issuedSpecialDocumentControl.Name = "issuedSpecialDocumentControl";
            this.issuedSpecialDocumentControl.TabIndex = 35;
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentControl);
            this.layoutControlItem35.Control = this.issuedSpecialDocumentControl;
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 360);
            this.layoutControlItem35.Size = new System.Drawing.Size(840, 26);
            this.layoutControlItem35.Text = "Талон ТО";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(150, 13);
            // 
            // issuedSpecialDocumentControl1
            // 
            this.issuedSpecialDocumentControl1.Name = "issuedSpecialDocumentControl1";
            this.issuedSpecialDocumentControl1.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "ActCheckup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.issuedSpecialDocumentControl1.TabIndex = 36;
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentControl1);
            this.layoutControlItem40.Control = this.issuedSpecialDocumentControl1;
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 386);
            this.layoutControlItem40.Size = new System.Drawing.Size(840, 26);
            this.layoutControlItem40.Text = "Акт ТО";
            this.layoutControlItem40.TextSize = new System.Drawing.Size(150, 13);
            // 
            // ceIsNotTax
            // 
            this.ceIsNotTax.Name = "ceIsNotTax";
            this.ceIsNotTax.Properties.Caption = "Не взимать плату за услуги";
            this.ceIsNotTax.TabIndex = 37;
            this.layoutControl1.Controls.Add(this.ceIsNotTax);
            this.layoutControlItem41.Control = this.ceIsNotTax;
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Location = new System.Drawing.Point(0, 486);
            this.layoutControlItem41.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem41.TextVisible = false;
            // 
            // ceCheckupTax
            // 
            this.ceCheckupTax.Name = "ceCheckupTax";
            this.ceCheckupTax.Properties.Caption = "Плата за ТО";
            this.ceCheckupTax.TabIndex = 38;
            this.layoutControl1.Controls.Add(this.ceCheckupTax);
            this.layoutControlItem43.Control = this.ceCheckupTax;
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Location = new System.Drawing.Point(280, 462);
            this.layoutControlItem43.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem43.TextVisible = false;
            // 
            // cbCategory
            // 
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Category", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbCategory.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "NotCheckupTax", true));
            this.cbCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCategory.Properties.Items.AddRange(new object[] { "AI", "AII", "AIII", "AIV", "B", "C", "D", "E", "F", "ПРИЦЕП" });
            this.cbCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbCategory.TabIndex = 39;
            this.layoutControl1.Controls.Add(this.cbCategory);
            this.layoutControlItem44.Control = this.cbCategory;
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Location = new System.Drawing.Point(0, 462);
            this.layoutControlItem44.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem44.Text = "Категория платы за ТО";
            this.layoutControlItem44.TextSize = new System.Drawing.Size(150, 13);
            // 
            // ceIssueAct
            // 
            this.ceIssueAct.Name = "ceIssueAct";
            this.ceIssueAct.Properties.Caption = "Выдать акт ТО";
            this.ceIssueAct.TabIndex = 40;
            this.layoutControl1.Controls.Add(this.ceIssueAct);
            this.layoutControlItem45.Control = this.ceIssueAct;
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Location = new System.Drawing.Point(560, 462);
            this.layoutControlItem45.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem45.TextVisible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "Печать";
            this.btnPrint.TabIndex = 41;
            this.layoutControl1.Controls.Add(this.btnPrint);
            this.layoutControlItem46.Control = this.btnPrint;
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 558);
            this.layoutControlItem46.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem46.TextVisible = false;
            // 
            // cbResultNote
            // 
            this.cbResultNote.Name = "cbResultNote";
            this.cbResultNote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbResultNote.Properties.DataSource = this.resultNoteBindingSource;
            this.cbResultNote.Properties.DisplayMember = "Name";
            this.cbResultNote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "CheckupResultForNote", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbResultNote.TabIndex = 42;
            this.layoutControl1.Controls.Add(this.cbResultNote);
            this.layoutControlItem47.Control = this.cbResultNote;
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Location = new System.Drawing.Point(0, 336);
            this.layoutControlItem47.Size = new System.Drawing.Size(560, 24);
            this.layoutControlItem47.Text = "Примечание к результату";
            this.layoutControlItem47.TextSize = new System.Drawing.Size(150, 13);
            // 
            // edSvrNotes
            // 
            this.edSvrNotes.Name = "edSvrNotes";
            this.edSvrNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.checkupBindingSource, "SpecialMarks", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edSvrNotes.TabIndex = 43;
            this.layoutControl1.Controls.Add(this.edSvrNotes);
            this.layoutControlItem48.Control = this.edSvrNotes;
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Location = new System.Drawing.Point(0, 438);
            this.layoutControlItem48.Size = new System.Drawing.Size(560, 24);
            this.layoutControlItem48.Text = "Особые отметки";
            this.layoutControlItem48.TextSize = new System.Drawing.Size(150, 13);
            // 
            // spinEdit1
            // 
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.TabIndex = 44;
            this.layoutControl1.Controls.Add(this.spinEdit1);
            this.layoutControlItem49.Control = this.spinEdit1;
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Location = new System.Drawing.Point(560, 510);
            this.layoutControlItem49.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem49.TextVisible = false;
            this.layoutControlItem49.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // ceIsNotGosTax
            // 
            this.ceIsNotGosTax.Name = "ceIsNotGosTax";
            this.ceIsNotGosTax.Properties.Caption = "Не взимать госпошлину";
            this.ceIsNotGosTax.TabIndex = 45;
            this.layoutControl1.Controls.Add(this.ceIsNotGosTax);
            this.layoutControlItem50.Control = this.ceIsNotGosTax;
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Location = new System.Drawing.Point(280, 486);
            this.layoutControlItem50.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem50.TextVisible = false;
            // 
            // ceConcat
            // 
            this.ceConcat.Name = "ceConcat";
            this.ceConcat.Properties.Caption = "Объединить";
            this.ceConcat.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsConcatinate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ceConcat.TabIndex = 46;
            this.layoutControl1.Controls.Add(this.ceConcat);
            this.layoutControlItem51.Control = this.ceConcat;
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Location = new System.Drawing.Point(560, 438);
            this.layoutControlItem51.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem51.TextVisible = false;
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Visible = false;
            this.label1.TabIndex = 47;
            this.layoutControl1.Controls.Add(this.label1);
            // 
            // issuedSpecialDocumentControl2
            // 
            this.issuedSpecialDocumentControl2.Name = "issuedSpecialDocumentControl2";
            this.issuedSpecialDocumentControl2.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "LaminatingBagSpecialDocument", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.issuedSpecialDocumentControl2.TabIndex = 48;
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentControl2);
            this.layoutControlItem53.Control = this.issuedSpecialDocumentControl2;
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Location = new System.Drawing.Point(0, 412);
            this.layoutControlItem53.Size = new System.Drawing.Size(840, 26);
            this.layoutControlItem53.Text = "Ламинационный пакет";
            this.layoutControlItem53.TextSize = new System.Drawing.Size(150, 13);
            // 
            // ceIsNotGosTaxAct
            // 
            this.ceIsNotGosTaxAct.Name = "ceIsNotGosTaxAct";
            this.ceIsNotGosTaxAct.Properties.Caption = "Не взимать госпошлину за акт";
            this.ceIsNotGosTaxAct.TabIndex = 49;
            this.layoutControl1.Controls.Add(this.ceIsNotGosTaxAct);
            this.layoutControlItem54.Control = this.ceIsNotGosTaxAct;
            this.layoutControlItem54.Name = "layoutControlItem54";
            this.layoutControlItem54.Location = new System.Drawing.Point(560, 486);
            this.layoutControlItem54.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem54.TextVisible = false;
            // 
            // ceNewTechnic
            // 
            this.ceNewTechnic.Name = "ceNewTechnic";
            this.ceNewTechnic.Properties.Caption = "Новая техника";
            this.ceNewTechnic.TabIndex = 50;
            this.layoutControl1.Controls.Add(this.ceNewTechnic);
            this.layoutControlItem55.Control = this.ceNewTechnic;
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem55.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem55.TextVisible = false;
            // 
            // ceIsNotAllTax
            // 
            this.ceIsNotAllTax.Name = "ceIsNotAllTax";
            this.ceIsNotAllTax.Properties.Caption = "Не взимать все платежи";
            this.ceIsNotAllTax.TabIndex = 51;
            this.layoutControl1.Controls.Add(this.ceIsNotAllTax);
            this.layoutControlItem2.Control = this.ceIsNotAllTax;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 510);
            this.layoutControlItem2.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem2.TextVisible = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Text = "Заявление ЕПГУ";
            this.simpleButton1.TabIndex = 52;
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControlItem11.Control = this.simpleButton1;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(280, 558);
            this.layoutControlItem11.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem11.TextVisible = false;
            // 
            // dataLookUpEdit2
            // 
            this.dataLookUpEdit2.Name = "dataLookUpEdit2";
            this.dataLookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dataLookUpEdit2.Properties.DataSource = this.categoryBindingSource;
            this.dataLookUpEdit2.Properties.DisplayMember = "Code";
            this.dataLookUpEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Category", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dataLookUpEdit2.TabIndex = 53;
            this.layoutControl1.Controls.Add(this.dataLookUpEdit2);
            this.layoutControlItem17.Control = this.dataLookUpEdit2;
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem17.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem17.Text = "Категория";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(150, 13);
            // 
            // stockedActSerieEdit
            // 
            this.stockedActSerieEdit.Name = "stockedActSerieEdit";
            this.stockedActSerieEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "StockedActSerie", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.stockedActSerieEdit.TabIndex = 54;
            this.layoutControl1.Controls.Add(this.stockedActSerieEdit);
            this.layoutControlItem36.Control = this.stockedActSerieEdit;
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem36.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem36.Text = "Серия бланка акта";
            this.layoutControlItem36.TextSize = new System.Drawing.Size(150, 13);
            // 
            // stockedActNumberEdit
            // 
            this.stockedActNumberEdit.Name = "stockedActNumberEdit";
            this.stockedActNumberEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "StockedActNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.stockedActNumberEdit.TabIndex = 55;
            this.layoutControl1.Controls.Add(this.stockedActNumberEdit);
            this.layoutControlItem42.Control = this.stockedActNumberEdit;
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Location = new System.Drawing.Point(280, 0);
            this.layoutControlItem42.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem42.Text = "Номер бланка акта";
            this.layoutControlItem42.TextSize = new System.Drawing.Size(150, 13);
            // 
            // stockedActTypeEdit
            // 
            this.stockedActTypeEdit.Name = "stockedActTypeEdit";
            this.stockedActTypeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "StockedActType_Id", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.stockedActTypeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.stockedActTypeEdit.Properties.DataSource = this.documentTypeBindingSource;
            this.stockedActTypeEdit.Properties.DisplayMember = "Name";
            this.stockedActTypeEdit.Properties.ValueMember = "Id";
            this.stockedActTypeEdit.TabIndex = 56;
            this.layoutControl1.Controls.Add(this.stockedActTypeEdit);
            this.layoutControlItem56.Control = this.stockedActTypeEdit;
            this.layoutControlItem56.Name = "layoutControlItem56";
            this.layoutControlItem56.Location = new System.Drawing.Point(560, 0);
            this.layoutControlItem56.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem56.Text = "Вид бланка акта";
            this.layoutControlItem56.TextSize = new System.Drawing.Size(150, 13);
            // 
            // dePsmIssuedDate
            // 
            this.dePsmIssuedDate.Name = "dePsmIssuedDate";
            this.dePsmIssuedDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dePsmIssuedDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DiscardPsmIssuedDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dePsmIssuedDate.TabIndex = 57;
            this.layoutControl1.Controls.Add(this.dePsmIssuedDate);
            this.layoutControlItem57.Control = this.dePsmIssuedDate;
            this.layoutControlItem57.Name = "layoutControlItem57";
            this.layoutControlItem57.Location = new System.Drawing.Point(680, 264);
            this.layoutControlItem57.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem57.TextVisible = false;
            // 
            // acePsmIssued
            // 
            this.acePsmIssued.AutoCompleteTypeCode = "IssuedPsm";
            this.acePsmIssued.Name = "acePsmIssued";
            this.acePsmIssued.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.acePsmIssued.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DiscardPsmIssued", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.acePsmIssued.TabIndex = 58;
            this.layoutControl1.Controls.Add(this.acePsmIssued);
            this.layoutControlItem59.Control = this.acePsmIssued;
            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem59.Location = new System.Drawing.Point(420, 264);
            this.layoutControlItem59.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem59.TextVisible = false;
            // 
            // nePsmNumber
            // 
            this.nePsmNumber.Name = "nePsmNumber";
            this.nePsmNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DiscardPsmNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nePsmNumber.TabIndex = 59;
            this.layoutControl1.Controls.Add(this.nePsmNumber);
            this.layoutControlItem58.Control = this.nePsmNumber;
            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlItem58.Location = new System.Drawing.Point(280, 264);
            this.layoutControlItem58.Size = new System.Drawing.Size(140, 24);
            this.layoutControlItem58.TextVisible = false;
            // 
            // sePsmSerie
            // 
            this.sePsmSerie.Name = "sePsmSerie";
            this.sePsmSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DiscardPsmSerie", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.sePsmSerie.TabIndex = 60;
            this.layoutControl1.Controls.Add(this.sePsmSerie);
            this.layoutControlItem60.Control = this.sePsmSerie;
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Location = new System.Drawing.Point(140, 264);
            this.layoutControlItem60.Size = new System.Drawing.Size(140, 24);
            this.layoutControlItem60.TextVisible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Удалить номер акта";
            this.btnDelete.TabIndex = 61;
            this.layoutControl1.Controls.Add(this.btnDelete);
            this.layoutControlItem62.Control = this.btnDelete;
            this.layoutControlItem62.Name = "layoutControlItem62";
            this.layoutControlItem62.Location = new System.Drawing.Point(560, 558);
            this.layoutControlItem62.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem62.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.TextVisible = false;
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.TextVisible = false;
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.TextVisible = false;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.DataBindings.Add(new System.Windows.Forms.Binding("Expanded", this.viewModelBindingSource, "HasTempRegistrationLeasing", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.layoutControlGroup3.Location = new System.Drawing.Point(140, 168);
            this.layoutControlGroup3.Size = new System.Drawing.Size(700, 24);
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem31, this.layoutControlItem52 });
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = false;
            this.layoutControlGroup10.Name = "layoutControlGroup10";
            this.layoutControlGroup10.TextVisible = false;
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.TextVisible = false;
            this.cgStockedAct.Name = "cgStockedAct";
            this.cgStockedAct.TextVisible = false;
            this.lcgSvrPsm.Name = "lcgSvrPsm";
            this.lcgSvrPsm.TextVisible = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 240);
            this.emptySpaceItem1.Size = new System.Drawing.Size(140, 24);
            this.labelSerie.Location = new System.Drawing.Point(140, 240);
            this.labelSerie.Size = new System.Drawing.Size(140, 24);
            this.labelSerie.Text = "Серия";
            this.labelNumber.Location = new System.Drawing.Point(280, 240);
            this.labelNumber.Size = new System.Drawing.Size(140, 24);
            this.labelNumber.Text = "Номер";
            this.labelIssued.Location = new System.Drawing.Point(420, 240);
            this.labelIssued.Size = new System.Drawing.Size(260, 24);
            this.labelIssued.Text = "Кем выдан";
            this.labelIssuedDate.Location = new System.Drawing.Point(680, 240);
            this.labelIssuedDate.Size = new System.Drawing.Size(160, 24);
            this.labelIssuedDate.Text = "Дата выдачи";
            this.psmLabel.Location = new System.Drawing.Point(0, 264);
            this.psmLabel.Size = new System.Drawing.Size(140, 24);
            this.psmLabel.Text = "Предъявленный ПСМ";
            this.svrLabel.Location = new System.Drawing.Point(0, 288);
            this.svrLabel.Size = new System.Drawing.Size(140, 24);
            this.svrLabel.Text = "Предъявленное СВР";
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Location = new System.Drawing.Point(280, 510);
            this.layoutControlGroup6.Size = new System.Drawing.Size(280, 24);
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem55 });
            this.cgStockedAct.GroupBordersVisible = false;
            this.cgStockedAct.Location = new System.Drawing.Point(0, 534);
            this.cgStockedAct.Size = new System.Drawing.Size(840, 24);
            this.cgStockedAct.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.cgStockedAct.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem36, this.layoutControlItem42, this.layoutControlItem56 });
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlItem16,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem33,
            this.layoutControlItem5,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem38,
            this.layoutControlItem37,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem32,
            this.layoutControlItem34,
            this.layoutControlItem35,
            this.layoutControlItem40,
            this.layoutControlItem41,
            this.layoutControlItem43,
            this.layoutControlItem44,
            this.layoutControlItem45,
            this.layoutControlItem46,
            this.layoutControlItem47,
            this.layoutControlItem48,
            this.layoutControlItem49,
            this.layoutControlItem50,
            this.layoutControlItem51,
            this.layoutControlItem53,
            this.layoutControlItem54,
            this.layoutControlItem2,
            this.layoutControlItem11,
            this.layoutControlItem17,
            this.layoutControlItem57,
            this.layoutControlItem59,
            this.layoutControlItem58,
            this.layoutControlItem60,
            this.layoutControlItem62,
            this.psmLabel,
            this.svrLabel,
            this.emptySpaceItem1,
            this.labelSerie,
            this.labelNumber,
            this.labelIssued,
            this.labelIssuedDate,
            this.layoutControlGroup6,
            this.cgStockedAct
            });
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.btnPrintStatement2.Caption = "btnPrintStatement2";
            this.btnPrintStatement2.Name = "btnPrintStatement2";
            this.btnPrintPsm.Caption = "btnPrintPsm";
            this.btnPrintPsm.Name = "btnPrintPsm";
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Name = "barSubItem1";
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem3.Caption = "barButtonItem3";
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem4.Caption = "barButtonItem4";
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem5.Caption = "barButtonItem5";
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem6.Caption = "barButtonItem6";
            this.barButtonItem6.Name = "barButtonItem6";
            this.btnPrintStatement.Caption = "btnPrintStatement";
            this.btnPrintStatement.Name = "btnPrintStatement";
            this.biPsm.Caption = "biPsm";
            this.biPsm.Name = "biPsm";
            this.biPrintPsm.Caption = "biPrintPsm";
            this.biPrintPsm.Name = "biPrintPsm";
            this.btnPrintPsm1.Caption = "btnPrintPsm1";
            this.btnPrintPsm1.Name = "btnPrintPsm1";
            this.btnPrintPsm2.Caption = "btnPrintPsm2";
            this.btnPrintPsm2.Name = "btnPrintPsm2";
            this.btnPrintPsm3.Caption = "btnPrintPsm3";
            this.btnPrintPsm3.Name = "btnPrintPsm3";
            this.btnPrintPsm4.Caption = "btnPrintPsm4";
            this.btnPrintPsm4.Name = "btnPrintPsm4";
            this.btnPrintPsm5.Caption = "btnPrintPsm5";
            this.btnPrintPsm5.Name = "btnPrintPsm5";
            this.btnPrintPsm6.Caption = "btnPrintPsm6";
            this.btnPrintPsm6.Name = "btnPrintPsm6";
            this.biPrintSvr.Caption = "biPrintSvr";
            this.biPrintSvr.Name = "biPrintSvr";
            this.btnPrintCard.Caption = "btnPrintCard";
            this.btnPrintCard.Name = "btnPrintCard";
            this.btnPrintDeregistration.Caption = "btnPrintDeregistration";
            this.btnPrintDeregistration.Name = "btnPrintDeregistration";
            this.barButtonItem7.Caption = "Талон о прохождении ТО";
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem8.Caption = "Свидетельство о прохождении ТО";
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem9.Caption = "Пустой бланк акта ТО";
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem10.Caption = "Свидетельство о прохождении ТО (новый бланк с годом от 2018)";
            this.barButtonItem10.Name = "barButtonItem10";
            this.btnPrintCarCheckupStatementVO.Caption = "Заявление на проведение ТО";
            this.btnPrintCarCheckupStatementVO.Name = "btnPrintCarCheckupStatementVO";
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCar.Caption = "Заявление на проведение ТО на одну машину";
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCar.Name = "barButtonPrintDeclarationInspectionCheckupPersonOneCar";
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty.Caption = "Пустое заявление на проведение ТО на одну машину";
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty.Name = "barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty";
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnPrintStatement2,
            this.btnPrintPsm,
            this.barSubItem1,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.btnPrintStatement,
            this.biPsm,
            this.biPrintPsm,
            this.btnPrintPsm1,
            this.btnPrintPsm2,
            this.btnPrintPsm3,
            this.btnPrintPsm4,
            this.btnPrintPsm5,
            this.btnPrintPsm6,
            this.biPrintSvr,
            this.btnPrintCard,
            this.btnPrintDeregistration,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.btnPrintCarCheckupStatementVO,
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCar,
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty
            });
            this.printPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintCarCheckupStatementVO),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPrintDeclarationInspectionCheckupPersonOneCar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty)
            });
            this.printPopupMenu.Manager = this.barManager1;
            this.printPopupMenu.Name = "printPopupMenu";
            this.btnPrint.DropDownControl = this.printPopupMenu;
            this.btnPrintCarCheckupStatementVO.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            this.btnLeasing.Click += new System.EventHandler(this.btnLeasing_Click);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.cbResultNote.EditValueChanged += new System.EventHandler(this.cbResultNote_EditValueChanged);
            this.ceCheckupTax.EditValueChanged += new System.EventHandler(this.ceCheckupTax_EditValueChanged);
            this.ceIsNotGosTax.EditValueChanged += new System.EventHandler(this.ceIsNotGosTax_EditValueChanged);
            this.ceIsNotTax.EditValueChanged += new System.EventHandler(this.ceIsNotTax_EditValueChanged);
            this.ceIssueAct.EditValueChanged += new System.EventHandler(this.ceIssueAct_EditValueChanged);
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            this.ceIsNotGosTaxAct.EditValueChanged += new System.EventHandler(this.ceIsNotGosTaxAct_EditValueChanged);
            this.ceNewTechnic.EditValueChanged += new System.EventHandler(this.ceNewTechnic_EditValueChanged);
            this.ceIsNotAllTax.EditValueChanged += new System.EventHandler(this.ceIsNotAllTax_EditValueChanged);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem10_ItemClick);
            this.dataLookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dataLookUpEdit2_ButtonClick);
            this.btnPrintCarCheckupStatementVO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintCarCheckupStatementVO_ItemClick);
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPrintDeclarationInspectionCheckupPersonOneCar_ItemClick);
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty_ItemClick);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Size = new System.Drawing.Size(860, 36);
            // 
            // CheckupOtherInspectorateEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 620);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CheckupOtherInspectorateEditWinForm";
            this.Text = "Технический осмотр машины, зарегистрированной в другой инспекции";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
