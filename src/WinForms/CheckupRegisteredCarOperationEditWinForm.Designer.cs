namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CheckupRegisteredCarOperationEditWinForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckupRegisteredCarOperationEditWinForm));
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnDeleteAct = new DevExpress.XtraEditors.SimpleButton();
            this.dataTextEdit4 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.dataTextEdit3 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.dataTextEdit2 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.ceIsNotAllTax = new DevExpress.XtraEditors.CheckEdit();
            this.ceNewTechnic = new DevExpress.XtraEditors.CheckEdit();
            this.ceCheckupInOtherRegion = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsNotGetGotTaksAkt = new DevExpress.XtraEditors.CheckEdit();
            this.issuedSpecialDocumentControl2 = new IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.ceIsNotGosTax = new DevExpress.XtraEditors.CheckEdit();
            this.edSvrNotes = new DevExpress.XtraEditors.MemoEdit();
            this.cbResultNote = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.resultNoteBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ceIssueAct = new DevExpress.XtraEditors.CheckEdit();
            this.cbCategory = new IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit();
            this.ceCheckupTax = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsNotTax = new DevExpress.XtraEditors.CheckEdit();
            this.issuedSpecialDocumentControl1 = new IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.dtOperationDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit();
            this.issuedSpecialDocumentControl = new IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.textEdit1 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.dtNextCheckup = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.memoEdit2 = new DevExpress.XtraEditors.MemoEdit();
            this.cbCheckupResult = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.checkupResultBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbCheckupPerformedInspector = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.checkupPerformedInspectorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataTextEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutCertificateCheckup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.serieCertificateCheckup = new DevExpress.XtraLayout.LayoutControlItem();
            this.numberCertificateCheckup = new DevExpress.XtraLayout.LayoutControlItem();
            this.issueCertificateCheckup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            this.printPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintAct2014 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.biStatementDuplChekupCertificate = new DevExpress.XtraBars.BarButtonItem();
            this.biStatementExecuteCheckup = new DevExpress.XtraBars.BarButtonItem();
            this.biConclusionCheckup = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintCarCheckupStatementVO = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.btnPrintCarCheckupStatementBelO = new DevExpress.XtraBars.BarButtonItem();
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
            this.ceConcat = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsNotAllTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNewTechnic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCheckupInOtherRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsNotGetGotTaksAkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsNotGosTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSvrNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbResultNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultNoteBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIssueAct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCheckupTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsNotTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNextCheckup.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNextCheckup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckupResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkupResultBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckupPerformedInspector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkupPerformedInspectorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCertificateCheckup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serieCertificateCheckup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberCertificateCheckup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.issueCertificateCheckup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceConcat.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Forms.CheckupRegisteredCarOperationEditViewModel);
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CheckupRegisteredCarOperation);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnDeleteAct);
            this.layoutControl1.Controls.Add(this.dataTextEdit4);
            this.layoutControl1.Controls.Add(this.dataTextEdit3);
            this.layoutControl1.Controls.Add(this.dataTextEdit2);
            this.layoutControl1.Controls.Add(this.ceIsNotAllTax);
            this.layoutControl1.Controls.Add(this.ceNewTechnic);
            this.layoutControl1.Controls.Add(this.ceCheckupInOtherRegion);
            this.layoutControl1.Controls.Add(this.ceIsNotGetGotTaksAkt);
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentControl2);
            this.layoutControl1.Controls.Add(this.ceIsNotGosTax);
            this.layoutControl1.Controls.Add(this.edSvrNotes);
            this.layoutControl1.Controls.Add(this.cbResultNote);
            this.layoutControl1.Controls.Add(this.ceIssueAct);
            this.layoutControl1.Controls.Add(this.cbCategory);
            this.layoutControl1.Controls.Add(this.ceCheckupTax);
            this.layoutControl1.Controls.Add(this.ceIsNotTax);
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentControl1);
            this.layoutControl1.Controls.Add(this.dtOperationDate);
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentControl);
            this.layoutControl1.Controls.Add(this.textEdit1);
            this.layoutControl1.Controls.Add(this.dtNextCheckup);
            this.layoutControl1.Controls.Add(this.memoEdit2);
            this.layoutControl1.Controls.Add(this.cbCheckupResult);
            this.layoutControl1.Controls.Add(this.cbCheckupPerformedInspector);
            this.layoutControl1.Controls.Add(this.dataTextEdit1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(496, 338, 250, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(784, 546);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnDeleteAct
            // 
            this.btnDeleteAct.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsEnabled", true));
            this.btnDeleteAct.Image = global::IS.DaldeNia.UI.Registration.Properties.Resources.delete2_16;
            this.btnDeleteAct.Location = new System.Drawing.Point(746, 12);
            this.btnDeleteAct.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteAct.Name = "btnDeleteAct";
            this.btnDeleteAct.Size = new System.Drawing.Size(26, 22);
            this.btnDeleteAct.StyleController = this.layoutControl1;
            this.btnDeleteAct.TabIndex = 113;
            this.btnDeleteAct.Click += new System.EventHandler(this.btnDeleteAct_Click);
            // 
            // dataTextEdit4
            // 
            this.dataTextEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "InspectionAgency", true));
            this.dataTextEdit4.Location = new System.Drawing.Point(285, 396);
            this.dataTextEdit4.Name = "dataTextEdit4";
            this.dataTextEdit4.Size = new System.Drawing.Size(482, 20);
            this.dataTextEdit4.StyleController = this.layoutControl1;
            this.dataTextEdit4.TabIndex = 58;
            // 
            // dataTextEdit3
            // 
            this.dataTextEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "InspectionCertificateNumber", true));
            this.dataTextEdit3.Location = new System.Drawing.Point(166, 396);
            this.dataTextEdit3.Name = "dataTextEdit3";
            this.dataTextEdit3.Size = new System.Drawing.Size(70, 20);
            this.dataTextEdit3.StyleController = this.layoutControl1;
            this.dataTextEdit3.TabIndex = 58;
            // 
            // dataTextEdit2
            // 
            this.dataTextEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "InspectionCertificateSeries", true));
            this.dataTextEdit2.Location = new System.Drawing.Point(62, 396);
            this.dataTextEdit2.Name = "dataTextEdit2";
            this.dataTextEdit2.Size = new System.Drawing.Size(55, 20);
            this.dataTextEdit2.StyleController = this.layoutControl1;
            this.dataTextEdit2.TabIndex = 57;
            // 
            // ceIsNotAllTax
            // 
            this.ceIsNotAllTax.Location = new System.Drawing.Point(259, 233);
            this.ceIsNotAllTax.Name = "ceIsNotAllTax";
            this.ceIsNotAllTax.Properties.Caption = "Не взимать сборы";
            this.ceIsNotAllTax.Size = new System.Drawing.Size(206, 19);
            this.ceIsNotAllTax.StyleController = this.layoutControl1;
            this.ceIsNotAllTax.TabIndex = 57;
            this.ceIsNotAllTax.EditValueChanged += new System.EventHandler(this.ceIsNotAllTax_EditValueChanged);
            // 
            // ceNewTechnic
            // 
            this.ceNewTechnic.Location = new System.Drawing.Point(12, 349);
            this.ceNewTechnic.Name = "ceNewTechnic";
            this.ceNewTechnic.Properties.Caption = "Новая техника";
            this.ceNewTechnic.Size = new System.Drawing.Size(760, 19);
            this.ceNewTechnic.StyleController = this.layoutControl1;
            this.ceNewTechnic.TabIndex = 57;
            this.ceNewTechnic.EditValueChanged += new System.EventHandler(this.checkEdit1_EditValueChanged);
            // 
            // ceCheckupInOtherRegion
            // 
            this.ceCheckupInOtherRegion.Location = new System.Drawing.Point(469, 233);
            this.ceCheckupInOtherRegion.Name = "ceCheckupInOtherRegion";
            this.ceCheckupInOtherRegion.Properties.Caption = "ТО пройдено в другом регионе";
            this.ceCheckupInOtherRegion.Size = new System.Drawing.Size(303, 19);
            this.ceCheckupInOtherRegion.StyleController = this.layoutControl1;
            this.ceCheckupInOtherRegion.TabIndex = 58;
            this.ceCheckupInOtherRegion.CheckedChanged += new System.EventHandler(this.ceCheckupInOtherRegion_CheckedChanged);
            // 
            // ceIsNotGetGotTaksAkt
            // 
            this.ceIsNotGetGotTaksAkt.Location = new System.Drawing.Point(12, 279);
            this.ceIsNotGetGotTaksAkt.Name = "ceIsNotGetGotTaksAkt";
            this.ceIsNotGetGotTaksAkt.Properties.Caption = "Не взимать госпошлину за выдачу акта";
            this.ceIsNotGetGotTaksAkt.Size = new System.Drawing.Size(760, 19);
            this.ceIsNotGetGotTaksAkt.StyleController = this.layoutControl1;
            this.ceIsNotGetGotTaksAkt.TabIndex = 57;
            this.ceIsNotGetGotTaksAkt.EditValueChanged += new System.EventHandler(this.ceIsNotGetGotTaksAkt_EditValueChanged);
            // 
            // issuedSpecialDocumentControl2
            // 
            this.issuedSpecialDocumentControl2.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentControl2.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "ActCheckup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.issuedSpecialDocumentControl2.HideDeleteButton = false;
            this.issuedSpecialDocumentControl2.HidePrintButton = true;
            this.issuedSpecialDocumentControl2.HideRefreshButton = true;
            this.issuedSpecialDocumentControl2.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentControl2.HideSubtype = false;
            this.issuedSpecialDocumentControl2.Label = " ";
            this.issuedSpecialDocumentControl2.LabelWidth = 0;
            this.issuedSpecialDocumentControl2.Location = new System.Drawing.Point(12, 200);
            this.issuedSpecialDocumentControl2.MinimumSize = new System.Drawing.Size(0, 29);
            this.issuedSpecialDocumentControl2.Name = "issuedSpecialDocumentControl2";
            this.issuedSpecialDocumentControl2.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentControl2.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentControl2.Size = new System.Drawing.Size(473, 29);
            this.issuedSpecialDocumentControl2.TabIndex = 57;
            this.issuedSpecialDocumentControl2.ViewModel = null;
            // 
            // ceIsNotGosTax
            // 
            this.ceIsNotGosTax.Location = new System.Drawing.Point(12, 256);
            this.ceIsNotGosTax.Name = "ceIsNotGosTax";
            this.ceIsNotGosTax.Properties.Caption = "Не взимать госпошлину за выдачу ТД";
            this.ceIsNotGosTax.Size = new System.Drawing.Size(760, 19);
            this.ceIsNotGosTax.StyleController = this.layoutControl1;
            this.ceIsNotGosTax.TabIndex = 41;
            this.ceIsNotGosTax.EditValueChanged += new System.EventHandler(this.ceIsNotGosTax_EditValueChanged);
            // 
            // edSvrNotes
            // 
            this.edSvrNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "CheckupResultNote", true));
            this.edSvrNotes.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsNotReadonlyNote", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edSvrNotes.Location = new System.Drawing.Point(110, 110);
            this.edSvrNotes.Name = "edSvrNotes";
            this.edSvrNotes.Size = new System.Drawing.Size(662, 53);
            this.edSvrNotes.StyleController = this.layoutControl1;
            this.edSvrNotes.TabIndex = 41;
            // 
            // cbResultNote
            // 
            this.cbResultNote.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsNotReadonlyNote", true));
            this.cbResultNote.Location = new System.Drawing.Point(134, 86);
            this.cbResultNote.Name = "cbResultNote";
            this.cbResultNote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbResultNote.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.cbResultNote.Properties.DataSource = this.resultNoteBindingSource;
            this.cbResultNote.Properties.DisplayMember = "Name";
            this.cbResultNote.Properties.NullText = "";
            this.cbResultNote.Size = new System.Drawing.Size(638, 20);
            this.cbResultNote.StyleController = this.layoutControl1;
            this.cbResultNote.TabIndex = 41;
            this.cbResultNote.EditValueChanged += new System.EventHandler(this.cbResultNote_EditValueChanged);
            // 
            // resultNoteBindingSource
            // 
            this.resultNoteBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CheckupResultForNote);
            // 
            // ceIssueAct
            // 
            this.ceIssueAct.Location = new System.Drawing.Point(12, 326);
            this.ceIssueAct.Name = "ceIssueAct";
            this.ceIssueAct.Properties.Caption = "Взимать плату за выдачу или продление срока действия акта технического осмотра";
            this.ceIssueAct.Size = new System.Drawing.Size(760, 19);
            this.ceIssueAct.StyleController = this.layoutControl1;
            this.ceIssueAct.TabIndex = 41;
            this.ceIssueAct.EditValueChanged += new System.EventHandler(this.ceIssueAct_EditValueChanged);
            // 
            // cbCategory
            // 
            this.cbCategory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Category", true));
            this.cbCategory.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "NotCheckupTax", true));
            this.cbCategory.Location = new System.Drawing.Point(274, 302);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCategory.Properties.Items.AddRange(new object[] {
            "AI",
            "AII",
            "AIII",
            "AIV",
            "B",
            "C",
            "D",
            "E",
            "F",
            "ПРИЦЕП"});
            this.cbCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbCategory.Size = new System.Drawing.Size(50, 20);
            this.cbCategory.StyleController = this.layoutControl1;
            this.cbCategory.TabIndex = 40;
            // 
            // ceCheckupTax
            // 
            this.ceCheckupTax.Location = new System.Drawing.Point(12, 302);
            this.ceCheckupTax.Name = "ceCheckupTax";
            this.ceCheckupTax.Properties.Caption = "Взимать сбор за осмотр техники по категории";
            this.ceCheckupTax.Size = new System.Drawing.Size(258, 19);
            this.ceCheckupTax.StyleController = this.layoutControl1;
            this.ceCheckupTax.TabIndex = 36;
            this.ceCheckupTax.EditValueChanged += new System.EventHandler(this.ceCheckupTax_EditValueChanged);
            // 
            // ceIsNotTax
            // 
            this.ceIsNotTax.Location = new System.Drawing.Point(12, 233);
            this.ceIsNotTax.Name = "ceIsNotTax";
            this.ceIsNotTax.Properties.Caption = "Не взимать сбор за выдачу спецпродукции";
            this.ceIsNotTax.Size = new System.Drawing.Size(243, 19);
            this.ceIsNotTax.StyleController = this.layoutControl1;
            this.ceIsNotTax.TabIndex = 35;
            this.ceIsNotTax.EditValueChanged += new System.EventHandler(this.ceIsNotTax_EditValueChanged);
            // 
            // issuedSpecialDocumentControl1
            // 
            this.issuedSpecialDocumentControl1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentControl1.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "LaminatingBagSpecialDocument", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.issuedSpecialDocumentControl1.HideDeleteButton = false;
            this.issuedSpecialDocumentControl1.HidePrintButton = true;
            this.issuedSpecialDocumentControl1.HideRefreshButton = true;
            this.issuedSpecialDocumentControl1.HideSerieAndNumberSpecialDocument = true;
            this.issuedSpecialDocumentControl1.HideSubtype = true;
            this.issuedSpecialDocumentControl1.Label = "Лам.пак.";
            this.issuedSpecialDocumentControl1.LabelWidth = 45;
            this.issuedSpecialDocumentControl1.Location = new System.Drawing.Point(620, 167);
            this.issuedSpecialDocumentControl1.MinimumSize = new System.Drawing.Size(0, 29);
            this.issuedSpecialDocumentControl1.Name = "issuedSpecialDocumentControl1";
            this.issuedSpecialDocumentControl1.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentControl1.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentControl1.Size = new System.Drawing.Size(152, 29);
            this.issuedSpecialDocumentControl1.TabIndex = 34;
            this.issuedSpecialDocumentControl1.ViewModel = null;
            // 
            // dtOperationDate
            // 
            this.dtOperationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValueWithTime", this.modelBindingSource, "OperationDate", true));
            this.dtOperationDate.EditValueWithTime = new System.DateTime(2012, 12, 14, 9, 7, 0, 0);
            this.dtOperationDate.Location = new System.Drawing.Point(134, 12);
            this.dtOperationDate.Name = "dtOperationDate";
            this.dtOperationDate.Size = new System.Drawing.Size(163, 22);
            this.dtOperationDate.TabIndex = 33;
            // 
            // issuedSpecialDocumentControl
            // 
            this.issuedSpecialDocumentControl.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentControl.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "CheckupSpecialDocument", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.issuedSpecialDocumentControl.HideDeleteButton = false;
            this.issuedSpecialDocumentControl.HidePrintButton = true;
            this.issuedSpecialDocumentControl.HideRefreshButton = true;
            this.issuedSpecialDocumentControl.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentControl.HideSubtype = false;
            this.issuedSpecialDocumentControl.Label = " ";
            this.issuedSpecialDocumentControl.LabelWidth = 0;
            this.issuedSpecialDocumentControl.Location = new System.Drawing.Point(12, 167);
            this.issuedSpecialDocumentControl.MinimumSize = new System.Drawing.Size(0, 29);
            this.issuedSpecialDocumentControl.Name = "issuedSpecialDocumentControl";
            this.issuedSpecialDocumentControl.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentControl.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentControl.Size = new System.Drawing.Size(604, 29);
            this.issuedSpecialDocumentControl.TabIndex = 32;
            this.issuedSpecialDocumentControl.ViewModel = null;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SpecialMarks", true));
            this.textEdit1.Location = new System.Drawing.Point(134, 62);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(638, 20);
            this.textEdit1.StyleController = this.layoutControl1;
            this.textEdit1.TabIndex = 31;
            // 
            // dtNextCheckup
            // 
            this.dtNextCheckup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "NextCheckupDate", true));
            this.dtNextCheckup.EditValue = null;
            this.dtNextCheckup.Location = new System.Drawing.Point(417, 12);
            this.dtNextCheckup.Name = "dtNextCheckup";
            this.dtNextCheckup.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtNextCheckup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNextCheckup.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtNextCheckup.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtNextCheckup.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtNextCheckup.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNextCheckup.Size = new System.Drawing.Size(154, 20);
            this.dtNextCheckup.StyleController = this.layoutControl1;
            this.dtNextCheckup.TabIndex = 30;
            // 
            // memoEdit2
            // 
            this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Note", true));
            this.memoEdit2.Location = new System.Drawing.Point(134, 449);
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.Size = new System.Drawing.Size(638, 85);
            this.memoEdit2.StyleController = this.layoutControl1;
            this.memoEdit2.TabIndex = 27;
            // 
            // cbCheckupResult
            // 
            this.cbCheckupResult.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "CheckupResult", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbCheckupResult.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsCheckupResultEnabled", true));
            this.cbCheckupResult.Location = new System.Drawing.Point(134, 38);
            this.cbCheckupResult.Name = "cbCheckupResult";
            this.cbCheckupResult.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCheckupResult.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.cbCheckupResult.Properties.DataSource = this.checkupResultBindingSource;
            this.cbCheckupResult.Properties.DisplayMember = "Name";
            this.cbCheckupResult.Properties.NullText = "";
            this.cbCheckupResult.Size = new System.Drawing.Size(638, 20);
            this.cbCheckupResult.StyleController = this.layoutControl1;
            this.cbCheckupResult.TabIndex = 12;
            // 
            // checkupResultBindingSource
            // 
            this.checkupResultBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CheckupResult);
            // 
            // cbCheckupPerformedInspector
            // 
            this.cbCheckupPerformedInspector.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "CheckupPerformedInspector", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbCheckupPerformedInspector.Location = new System.Drawing.Point(134, 425);
            this.cbCheckupPerformedInspector.Name = "cbCheckupPerformedInspector";
            this.cbCheckupPerformedInspector.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCheckupPerformedInspector.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.cbCheckupPerformedInspector.Properties.DataSource = this.checkupPerformedInspectorBindingSource;
            this.cbCheckupPerformedInspector.Properties.DisplayMember = "FullName";
            this.cbCheckupPerformedInspector.Properties.NullText = "";
            this.cbCheckupPerformedInspector.Size = new System.Drawing.Size(638, 20);
            this.cbCheckupPerformedInspector.StyleController = this.layoutControl1;
            this.cbCheckupPerformedInspector.TabIndex = 112;
            // 
            // checkupPerformedInspectorBindingSource
            // 
            this.checkupPerformedInspectorBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.Inspector);
            // 
            // dataTextEdit1
            // 
            this.dataTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "NumberOfAct", true));
            this.dataTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsUseNumberOfAct", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dataTextEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataTextEdit1.Location = new System.Drawing.Point(638, 12);
            this.dataTextEdit1.Name = "dataTextEdit1";
            this.dataTextEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dataTextEdit1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataTextEdit1.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.dataTextEdit1.Properties.Mask.EditMask = "d";
            this.dataTextEdit1.Size = new System.Drawing.Size(104, 20);
            this.dataTextEdit1.StyleController = this.layoutControl1;
            this.dataTextEdit1.TabIndex = 41;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem31,
            this.layoutControlItem2,
            this.layoutControlItem14,
            this.layoutControlItem32,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.layoutControlGroup2,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.emptySpaceItem2,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.emptySpaceItem3,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlGroup3,
            this.layoutControlItem20,
            this.layoutCertificateCheckup,
            this.layoutControlItem12,
            this.layoutControlItem19});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(784, 546);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.memoEdit2;
            this.layoutControlItem31.CustomizationFormText = "Примечание";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 437);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(764, 89);
            this.layoutControlItem31.Text = "Примечание";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dtNextCheckup;
            this.layoutControlItem2.CustomizationFormText = "Дата следующего ТО";
            this.layoutControlItem2.Location = new System.Drawing.Point(289, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(274, 26);
            this.layoutControlItem2.Text = "Дата следующего ТО";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(111, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.cbCheckupResult;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(764, 24);
            this.layoutControlItem14.Text = "Результат ТО";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.cbCheckupPerformedInspector;
            this.layoutControlItem32.CustomizationFormText = "layoutControlItem32";
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 413);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(764, 24);
            this.layoutControlItem32.Text = "Провел ТО";
            this.layoutControlItem32.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit1;
            this.layoutControlItem3.CustomizationFormText = "Особые отметки";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(764, 24);
            this.layoutControlItem3.Text = "Особые отметки";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.issuedSpecialDocumentControl;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 155);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 33);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(24, 33);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(608, 33);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.dtOperationDate;
            this.layoutControlItem5.CustomizationFormText = "Дата проведения ТО";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(289, 26);
            this.layoutControlItem5.Text = "Дата проведения ТО";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.issuedSpecialDocumentControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(608, 155);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(156, 33);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(156, 33);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(156, 33);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ceIsNotTax;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 221);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(247, 23);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.DataBindings.Add(new System.Windows.Forms.Binding("Visibility", this.viewModelBindingSource, "AllowGostaxInspectionCheckup", true));
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.emptySpaceItem1,
            this.layoutControlItem7});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 290);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(764, 24);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cbCategory;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(262, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(54, 24);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(316, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(448, 24);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.ceCheckupTax;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(262, 24);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.ceIssueAct;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 314);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(764, 23);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cbResultNote;
            this.layoutControlItem10.CustomizationFormText = "Результат ТО для акта";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(764, 24);
            this.layoutControlItem10.Text = "Результат ТО для акта";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(119, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.edSvrNotes;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(98, 98);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(666, 57);
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 98);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 57);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 57);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(98, 57);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.ceIsNotGosTax;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 244);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(764, 23);
            this.layoutControlItem13.Text = "layoutControlItem13";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.issuedSpecialDocumentControl2;
            this.layoutControlItem15.CustomizationFormText = "Выдан акт ";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 188);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 33);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(24, 33);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(477, 33);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "Выдан акт ";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(477, 188);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(287, 33);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.ceIsNotGetGotTaksAkt;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 267);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(764, 23);
            this.layoutControlItem16.Text = "layoutControlItem16";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.ceCheckupInOtherRegion;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(457, 221);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(307, 23);
            this.layoutControlItem17.Text = "layoutControlItem17";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 337);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(764, 23);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.ceNewTechnic;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(764, 23);
            this.layoutControlItem18.Text = "layoutControlItem18";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.ceIsNotAllTax;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(247, 221);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(210, 23);
            this.layoutControlItem20.Text = "layoutControlItem20";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutCertificateCheckup
            // 
            this.layoutCertificateCheckup.CustomizationFormText = "Свидетельство ТО";
            this.layoutCertificateCheckup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.serieCertificateCheckup,
            this.numberCertificateCheckup,
            this.issueCertificateCheckup});
            this.layoutCertificateCheckup.Location = new System.Drawing.Point(0, 360);
            this.layoutCertificateCheckup.Name = "layoutCertificateCheckup";
            this.layoutCertificateCheckup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutCertificateCheckup.Size = new System.Drawing.Size(764, 53);
            this.layoutCertificateCheckup.Text = "Свидетельство ТО";
            this.layoutCertificateCheckup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // serieCertificateCheckup
            // 
            this.serieCertificateCheckup.Control = this.dataTextEdit2;
            this.serieCertificateCheckup.CustomizationFormText = "Серия";
            this.serieCertificateCheckup.Location = new System.Drawing.Point(0, 0);
            this.serieCertificateCheckup.Name = "serieCertificateCheckup";
            this.serieCertificateCheckup.Size = new System.Drawing.Size(104, 24);
            this.serieCertificateCheckup.Text = "Серия";
            this.serieCertificateCheckup.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.serieCertificateCheckup.TextSize = new System.Drawing.Size(40, 20);
            this.serieCertificateCheckup.TextToControlDistance = 5;
            // 
            // numberCertificateCheckup
            // 
            this.numberCertificateCheckup.Control = this.dataTextEdit3;
            this.numberCertificateCheckup.CustomizationFormText = "Номер";
            this.numberCertificateCheckup.Location = new System.Drawing.Point(104, 0);
            this.numberCertificateCheckup.Name = "numberCertificateCheckup";
            this.numberCertificateCheckup.Size = new System.Drawing.Size(119, 24);
            this.numberCertificateCheckup.Text = "Номер";
            this.numberCertificateCheckup.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.numberCertificateCheckup.TextSize = new System.Drawing.Size(40, 20);
            this.numberCertificateCheckup.TextToControlDistance = 5;
            // 
            // issueCertificateCheckup
            // 
            this.issueCertificateCheckup.Control = this.dataTextEdit4;
            this.issueCertificateCheckup.CustomizationFormText = "Выдано";
            this.issueCertificateCheckup.Location = new System.Drawing.Point(223, 0);
            this.issueCertificateCheckup.Name = "issueCertificateCheckup";
            this.issueCertificateCheckup.Size = new System.Drawing.Size(531, 24);
            this.issueCertificateCheckup.Text = "Выдано";
            this.issueCertificateCheckup.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.issueCertificateCheckup.TextSize = new System.Drawing.Size(40, 20);
            this.issueCertificateCheckup.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.dataTextEdit1;
            this.layoutControlItem12.CustomizationFormText = "Номер акта";
            this.layoutControlItem12.Location = new System.Drawing.Point(563, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(171, 26);
            this.layoutControlItem12.Text = "Номер акта";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.btnDeleteAct;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(734, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem19.Text = "layoutControlItem19";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextToControlDistance = 0;
            this.layoutControlItem19.TextVisible = false;
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Location = new System.Drawing.Point(0, 546);
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(784, 36);
            this.editFormButtonsControl1.TabIndex = 34;
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dropDownButton1.DropDownControl = this.printPopupMenu;
            this.dropDownButton1.Location = new System.Drawing.Point(526, 552);
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.ShowArrowButton = false;
            this.dropDownButton1.Size = new System.Drawing.Size(90, 23);
            this.dropDownButton1.TabIndex = 36;
            this.dropDownButton1.Text = "Печать";
            // 
            // printPopupMenu
            // 
            this.printPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintAct2014),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStatementDuplChekupCertificate),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStatementExecuteCheckup),
            new DevExpress.XtraBars.LinkPersistInfo(this.biConclusionCheckup),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintCarCheckupStatementVO),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPrintDeclarationInspectionCheckupPersonOneCar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintCarCheckupStatementBelO)});
            this.printPopupMenu.Manager = this.barManager1;
            this.printPopupMenu.Name = "printPopupMenu";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Талон допуска";
            this.barButtonItem7.Id = 21;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Свидетельство о прохождении ТО";
            this.barButtonItem8.Id = 22;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Бланк акта ТО";
            this.barButtonItem9.Id = 23;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            // 
            // biPrintAct2014
            // 
            this.biPrintAct2014.Caption = "Печать акта ТО на одну машину (2014)";
            this.biPrintAct2014.Id = 24;
            this.biPrintAct2014.Name = "biPrintAct2014";
            this.biPrintAct2014.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintAct2014_ItemClick);
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "Свидетельство о прохождении ТО (новый бланк с годом от 2018)";
            this.barButtonItem10.Id = 25;
            this.barButtonItem10.Name = "barButtonItem10";
            this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem10_ItemClick);
            // 
            // biStatementDuplChekupCertificate
            // 
            this.biStatementDuplChekupCertificate.Caption = "Заявление о выдаче дубликата свидетельства о прохождении ТО";
            this.biStatementDuplChekupCertificate.Id = 26;
            this.biStatementDuplChekupCertificate.Name = "biStatementDuplChekupCertificate";
            this.biStatementDuplChekupCertificate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biStatementDuplChekupCertificate_ItemClick);
            // 
            // biStatementExecuteCheckup
            // 
            this.biStatementExecuteCheckup.Caption = "Заявка на проведение ТО";
            this.biStatementExecuteCheckup.Id = 27;
            this.biStatementExecuteCheckup.Name = "biStatementExecuteCheckup";
            this.biStatementExecuteCheckup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biStatementExecuteCheckup_ItemClick);
            // 
            // biConclusionCheckup
            // 
            this.biConclusionCheckup.Caption = "Заключение о проведении ТО";
            this.biConclusionCheckup.Id = 28;
            this.biConclusionCheckup.Name = "biConclusionCheckup";
            this.biConclusionCheckup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biConclusionCheckup_ItemClick);
            // 
            // btnPrintCarCheckupStatementVO
            // 
            this.btnPrintCarCheckupStatementVO.Caption = "Заявление на проведение ТО (Вологодская область)";
            this.btnPrintCarCheckupStatementVO.Id = 29;
            this.btnPrintCarCheckupStatementVO.Name = "btnPrintCarCheckupStatementVO";
            this.btnPrintCarCheckupStatementVO.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnPrintCarCheckupStatementVO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintCarCheckupStatementVO_ItemClick);
            // 
            // barButtonPrintDeclarationInspectionCheckupPersonOneCar
            // 
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCar.Caption = "Заявление на проведение ТО (2020)";
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCar.Id = 30;
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCar.Name = "barButtonPrintDeclarationInspectionCheckupPersonOneCar";
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPrintDeclarationInspectionCheckupPersonOneCar_ItemClick);
            // 
            // barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty
            // 
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty.Caption = "Пустое заявление на проведение ТО (2020)";
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty.Id = 31;
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty.Name = "barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty";
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty_ItemClick);
            // 
            // btnPrintCarCheckupStatementBelO
            // 
            this.btnPrintCarCheckupStatementBelO.Caption = "Заявление на проведение ТО";
            this.btnPrintCarCheckupStatementBelO.Id = 29;
            this.btnPrintCarCheckupStatementBelO.Name = "btnPrintCarCheckupStatementBelO";
            this.btnPrintCarCheckupStatementBelO.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnPrintCarCheckupStatementBelO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintCarCheckupStatementBelO_ItemClick);
            // 
            // barManager1
            // 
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
            this.btnPrintPsm1,
            this.btnPrintPsm2,
            this.btnPrintPsm3,
            this.btnPrintPsm4,
            this.btnPrintPsm5,
            this.btnPrintPsm6,
            this.biPrintSvr,
            this.biPrintPsm,
            this.btnPrintCard,
            this.btnPrintDeregistration,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.biPrintAct2014,
            this.barButtonItem10,
            this.biStatementDuplChekupCertificate,
            this.biStatementExecuteCheckup,
            this.biConclusionCheckup,
            this.btnPrintCarCheckupStatementVO,
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCar,
            this.barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty,
            this.btnPrintCarCheckupStatementVO,
            this.btnPrintCarCheckupStatementBelO});
            this.barManager1.MaxItemId = 32;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(784, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 582);
            this.barDockControlBottom.Size = new System.Drawing.Size(784, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 582);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(784, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 582);
            // 
            // btnPrintStatement2
            // 
            this.btnPrintStatement2.Caption = "Печать заявления";
            this.btnPrintStatement2.Id = 1;
            this.btnPrintStatement2.Name = "btnPrintStatement2";
            // 
            // btnPrintPsm
            // 
            this.btnPrintPsm.Caption = "Печать ПСМ";
            this.btnPrintPsm.Id = 2;
            this.btnPrintPsm.Name = "btnPrintPsm";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Печать ПСМ";
            this.barSubItem1.Id = 3;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Запись №1";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Запись №2";
            this.barButtonItem2.Id = 5;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Запись №3";
            this.barButtonItem3.Id = 6;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Запись №4";
            this.barButtonItem4.Id = 7;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Запись №5";
            this.barButtonItem5.Id = 8;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Запись №6";
            this.barButtonItem6.Id = 9;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // btnPrintStatement
            // 
            this.btnPrintStatement.Caption = "Печать заявления";
            this.btnPrintStatement.Id = 10;
            this.btnPrintStatement.Name = "btnPrintStatement";
            // 
            // biPsm
            // 
            this.biPsm.Caption = "Печать ПСМ";
            this.biPsm.Id = 11;
            this.biPsm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm2),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm3),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm4),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm5),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm6)});
            this.biPsm.Name = "biPsm";
            // 
            // biPrintPsm
            // 
            this.biPrintPsm.Caption = "Новый";
            this.biPrintPsm.Id = 19;
            this.biPrintPsm.Name = "biPrintPsm";
            // 
            // btnPrintPsm1
            // 
            this.btnPrintPsm1.Caption = "Запись №1";
            this.btnPrintPsm1.Id = 12;
            this.btnPrintPsm1.Name = "btnPrintPsm1";
            // 
            // btnPrintPsm2
            // 
            this.btnPrintPsm2.Caption = "Запись №2";
            this.btnPrintPsm2.Id = 13;
            this.btnPrintPsm2.Name = "btnPrintPsm2";
            // 
            // btnPrintPsm3
            // 
            this.btnPrintPsm3.Caption = "Запись №3";
            this.btnPrintPsm3.Id = 14;
            this.btnPrintPsm3.Name = "btnPrintPsm3";
            // 
            // btnPrintPsm4
            // 
            this.btnPrintPsm4.Caption = "Запись №4";
            this.btnPrintPsm4.Id = 15;
            this.btnPrintPsm4.Name = "btnPrintPsm4";
            // 
            // btnPrintPsm5
            // 
            this.btnPrintPsm5.Caption = "Запись №5";
            this.btnPrintPsm5.Id = 16;
            this.btnPrintPsm5.Name = "btnPrintPsm5";
            // 
            // btnPrintPsm6
            // 
            this.btnPrintPsm6.Caption = "Запись №6";
            this.btnPrintPsm6.Id = 17;
            this.btnPrintPsm6.Name = "btnPrintPsm6";
            // 
            // biPrintSvr
            // 
            this.biPrintSvr.Caption = "Печать СВР";
            this.biPrintSvr.Id = 18;
            this.biPrintSvr.Name = "biPrintSvr";
            // 
            // btnPrintCard
            // 
            this.btnPrintCard.Caption = "Печать карточки";
            this.btnPrintCard.Id = 20;
            this.btnPrintCard.Name = "btnPrintCard";
            // 
            // btnPrintDeregistration
            // 
            this.btnPrintDeregistration.Caption = "Печать заявления на снятие с учёта";
            this.btnPrintDeregistration.Id = 19;
            this.btnPrintDeregistration.Name = "btnPrintDeregistration";
            // 
            // ceConcat
            // 
            this.ceConcat.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsConcatinate", true));
            this.ceConcat.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsNotReadonlyNote", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ceConcat.Location = new System.Drawing.Point(12, 111);
            this.ceConcat.Name = "ceConcat";
            this.ceConcat.Properties.Caption = "Разрешить";
            this.ceConcat.Size = new System.Drawing.Size(93, 19);
            this.ceConcat.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsNotReadonlyNote", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.label1.Location = new System.Drawing.Point(30, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 15);
            this.label1.TabIndex = 46;
            this.label1.Text = "несколько";
            // 
            // label2
            // 
            this.label2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsNotReadonlyNote", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.label2.Location = new System.Drawing.Point(29, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 15);
            this.label2.TabIndex = 47;
            this.label2.Text = "результатов";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.viewModelBindingSource, "HasEPGUStatement", true));
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.Location = new System.Drawing.Point(497, 552);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(23, 23);
            this.simpleButton1.TabIndex = 52;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // CheckupRegisteredCarOperationEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 582);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ceConcat);
            this.Controls.Add(this.dropDownButton1);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CheckupRegisteredCarOperationEditWinForm";
            this.Text = "Технический осмотр";
            this.ClientSizeChanged += new System.EventHandler(this.CheckupRegisteredCarOperationEditWinForm_ClientSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsNotAllTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNewTechnic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCheckupInOtherRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsNotGetGotTaksAkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsNotGosTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSvrNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbResultNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultNoteBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIssueAct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCheckupTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsNotTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNextCheckup.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNextCheckup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckupResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkupResultBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckupPerformedInspector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkupPerformedInspectorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCertificateCheckup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serieCertificateCheckup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberCertificateCheckup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.issueCertificateCheckup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceConcat.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit cbCheckupResult;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit cbCheckupPerformedInspector;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtNextCheckup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.BindingSource checkupResultBindingSource;
        private System.Windows.Forms.BindingSource checkupPerformedInspectorBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit dtOperationDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit ceIsNotTax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit ceCheckupTax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private IS.DaldeNia.UI.Common.WinControls.DataComboBoxEdit cbCategory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.CheckEdit ceIssueAct;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraBars.PopupMenu printPopupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnPrintStatement2;
        private DevExpress.XtraBars.BarButtonItem btnPrintPsm;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem btnPrintStatement;
        private DevExpress.XtraBars.BarSubItem biPsm;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm;
        private DevExpress.XtraBars.BarButtonItem btnPrintPsm1;
        private DevExpress.XtraBars.BarButtonItem btnPrintPsm2;
        private DevExpress.XtraBars.BarButtonItem btnPrintPsm3;
        private DevExpress.XtraBars.BarButtonItem btnPrintPsm4;
        private DevExpress.XtraBars.BarButtonItem btnPrintPsm5;
        private DevExpress.XtraBars.BarButtonItem btnPrintPsm6;
        private DevExpress.XtraBars.BarButtonItem biPrintSvr;
        private DevExpress.XtraBars.BarButtonItem btnPrintCard;
        private DevExpress.XtraBars.BarButtonItem btnPrintDeregistration;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit cbResultNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.MemoEdit edSvrNotes;
        private System.Windows.Forms.BindingSource resultNoteBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.SpinEdit dataTextEdit1;
        private DevExpress.XtraEditors.CheckEdit ceIsNotGosTax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.CheckEdit ceConcat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraEditors.CheckEdit ceIsNotGetGotTaksAkt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.CheckEdit ceCheckupInOtherRegion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit ceNewTechnic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.CheckEdit ceIsNotAllTax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraBars.BarButtonItem biPrintAct2014;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit dataTextEdit4;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit dataTextEdit3;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit dataTextEdit2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutCertificateCheckup;
        private DevExpress.XtraLayout.LayoutControlItem serieCertificateCheckup;
        private DevExpress.XtraLayout.LayoutControlItem numberCertificateCheckup;
        private DevExpress.XtraLayout.LayoutControlItem issueCertificateCheckup;
        private DevExpress.XtraBars.BarButtonItem biStatementDuplChekupCertificate;
        private DevExpress.XtraBars.BarButtonItem biStatementExecuteCheckup;
        private DevExpress.XtraBars.BarButtonItem biConclusionCheckup;
        private DevExpress.XtraBars.BarButtonItem btnPrintCarCheckupStatementVO;
        private DevExpress.XtraBars.BarButtonItem barButtonPrintDeclarationInspectionCheckupPersonOneCar;
        private DevExpress.XtraBars.BarButtonItem barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty;
        private DevExpress.XtraBars.BarButtonItem btnPrintCarCheckupStatementBelO;
        private DevExpress.XtraEditors.SimpleButton btnDeleteAct;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
    }
}
