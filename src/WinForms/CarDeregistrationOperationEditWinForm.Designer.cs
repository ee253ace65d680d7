namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CarDeregistrationOperationEditWinForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarDeregistrationOperationEditWinForm));
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.ownershipDocumentItemsControl1 = new IS.DaldeNia.UI.Common.Controls.OwnershipDocumentItemsControl();
            this.teInspectorateCode = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.chOtherRegion = new DevExpress.XtraEditors.CheckEdit();
            this.ceSurrenderGrz = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsGetGostaxByPSM = new DevExpress.XtraEditors.CheckEdit();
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
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintAggregate = new DevExpress.XtraBars.BarSubItem();
            this.biPrintAggregateWork = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintAggregateEngine = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintAggregateTransmission = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintAggregateMainAxle = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintAggregateOtherAxle = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintDeregStatement1 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem21 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem25 = new DevExpress.XtraBars.BarButtonItem();
            this.biPsm_Aug2015 = new DevExpress.XtraBars.BarSubItem();
            this.biPrintPsm_Aug2015 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintPsm1_Aug2015 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintPsm2_Aug2015 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintPsm3_Aug2015 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintPsm4_Aug2015 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintFinal = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintDeregStatement2 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintDeregStatement3 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintDeregStatement4 = new DevExpress.XtraBars.BarButtonItem();
            this.biPrintDeregStatementBelgorod = new DevExpress.XtraBars.BarButtonItem();
            this.ceIsExportedAbroad = new DevExpress.XtraEditors.CheckEdit();
            this.dataTextEdit1 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.carViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.dtOperationDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit();
            this.markControl2 = new IS.DaldeNia.UI.NSI.WinControls.MarkControl();
            this.carBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.memoEdit2 = new DevExpress.XtraEditors.MemoEdit();
            this.edDeregistrationReason = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.deregistrationReasonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit10 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.textEdit1 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.liSurrenderGrz = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcOtherRegion = new DevExpress.XtraLayout.LayoutControlItem();
            this.cgInspectorateCode = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcInspectorateCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.esInspectorateCode = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grEmpoweredPerson = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.meDocument = new DevExpress.XtraEditors.MemoEdit();
            this.deliIssueDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.acEmpowDocIssuedBy = new IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.teEmpoweredDocNumber = new DevExpress.XtraEditors.TextEdit();
            this.deEmpoweredDocType = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.identityDocumentTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.acEmpoweredMiddlename = new IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.acEmpoweredFirstName = new IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.acEmpoweredSurname = new IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.lgEmpoweredPerson = new DevExpress.XtraLayout.LayoutControlGroup();
            this.liEmpoweredSurname = new DevExpress.XtraLayout.LayoutControlItem();
            this.liEmpoweredFirstName = new DevExpress.XtraLayout.LayoutControlItem();
            this.liEmpoweredMiddlename = new DevExpress.XtraLayout.LayoutControlItem();
            this.liEmpoweredDocType = new DevExpress.XtraLayout.LayoutControlItem();
            this.liEmpoweredDocNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.liEmpowDocIssuedBy = new DevExpress.XtraLayout.LayoutControlItem();
            this.liIssueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.liDocument = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.btnPrint = new DevExpress.XtraEditors.DropDownButton();
            this.printPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.biPrintStatementNewReglament = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teInspectorateCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chOtherRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSurrenderGrz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsGetGostaxByPSM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsExportedAbroad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.markControl2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDeregistrationReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deregistrationReasonBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liSurrenderGrz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcOtherRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgInspectorateCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcInspectorateCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esInspectorateCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grEmpoweredPerson)).BeginInit();
            this.grEmpoweredPerson.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meDocument.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliIssueDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliIssueDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpowDocIssuedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmpoweredDocNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEmpoweredDocType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.identityDocumentTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpoweredMiddlename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpoweredFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpoweredSurname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lgEmpoweredPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredSurname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredMiddlename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredDocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredDocNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpowDocIssuedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liIssueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.ViewModels.CarDeregistrationOperationEditViewModel);
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarDeregistrationOperation);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Appearance.ControlDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.layoutControl1.Appearance.ControlDisabled.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.elementHost1);
            this.layoutControl1.Controls.Add(this.teInspectorateCode);
            this.layoutControl1.Controls.Add(this.chOtherRegion);
            this.layoutControl1.Controls.Add(this.ceSurrenderGrz);
            this.layoutControl1.Controls.Add(this.ceIsGetGostaxByPSM);
            this.layoutControl1.Controls.Add(this.ceIsExportedAbroad);
            this.layoutControl1.Controls.Add(this.dataTextEdit1);
            this.layoutControl1.Controls.Add(this.checkEdit1);
            this.layoutControl1.Controls.Add(this.dtOperationDate);
            this.layoutControl1.Controls.Add(this.markControl2);
            this.layoutControl1.Controls.Add(this.memoEdit2);
            this.layoutControl1.Controls.Add(this.edDeregistrationReason);
            this.layoutControl1.Controls.Add(this.textEdit10);
            this.layoutControl1.Controls.Add(this.textEdit1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1136, 296, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(782, 565);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // elementHost1
            // 
            this.elementHost1.Location = new System.Drawing.Point(15, 271);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(752, 63);
            this.elementHost1.TabIndex = 33;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.ownershipDocumentItemsControl1;
            // 
            // teInspectorateCode
            // 
            this.teInspectorateCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "InspectorateCode", true));
            this.teInspectorateCode.Enabled = false;
            this.teInspectorateCode.Location = new System.Drawing.Point(96, 10);
            this.teInspectorateCode.Name = "teInspectorateCode";
            this.teInspectorateCode.Size = new System.Drawing.Size(132, 20);
            this.teInspectorateCode.StyleController = this.layoutControl1;
            this.teInspectorateCode.TabIndex = 18;
            // 
            // chOtherRegion
            // 
            this.chOtherRegion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OtherRegion", true));
            this.chOtherRegion.Location = new System.Drawing.Point(12, 226);
            this.chOtherRegion.Name = "chOtherRegion";
            this.chOtherRegion.Properties.Caption = "Снята с учета в другом регионе";
            this.chOtherRegion.Size = new System.Drawing.Size(758, 19);
            this.chOtherRegion.StyleController = this.layoutControl1;
            this.chOtherRegion.TabIndex = 19;
            // 
            // ceSurrenderGrz
            // 
            this.ceSurrenderGrz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ceSurrenderGrz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "AddInSurrendedGrzRegister", true));
            this.ceSurrenderGrz.Location = new System.Drawing.Point(747, 56);
            this.ceSurrenderGrz.Name = "ceSurrenderGrz";
            this.ceSurrenderGrz.Properties.Caption = "";
            this.ceSurrenderGrz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ceSurrenderGrz.Size = new System.Drawing.Size(23, 19);
            this.ceSurrenderGrz.StyleController = this.layoutControl1;
            this.ceSurrenderGrz.TabIndex = 19;
            // 
            // ceIsGetGostaxByPSM
            // 
            this.ceIsGetGostaxByPSM.Location = new System.Drawing.Point(12, 180);
            this.ceIsGetGostaxByPSM.MenuManager = this.barManager1;
            this.ceIsGetGostaxByPSM.Name = "ceIsGetGostaxByPSM";
            this.ceIsGetGostaxByPSM.Properties.Caption = " Плата за внесение изменений в ПСМ";
            this.ceIsGetGostaxByPSM.Size = new System.Drawing.Size(758, 19);
            this.ceIsGetGostaxByPSM.StyleController = this.layoutControl1;
            this.ceIsGetGostaxByPSM.TabIndex = 51;
            this.ceIsGetGostaxByPSM.CheckedChanged += new System.EventHandler(this.ceIsGetGostaxByPSM_EditValueChanged);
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
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.barButtonItem11,
            this.barButtonItem12,
            this.barSubItem3,
            this.barButtonItem13,
            this.barButtonItem14,
            this.barButtonItem15,
            this.barButtonItem16,
            this.barButtonItem17,
            this.barButtonItem18,
            this.biPrintAggregate,
            this.biPrintAggregateEngine,
            this.biPrintAggregateMainAxle,
            this.biPrintAggregateWork,
            this.biPrintAggregateOtherAxle,
            this.biPrintAggregateTransmission,
            this.biPrintPsm,
            this.biPrintDeregStatement1,
            this.barSubItem2,
            this.barButtonItem19,
            this.barButtonItem20,
            this.barButtonItem21,
            this.barButtonItem22,
            this.barButtonItem23,
            this.barButtonItem24,
            this.barButtonItem25,
            this.biPsm_Aug2015,
            this.biPrintPsm1_Aug2015,
            this.biPrintPsm_Aug2015,
            this.biPrintPsm2_Aug2015,
            this.biPrintPsm3_Aug2015,
            this.biPrintPsm4_Aug2015,
            this.biPrintFinal,
            this.biPrintDeregStatement2,
            this.biPrintDeregStatement3,
            this.biPrintDeregStatement4,
            this.biPrintDeregStatementBelgorod,
            this.biPrintStatementNewReglament});
            this.barManager1.MaxItemId = 52;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(782, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 601);
            this.barDockControlBottom.Size = new System.Drawing.Size(782, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 601);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(782, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 601);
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem11),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem12)});
            this.biPsm.Name = "biPsm";
            // 
            // biPrintPsm
            // 
            this.biPrintPsm.Caption = "Новый";
            this.biPrintPsm.Id = 31;
            this.biPrintPsm.Name = "biPrintPsm";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Запись №1";
            this.barButtonItem7.Id = 12;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Запись №2";
            this.barButtonItem8.Id = 13;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Запись №3";
            this.barButtonItem9.Id = 14;
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "Запись №4";
            this.barButtonItem10.Id = 15;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Запись №5";
            this.barButtonItem11.Id = 16;
            this.barButtonItem11.Name = "barButtonItem11";
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "Запись №6";
            this.barButtonItem12.Id = 17;
            this.barButtonItem12.Name = "barButtonItem12";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "Печать ПСМ";
            this.barSubItem3.Id = 18;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem13),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem14),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem15),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem16),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem17),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem18)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "Запись №1";
            this.barButtonItem13.Id = 19;
            this.barButtonItem13.Name = "barButtonItem13";
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Caption = "Запись №2";
            this.barButtonItem14.Id = 20;
            this.barButtonItem14.Name = "barButtonItem14";
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = "Запись №3";
            this.barButtonItem15.Id = 21;
            this.barButtonItem15.Name = "barButtonItem15";
            // 
            // barButtonItem16
            // 
            this.barButtonItem16.Caption = "Запись №4";
            this.barButtonItem16.Id = 22;
            this.barButtonItem16.Name = "barButtonItem16";
            // 
            // barButtonItem17
            // 
            this.barButtonItem17.Caption = "Запись №5";
            this.barButtonItem17.Id = 23;
            this.barButtonItem17.Name = "barButtonItem17";
            // 
            // barButtonItem18
            // 
            this.barButtonItem18.Caption = "Запись №6";
            this.barButtonItem18.Id = 24;
            this.barButtonItem18.Name = "barButtonItem18";
            // 
            // biPrintAggregate
            // 
            this.biPrintAggregate.Caption = "Печать документов на агрегат";
            this.biPrintAggregate.Id = 25;
            this.biPrintAggregate.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintAggregateWork),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintAggregateEngine),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintAggregateTransmission),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintAggregateMainAxle),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintAggregateOtherAxle)});
            this.biPrintAggregate.Name = "biPrintAggregate";
            // 
            // biPrintAggregateWork
            // 
            this.biPrintAggregateWork.Caption = "Рама";
            this.biPrintAggregateWork.Id = 28;
            this.biPrintAggregateWork.Name = "biPrintAggregateWork";
            // 
            // biPrintAggregateEngine
            // 
            this.biPrintAggregateEngine.Caption = "Двигатель";
            this.biPrintAggregateEngine.Id = 26;
            this.biPrintAggregateEngine.Name = "biPrintAggregateEngine";
            // 
            // biPrintAggregateTransmission
            // 
            this.biPrintAggregateTransmission.Caption = "КПП";
            this.biPrintAggregateTransmission.Id = 30;
            this.biPrintAggregateTransmission.Name = "biPrintAggregateTransmission";
            // 
            // biPrintAggregateMainAxle
            // 
            this.biPrintAggregateMainAxle.Caption = "Основной мост";
            this.biPrintAggregateMainAxle.Id = 27;
            this.biPrintAggregateMainAxle.Name = "biPrintAggregateMainAxle";
            // 
            // biPrintAggregateOtherAxle
            // 
            this.biPrintAggregateOtherAxle.Caption = "Доп. мост";
            this.biPrintAggregateOtherAxle.Id = 29;
            this.biPrintAggregateOtherAxle.Name = "biPrintAggregateOtherAxle";
            // 
            // biPrintDeregStatement1
            // 
            this.biPrintDeregStatement1.Caption = "Печать заявления";
            this.biPrintDeregStatement1.Id = 32;
            this.biPrintDeregStatement1.Name = "biPrintDeregStatement1";
            this.biPrintDeregStatement1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintStatement_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Печать ПСМ";
            this.barSubItem2.Id = 33;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem19),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem21),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem22),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem23),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem24),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem25)});
            this.barSubItem2.Name = "barSubItem2";
            this.barSubItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem19
            // 
            this.barButtonItem19.Caption = "Новый";
            this.barButtonItem19.Id = 34;
            this.barButtonItem19.Name = "barButtonItem19";
            this.barButtonItem19.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem19_ItemClick);
            // 
            // barButtonItem20
            // 
            this.barButtonItem20.Caption = "Запись №1";
            this.barButtonItem20.Id = 35;
            this.barButtonItem20.Name = "barButtonItem20";
            this.barButtonItem20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem20_ItemClick);
            // 
            // barButtonItem21
            // 
            this.barButtonItem21.Caption = "Запись №2";
            this.barButtonItem21.Id = 36;
            this.barButtonItem21.Name = "barButtonItem21";
            this.barButtonItem21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem21_ItemClick);
            // 
            // barButtonItem22
            // 
            this.barButtonItem22.Caption = "Запись №3";
            this.barButtonItem22.Id = 37;
            this.barButtonItem22.Name = "barButtonItem22";
            this.barButtonItem22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem22_ItemClick);
            // 
            // barButtonItem23
            // 
            this.barButtonItem23.Caption = "Запись №4";
            this.barButtonItem23.Id = 38;
            this.barButtonItem23.Name = "barButtonItem23";
            this.barButtonItem23.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem23_ItemClick);
            // 
            // barButtonItem24
            // 
            this.barButtonItem24.Caption = "Запись №5";
            this.barButtonItem24.Id = 39;
            this.barButtonItem24.Name = "barButtonItem24";
            this.barButtonItem24.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem24_ItemClick);
            // 
            // barButtonItem25
            // 
            this.barButtonItem25.Caption = "Запись №6";
            this.barButtonItem25.Id = 40;
            this.barButtonItem25.Name = "barButtonItem25";
            this.barButtonItem25.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem25_ItemClick);
            // 
            // biPsm_Aug2015
            // 
            this.biPsm_Aug2015.Caption = "Печать ПСМ (бланк от 18.08.2015)";
            this.biPsm_Aug2015.Id = 41;
            this.biPsm_Aug2015.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm_Aug2015),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm1_Aug2015),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm2_Aug2015),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm3_Aug2015),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm4_Aug2015)});
            this.biPsm_Aug2015.Name = "biPsm_Aug2015";
            this.biPsm_Aug2015.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // biPrintPsm_Aug2015
            // 
            this.biPrintPsm_Aug2015.Caption = "Новый";
            this.biPrintPsm_Aug2015.Id = 43;
            this.biPrintPsm_Aug2015.Name = "biPrintPsm_Aug2015";
            this.biPrintPsm_Aug2015.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintPsm_Aug2015_ItemClick);
            // 
            // biPrintPsm1_Aug2015
            // 
            this.biPrintPsm1_Aug2015.Caption = "Запись №1";
            this.biPrintPsm1_Aug2015.Id = 42;
            this.biPrintPsm1_Aug2015.Name = "biPrintPsm1_Aug2015";
            this.biPrintPsm1_Aug2015.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem26_ItemClick);
            // 
            // biPrintPsm2_Aug2015
            // 
            this.biPrintPsm2_Aug2015.Caption = "Запись №2";
            this.biPrintPsm2_Aug2015.Id = 44;
            this.biPrintPsm2_Aug2015.Name = "biPrintPsm2_Aug2015";
            this.biPrintPsm2_Aug2015.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintPsm2_Aug2015_ItemClick);
            // 
            // biPrintPsm3_Aug2015
            // 
            this.biPrintPsm3_Aug2015.Caption = "Запись №3";
            this.biPrintPsm3_Aug2015.Id = 45;
            this.biPrintPsm3_Aug2015.Name = "biPrintPsm3_Aug2015";
            this.biPrintPsm3_Aug2015.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintPsm3_Aug2015_ItemClick);
            // 
            // biPrintPsm4_Aug2015
            // 
            this.biPrintPsm4_Aug2015.Caption = "Запись №4";
            this.biPrintPsm4_Aug2015.Id = 46;
            this.biPrintPsm4_Aug2015.Name = "biPrintPsm4_Aug2015";
            this.biPrintPsm4_Aug2015.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintPsm4_Aug2015_ItemClick);
            // 
            // biPrintFinal
            // 
            this.biPrintFinal.Caption = "Печать заявления - заключение";
            this.biPrintFinal.Id = 47;
            this.biPrintFinal.Name = "biPrintFinal";
            this.biPrintFinal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintFinal_ItemClick);
            // 
            // biPrintDeregStatement2
            // 
            this.biPrintDeregStatement2.Caption = "Печать заявления (вариант 2)";
            this.biPrintDeregStatement2.Id = 48;
            this.biPrintDeregStatement2.Name = "biPrintDeregStatement2";
            this.biPrintDeregStatement2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPrintStatementSecond_ItemClick);
            // 
            // biPrintDeregStatement3
            // 
            this.biPrintDeregStatement3.Caption = "Печать заявления (вариант 3)";
            this.biPrintDeregStatement3.Id = 49;
            this.biPrintDeregStatement3.Name = "biPrintDeregStatement3";
            this.biPrintDeregStatement3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem26_ItemClick_1);
            // 
            // biPrintDeregStatement4
            // 
            this.biPrintDeregStatement4.Caption = "Печать заявления (вариант 4)";
            this.biPrintDeregStatement4.Id = 50;
            this.biPrintDeregStatement4.Name = "biPrintDeregStatement4";
            this.biPrintDeregStatement4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintDeregStatement4_ItemClick);
            // 
            // biPrintDeregStatementBelgorod
            // 
            this.biPrintDeregStatementBelgorod.Caption = "Печать заявления (Белгород)";
            this.biPrintDeregStatementBelgorod.Id = 50;
            this.biPrintDeregStatementBelgorod.Name = "biPrintDeregStatementBelgorod";
            this.biPrintDeregStatementBelgorod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintDeregStatementBelgorod_ItemClick);
            // 
            // ceIsExportedAbroad
            // 
            this.ceIsExportedAbroad.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IsExportedAbroad", true));
            this.ceIsExportedAbroad.Location = new System.Drawing.Point(12, 203);
            this.ceIsExportedAbroad.Name = "ceIsExportedAbroad";
            this.ceIsExportedAbroad.Properties.Caption = " Вывезено за рубеж";
            this.ceIsExportedAbroad.Size = new System.Drawing.Size(758, 19);
            this.ceIsExportedAbroad.StyleController = this.layoutControl1;
            this.ceIsExportedAbroad.TabIndex = 52;
            // 
            // dataTextEdit1
            // 
            this.dataTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carViewBindingSource, "IssuedGrz", true));
            this.dataTextEdit1.Enabled = false;
            this.dataTextEdit1.Location = new System.Drawing.Point(656, 32);
            this.dataTextEdit1.Name = "dataTextEdit1";
            this.dataTextEdit1.Size = new System.Drawing.Size(114, 20);
            this.dataTextEdit1.StyleController = this.layoutControl1;
            this.dataTextEdit1.TabIndex = 18;
            // 
            // carViewBindingSource
            // 
            this.carViewBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarView);
            // 
            // checkEdit1
            // 
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "HasNoGostax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEdit1.Location = new System.Drawing.Point(12, 157);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Не взимать госпошлину";
            this.checkEdit1.Size = new System.Drawing.Size(758, 19);
            this.checkEdit1.StyleController = this.layoutControl1;
            this.checkEdit1.TabIndex = 18;
            // 
            // dtOperationDate
            // 
            this.dtOperationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValueWithTime", this.modelBindingSource, "OperationDate", true));
            this.dtOperationDate.EditValueWithTime = new System.DateTime(2012, 12, 14, 9, 3, 0, 0);
            this.dtOperationDate.Location = new System.Drawing.Point(96, 133);
            this.dtOperationDate.Name = "dtOperationDate";
            this.dtOperationDate.Size = new System.Drawing.Size(173, 20);
            this.dtOperationDate.TabIndex = 32;
            // 
            // markControl2
            // 
            this.markControl2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.carBindingSource, "Mark", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.markControl2.Enabled = false;
            this.markControl2.Location = new System.Drawing.Point(262, 32);
            this.markControl2.MarkGroup = null;
            this.markControl2.Name = "markControl2";
            this.markControl2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.markControl2.Size = new System.Drawing.Size(122, 20);
            this.markControl2.StyleController = this.layoutControl1;
            this.markControl2.TabIndex = 31;
            this.markControl2.Value = null;
            // 
            // carBindingSource
            // 
            this.carBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.Car);
            // 
            // memoEdit2
            // 
            this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Note", true));
            this.memoEdit2.Location = new System.Drawing.Point(96, 79);
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.Size = new System.Drawing.Size(674, 50);
            this.memoEdit2.StyleController = this.layoutControl1;
            this.memoEdit2.TabIndex = 27;
            // 
            // edDeregistrationReason
            // 
            this.edDeregistrationReason.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "DeregistrationReason", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edDeregistrationReason.Location = new System.Drawing.Point(357, 133);
            this.edDeregistrationReason.Name = "edDeregistrationReason";
            this.edDeregistrationReason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.edDeregistrationReason.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.edDeregistrationReason.Properties.DataSource = this.deregistrationReasonBindingSource;
            this.edDeregistrationReason.Properties.DisplayMember = "Name";
            this.edDeregistrationReason.Properties.NullText = "";
            this.edDeregistrationReason.Size = new System.Drawing.Size(413, 20);
            this.edDeregistrationReason.StyleController = this.layoutControl1;
            this.edDeregistrationReason.TabIndex = 12;
            // 
            // deregistrationReasonBindingSource
            // 
            this.deregistrationReasonBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.DeregistrationReason);
            // 
            // textEdit10
            // 
            this.textEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "Number", true));
            this.textEdit10.Enabled = false;
            this.textEdit10.Location = new System.Drawing.Point(96, 32);
            this.textEdit10.Name = "textEdit10";
            this.textEdit10.Size = new System.Drawing.Size(125, 20);
            this.textEdit10.StyleController = this.layoutControl1;
            this.textEdit10.TabIndex = 9;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "Name", true));
            this.textEdit1.Enabled = false;
            this.textEdit1.Location = new System.Drawing.Point(466, 32);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(110, 20);
            this.textEdit1.StyleController = this.layoutControl1;
            this.textEdit1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem31,
            this.layoutControlItem52,
            this.layoutControlItem7,
            this.layoutControlItem14,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.liSurrenderGrz,
            this.emptySpaceItem1,
            this.lcOtherRegion,
            this.cgInspectorateCode,
            this.layoutControlGroup2,
            this.layoutControlItem10});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(782, 565);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit1;
            this.layoutControlItem1.CustomizationFormText = "Наименование";
            this.layoutControlItem1.Location = new System.Drawing.Point(376, 20);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(192, 24);
            this.layoutControlItem1.Text = "Наименование";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(73, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.memoEdit2;
            this.layoutControlItem31.CustomizationFormText = "Примечание";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(762, 54);
            this.layoutControlItem31.Text = "Примечание";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(81, 13);
            // 
            // layoutControlItem52
            // 
            this.layoutControlItem52.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.layoutControlItem52.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem52.Control = this.markControl2;
            this.layoutControlItem52.CustomizationFormText = "Марка";
            this.layoutControlItem52.Location = new System.Drawing.Point(213, 20);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Size = new System.Drawing.Size(163, 24);
            this.layoutControlItem52.Text = "Марка";
            this.layoutControlItem52.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem52.TextSize = new System.Drawing.Size(32, 13);
            this.layoutControlItem52.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.layoutControlItem7.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem7.Control = this.textEdit10;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 20);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(213, 24);
            this.layoutControlItem7.Text = "№ по журналу";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(81, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.edDeregistrationReason;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(261, 121);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(501, 24);
            this.layoutControlItem14.Text = "Причина снятия";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(81, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.dtOperationDate;
            this.layoutControlItem3.CustomizationFormText = "Дата операции";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 121);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem3.Text = "Дата операции";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(81, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEdit1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 145);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(762, 23);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.dataTextEdit1;
            this.layoutControlItem5.CustomizationFormText = "Гос. рег. знак";
            this.layoutControlItem5.Location = new System.Drawing.Point(568, 20);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(194, 24);
            this.layoutControlItem5.Text = "Гос. рег. знак";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(71, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ceIsGetGostaxByPSM;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(762, 23);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.ceIsExportedAbroad;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 191);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(762, 23);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // liSurrenderGrz
            // 
            this.liSurrenderGrz.Control = this.ceSurrenderGrz;
            this.liSurrenderGrz.CustomizationFormText = "Добавить в реестр сданных ГРЗ";
            this.liSurrenderGrz.Location = new System.Drawing.Point(507, 44);
            this.liSurrenderGrz.Name = "liSurrenderGrz";
            this.liSurrenderGrz.Size = new System.Drawing.Size(255, 23);
            this.liSurrenderGrz.Text = "Добавить в реестр сданной спецпродукции";
            this.liSurrenderGrz.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.liSurrenderGrz.TextSize = new System.Drawing.Size(223, 13);
            this.liSurrenderGrz.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 44);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(507, 23);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcOtherRegion
            // 
            this.lcOtherRegion.Control = this.chOtherRegion;
            this.lcOtherRegion.CustomizationFormText = "layoutControlItem9";
            this.lcOtherRegion.Location = new System.Drawing.Point(0, 214);
            this.lcOtherRegion.Name = "lcOtherRegion";
            this.lcOtherRegion.Size = new System.Drawing.Size(762, 23);
            this.lcOtherRegion.Text = "lcOtherRegion";
            this.lcOtherRegion.TextSize = new System.Drawing.Size(0, 0);
            this.lcOtherRegion.TextToControlDistance = 0;
            this.lcOtherRegion.TextVisible = false;
            // 
            // cgInspectorateCode
            // 
            this.cgInspectorateCode.CustomizationFormText = "layoutControlGroup2";
            this.cgInspectorateCode.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.cgInspectorateCode.GroupBordersVisible = false;
            this.cgInspectorateCode.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcInspectorateCode,
            this.esInspectorateCode});
            this.cgInspectorateCode.Location = new System.Drawing.Point(0, 0);
            this.cgInspectorateCode.Name = "cgInspectorateCode";
            this.cgInspectorateCode.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cgInspectorateCode.Size = new System.Drawing.Size(762, 20);
            this.cgInspectorateCode.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cgInspectorateCode.Text = "cgInspectorateCode";
            this.cgInspectorateCode.TextVisible = false;
            // 
            // lcInspectorateCode
            // 
            this.lcInspectorateCode.Control = this.teInspectorateCode;
            this.lcInspectorateCode.CustomizationFormText = "Код инспекции";
            this.lcInspectorateCode.Location = new System.Drawing.Point(0, 0);
            this.lcInspectorateCode.Name = "lcInspectorateCode";
            this.lcInspectorateCode.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.lcInspectorateCode.Size = new System.Drawing.Size(218, 20);
            this.lcInspectorateCode.Text = "Код инспекции";
            this.lcInspectorateCode.TextSize = new System.Drawing.Size(81, 13);
            // 
            // esInspectorateCode
            // 
            this.esInspectorateCode.AllowHotTrack = false;
            this.esInspectorateCode.CustomizationFormText = "emptySpaceItem2";
            this.esInspectorateCode.Location = new System.Drawing.Point(218, 0);
            this.esInspectorateCode.Name = "esInspectorateCode";
            this.esInspectorateCode.Size = new System.Drawing.Size(544, 20);
            this.esInspectorateCode.Text = "esInspectorateCode";
            this.esInspectorateCode.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Документы основания снятия с учета";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 237);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(762, 92);
            this.layoutControlGroup2.Text = "Документы основания снятия с учета";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.elementHost1;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(756, 67);
            this.layoutControlItem9.Text = "Документы основания снятия с учета";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.grEmpoweredPerson;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 329);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(762, 216);
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // grEmpoweredPerson
            // 
            this.grEmpoweredPerson.Controls.Add(this.layoutControl3);
            this.grEmpoweredPerson.Location = new System.Drawing.Point(12, 341);
            this.grEmpoweredPerson.Margin = new System.Windows.Forms.Padding(1);
            this.grEmpoweredPerson.Name = "grEmpoweredPerson";
            this.grEmpoweredPerson.Padding = new System.Windows.Forms.Padding(10);
            this.grEmpoweredPerson.Size = new System.Drawing.Size(758, 212);
            this.grEmpoweredPerson.TabIndex = 18;
            this.grEmpoweredPerson.Text = "Доверенное лицо";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.meDocument);
            this.layoutControl3.Controls.Add(this.deliIssueDate);
            this.layoutControl3.Controls.Add(this.acEmpowDocIssuedBy);
            this.layoutControl3.Controls.Add(this.teEmpoweredDocNumber);
            this.layoutControl3.Controls.Add(this.deEmpoweredDocType);
            this.layoutControl3.Controls.Add(this.acEmpoweredMiddlename);
            this.layoutControl3.Controls.Add(this.acEmpoweredFirstName);
            this.layoutControl3.Controls.Add(this.acEmpoweredSurname);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(12, 31);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(1);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1058, 245, 250, 350);
            this.layoutControl3.Root = this.lgEmpoweredPerson;
            this.layoutControl3.Size = new System.Drawing.Size(734, 169);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // meDocument
            // 
            this.meDocument.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredAuthorityDocument", true));
            this.meDocument.EditValue = "";
            this.meDocument.Location = new System.Drawing.Point(3, 80);
            this.meDocument.MinimumSize = new System.Drawing.Size(0, 36);
            this.meDocument.Name = "meDocument";
            this.meDocument.Size = new System.Drawing.Size(728, 86);
            this.meDocument.StyleController = this.layoutControl3;
            this.meDocument.TabIndex = 20;
            // 
            // deliIssueDate
            // 
            this.deliIssueDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredIdentityDocumentIssueDate", true));
            this.deliIssueDate.EditValue = null;
            this.deliIssueDate.Location = new System.Drawing.Point(479, 43);
            this.deliIssueDate.Name = "deliIssueDate";
            this.deliIssueDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.deliIssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.deliIssueDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.deliIssueDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deliIssueDate.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.deliIssueDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deliIssueDate.Size = new System.Drawing.Size(252, 20);
            this.deliIssueDate.StyleController = this.layoutControl3;
            this.deliIssueDate.TabIndex = 33;
            // 
            // acEmpowDocIssuedBy
            // 
            this.acEmpowDocIssuedBy.AutoCompleteTypeCode = "IssuedIdentityDocument";
            this.acEmpowDocIssuedBy.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredIdentityDocumentIssued", true));
            this.acEmpowDocIssuedBy.Location = new System.Drawing.Point(332, 43);
            this.acEmpowDocIssuedBy.Name = "acEmpowDocIssuedBy";
            this.acEmpowDocIssuedBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.acEmpowDocIssuedBy.Properties.Sorted = true;
            this.acEmpowDocIssuedBy.Size = new System.Drawing.Size(143, 20);
            this.acEmpowDocIssuedBy.StyleController = this.layoutControl3;
            this.acEmpowDocIssuedBy.TabIndex = 36;
            // 
            // teEmpoweredDocNumber
            // 
            this.teEmpoweredDocNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredIdentityDocumentNumber", true));
            this.teEmpoweredDocNumber.Location = new System.Drawing.Point(195, 43);
            this.teEmpoweredDocNumber.Name = "teEmpoweredDocNumber";
            this.teEmpoweredDocNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.teEmpoweredDocNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teEmpoweredDocNumber.Size = new System.Drawing.Size(133, 20);
            this.teEmpoweredDocNumber.StyleController = this.layoutControl3;
            this.teEmpoweredDocNumber.TabIndex = 31;
            // 
            // deEmpoweredDocType
            // 
            this.deEmpoweredDocType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredIdentityDocumentType", true));
            this.deEmpoweredDocType.Location = new System.Drawing.Point(3, 43);
            this.deEmpoweredDocType.Name = "deEmpoweredDocType";
            this.deEmpoweredDocType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.deEmpoweredDocType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.deEmpoweredDocType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.deEmpoweredDocType.Properties.DataSource = this.identityDocumentTypeBindingSource;
            this.deEmpoweredDocType.Properties.DisplayMember = "Name";
            this.deEmpoweredDocType.Properties.ShowHeader = false;
            this.deEmpoweredDocType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.deEmpoweredDocType.Size = new System.Drawing.Size(188, 20);
            this.deEmpoweredDocType.StyleController = this.layoutControl3;
            this.deEmpoweredDocType.TabIndex = 35;
            // 
            // identityDocumentTypeBindingSource
            // 
            this.identityDocumentTypeBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.IdentityDocumentType);
            // 
            // acEmpoweredMiddlename
            // 
            this.acEmpoweredMiddlename.AutoCompleteTypeCode = "Middlename";
            this.acEmpoweredMiddlename.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredMiddlename", true));
            this.acEmpoweredMiddlename.Location = new System.Drawing.Point(532, 3);
            this.acEmpoweredMiddlename.Name = "acEmpoweredMiddlename";
            this.acEmpoweredMiddlename.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.acEmpoweredMiddlename.Properties.Sorted = true;
            this.acEmpoweredMiddlename.Size = new System.Drawing.Size(199, 20);
            this.acEmpoweredMiddlename.StyleController = this.layoutControl3;
            this.acEmpoweredMiddlename.TabIndex = 35;
            // 
            // acEmpoweredFirstName
            // 
            this.acEmpoweredFirstName.AutoCompleteTypeCode = "Name";
            this.acEmpoweredFirstName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredFirstname", true));
            this.acEmpoweredFirstName.Location = new System.Drawing.Point(316, 3);
            this.acEmpoweredFirstName.Name = "acEmpoweredFirstName";
            this.acEmpoweredFirstName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.acEmpoweredFirstName.Properties.Sorted = true;
            this.acEmpoweredFirstName.Size = new System.Drawing.Size(141, 20);
            this.acEmpoweredFirstName.StyleController = this.layoutControl3;
            this.acEmpoweredFirstName.TabIndex = 28;
            // 
            // acEmpoweredSurname
            // 
            this.acEmpoweredSurname.AutoCompleteTypeCode = "Surname";
            this.acEmpoweredSurname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredSurname", true));
            this.acEmpoweredSurname.Location = new System.Drawing.Point(74, 3);
            this.acEmpoweredSurname.Name = "acEmpoweredSurname";
            this.acEmpoweredSurname.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.acEmpoweredSurname.Properties.Sorted = true;
            this.acEmpoweredSurname.Size = new System.Drawing.Size(167, 20);
            this.acEmpoweredSurname.StyleController = this.layoutControl3;
            this.acEmpoweredSurname.TabIndex = 27;
            // 
            // lgEmpoweredPerson
            // 
            this.lgEmpoweredPerson.CustomizationFormText = "layoutControlGroup2";
            this.lgEmpoweredPerson.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lgEmpoweredPerson.GroupBordersVisible = false;
            this.lgEmpoweredPerson.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.liEmpoweredSurname,
            this.liEmpoweredFirstName,
            this.liEmpoweredMiddlename,
            this.liEmpoweredDocType,
            this.liEmpoweredDocNumber,
            this.liEmpowDocIssuedBy,
            this.liIssueDate,
            this.liDocument});
            this.lgEmpoweredPerson.Location = new System.Drawing.Point(0, 0);
            this.lgEmpoweredPerson.Name = "lgEmpoweredPerson";
            this.lgEmpoweredPerson.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lgEmpoweredPerson.Size = new System.Drawing.Size(734, 169);
            this.lgEmpoweredPerson.Text = "lgEmpoweredPerson";
            this.lgEmpoweredPerson.TextVisible = false;
            // 
            // liEmpoweredSurname
            // 
            this.liEmpoweredSurname.Control = this.acEmpoweredSurname;
            this.liEmpoweredSurname.CustomizationFormText = "layoutControlItem81";
            this.liEmpoweredSurname.Location = new System.Drawing.Point(0, 0);
            this.liEmpoweredSurname.Name = "liEmpoweredSurname";
            this.liEmpoweredSurname.Size = new System.Drawing.Size(242, 24);
            this.liEmpoweredSurname.Text = "Фамилия";
            this.liEmpoweredSurname.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liEmpoweredFirstName
            // 
            this.liEmpoweredFirstName.Control = this.acEmpoweredFirstName;
            this.liEmpoweredFirstName.CustomizationFormText = "layoutControlItem82";
            this.liEmpoweredFirstName.Location = new System.Drawing.Point(242, 0);
            this.liEmpoweredFirstName.Name = "liEmpoweredFirstName";
            this.liEmpoweredFirstName.Size = new System.Drawing.Size(216, 24);
            this.liEmpoweredFirstName.Text = "Имя";
            this.liEmpoweredFirstName.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liEmpoweredMiddlename
            // 
            this.liEmpoweredMiddlename.Control = this.acEmpoweredMiddlename;
            this.liEmpoweredMiddlename.CustomizationFormText = "Отчество";
            this.liEmpoweredMiddlename.Location = new System.Drawing.Point(458, 0);
            this.liEmpoweredMiddlename.Name = "liEmpoweredMiddlename";
            this.liEmpoweredMiddlename.Size = new System.Drawing.Size(274, 24);
            this.liEmpoweredMiddlename.Text = "Отчество";
            this.liEmpoweredMiddlename.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liEmpoweredDocType
            // 
            this.liEmpoweredDocType.Control = this.deEmpoweredDocType;
            this.liEmpoweredDocType.CustomizationFormText = "Документ";
            this.liEmpoweredDocType.Location = new System.Drawing.Point(0, 24);
            this.liEmpoweredDocType.Name = "liEmpoweredDocType";
            this.liEmpoweredDocType.Size = new System.Drawing.Size(192, 40);
            this.liEmpoweredDocType.Text = "Документ";
            this.liEmpoweredDocType.TextLocation = DevExpress.Utils.Locations.Top;
            this.liEmpoweredDocType.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liEmpoweredDocNumber
            // 
            this.liEmpoweredDocNumber.Control = this.teEmpoweredDocNumber;
            this.liEmpoweredDocNumber.CustomizationFormText = "Номер";
            this.liEmpoweredDocNumber.Location = new System.Drawing.Point(192, 24);
            this.liEmpoweredDocNumber.Name = "liEmpoweredDocNumber";
            this.liEmpoweredDocNumber.Size = new System.Drawing.Size(137, 40);
            this.liEmpoweredDocNumber.Text = "Номер";
            this.liEmpoweredDocNumber.TextLocation = DevExpress.Utils.Locations.Top;
            this.liEmpoweredDocNumber.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liEmpowDocIssuedBy
            // 
            this.liEmpowDocIssuedBy.Control = this.acEmpowDocIssuedBy;
            this.liEmpowDocIssuedBy.CustomizationFormText = "Кем выдан";
            this.liEmpowDocIssuedBy.Location = new System.Drawing.Point(329, 24);
            this.liEmpowDocIssuedBy.Name = "liEmpowDocIssuedBy";
            this.liEmpowDocIssuedBy.Size = new System.Drawing.Size(147, 40);
            this.liEmpowDocIssuedBy.Text = "Кем выдан";
            this.liEmpowDocIssuedBy.TextLocation = DevExpress.Utils.Locations.Top;
            this.liEmpowDocIssuedBy.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liIssueDate
            // 
            this.liIssueDate.Control = this.deliIssueDate;
            this.liIssueDate.CustomizationFormText = "Дата выдачи";
            this.liIssueDate.Location = new System.Drawing.Point(476, 24);
            this.liIssueDate.Name = "liIssueDate";
            this.liIssueDate.Size = new System.Drawing.Size(256, 40);
            this.liIssueDate.Text = "Дата выдачи";
            this.liIssueDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.liIssueDate.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liDocument
            // 
            this.liDocument.Control = this.meDocument;
            this.liDocument.CustomizationFormText = "layoutControlItem92";
            this.liDocument.Location = new System.Drawing.Point(0, 64);
            this.liDocument.Name = "liDocument";
            this.liDocument.Size = new System.Drawing.Size(732, 103);
            this.liDocument.Text = "Документ, подтверждающий полномочия";
            this.liDocument.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.liDocument.TextLocation = DevExpress.Utils.Locations.Top;
            this.liDocument.TextSize = new System.Drawing.Size(214, 13);
            this.liDocument.TextToControlDistance = 0;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit1;
            this.layoutControlItem2.CustomizationFormText = "Наименование";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem1";
            this.layoutControlItem2.Size = new System.Drawing.Size(758, 528);
            this.layoutControlItem2.Text = "Наименование";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(73, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Location = new System.Drawing.Point(0, 565);
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(782, 36);
            this.editFormButtonsControl1.TabIndex = 3;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.DropDownControl = this.printPopupMenu;
            this.btnPrint.Location = new System.Drawing.Point(522, 572);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ShowArrowButton = false;
            this.btnPrint.Size = new System.Drawing.Size(90, 23);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "Печать";
            // 
            // printPopupMenu
            // 
            this.printPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintDeregStatement1),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintDeregStatement2),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintDeregStatement3),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintDeregStatement4),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintStatementNewReglament),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintDeregStatementBelgorod),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPsm_Aug2015),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintFinal)});
            this.printPopupMenu.Manager = this.barManager1;
            this.printPopupMenu.Name = "printPopupMenu";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.viewModelBindingSource, "HasEPGUStatement", true));
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.Location = new System.Drawing.Point(497, 572);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(23, 23);
            this.simpleButton1.TabIndex = 13;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // biPrintStatementNewReglament
            // 
            this.biPrintStatementNewReglament.Caption = "Печать заявления (новый регламент)";
            this.biPrintStatementNewReglament.Id = 51;
            this.biPrintStatementNewReglament.Name = "biPrintStatementNewReglament";
            this.biPrintStatementNewReglament.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintStatementNewReglament_ItemClick);
            // 
            // CarDeregistrationOperationEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 601);
            this.Controls.Add(this.grEmpoweredPerson);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CarDeregistrationOperationEditWinForm";
            this.Text = "Снятие с учёта ТС";
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teInspectorateCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chOtherRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSurrenderGrz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsGetGostaxByPSM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsExportedAbroad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.markControl2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDeregistrationReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deregistrationReasonBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liSurrenderGrz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcOtherRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgInspectorateCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcInspectorateCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esInspectorateCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grEmpoweredPerson)).EndInit();
            this.grEmpoweredPerson.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliIssueDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliIssueDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpowDocIssuedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmpoweredDocNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEmpoweredDocType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.identityDocumentTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpoweredMiddlename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpoweredFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpoweredSurname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lgEmpoweredPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredSurname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredMiddlename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredDocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredDocNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpowDocIssuedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liIssueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit1;
        private System.Windows.Forms.BindingSource carBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit edDeregistrationReason;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private IS.DaldeNia.UI.NSI.WinControls.MarkControl markControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private System.Windows.Forms.BindingSource deregistrationReasonBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit dtOperationDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.DropDownButton btnPrint;
        private DevExpress.XtraBars.PopupMenu printPopupMenu;
        private DevExpress.XtraBars.BarSubItem biPsm;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem biPrintDeregStatement1;
        private DevExpress.XtraBars.BarSubItem biPrintAggregate;
        private DevExpress.XtraBars.BarButtonItem biPrintAggregateWork;
        private DevExpress.XtraBars.BarButtonItem biPrintAggregateEngine;
        private DevExpress.XtraBars.BarButtonItem biPrintAggregateTransmission;
        private DevExpress.XtraBars.BarButtonItem biPrintAggregateMainAxle;
        private DevExpress.XtraBars.BarButtonItem biPrintAggregateOtherAxle;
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
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.BindingSource carViewBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit dataTextEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit ceIsGetGostaxByPSM;
        private DevExpress.XtraEditors.CheckEdit ceIsExportedAbroad;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraBars.BarSubItem biPsm_Aug2015;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm1_Aug2015;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm_Aug2015;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm2_Aug2015;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm3_Aug2015;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm4_Aug2015;
        private DevExpress.XtraBars.BarButtonItem biPrintFinal;
        private DevExpress.XtraBars.BarButtonItem biPrintDeregStatement2;
        private DevExpress.XtraBars.BarButtonItem biPrintDeregStatement3;
        private DevExpress.XtraEditors.CheckEdit ceSurrenderGrz;
        private DevExpress.XtraLayout.LayoutControlItem liSurrenderGrz;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraBars.BarButtonItem biPrintDeregStatement4;
        private DevExpress.XtraBars.BarButtonItem biPrintDeregStatementBelgorod;
        private DevExpress.XtraEditors.CheckEdit chOtherRegion;
        private DevExpress.XtraLayout.LayoutControlItem lcOtherRegion;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private IS.DaldeNia.UI.Common.Controls.OwnershipDocumentItemsControl ownershipDocumentItemsControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit teInspectorateCode;
        private DevExpress.XtraLayout.LayoutControlItem lcInspectorateCode;
        private DevExpress.XtraLayout.EmptySpaceItem esInspectorateCode;
        private DevExpress.XtraLayout.LayoutControlGroup cgInspectorateCode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.GroupControl grEmpoweredPerson;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.MemoEdit meDocument;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deliIssueDate;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpowDocIssuedBy;
        private DevExpress.XtraEditors.TextEdit teEmpoweredDocNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit deEmpoweredDocType;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpoweredMiddlename;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpoweredFirstName;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpoweredSurname;
        private DevExpress.XtraLayout.LayoutControlGroup lgEmpoweredPerson;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredSurname;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredFirstName;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredMiddlename;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredDocType;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredDocNumber;
        private DevExpress.XtraLayout.LayoutControlItem liEmpowDocIssuedBy;
        private DevExpress.XtraLayout.LayoutControlItem liIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem liDocument;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.BindingSource identityDocumentTypeBindingSource;
        private DevExpress.XtraBars.BarButtonItem biPrintStatementNewReglament;
    }
}
