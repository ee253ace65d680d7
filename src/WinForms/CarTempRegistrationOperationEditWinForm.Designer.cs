namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CarTempRegistrationOperationEditWinForm
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarTempRegistrationOperationEditWinForm));
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.dataLookUpEdit2 = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.categoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataTextEdit3 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.tempRegistrationOwnerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataTextEdit2 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.dataTextEdit1 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.currentDateEdit1 = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.dtOperationDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit();
            this.textEdit1 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.tempRegistrationLeasingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.edName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.btnLeasing = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.edGrz = new IS.DaldeNia.UI.Common.WinControls.GrzEdit();
            this.currentDateEdit2 = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.currentDateEdit9 = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.currentDateEdit8 = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.textEdit6 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.textEdit3 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.textEdit4 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.textEdit5 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.tempRegistrationOwnerControl1 = new IS.DaldeNia.UI.Registration.WinControls.TempRegistrationOwnerControl();
            this.edMark = new IS.DaldeNia.UI.NSI.WinControls.MarkControl();
            this.edIssueYear = new DevExpress.XtraEditors.SpinEdit();
            this.memoEdit2 = new DevExpress.XtraEditors.MemoEdit();
            this.carNumberEdit2 = new IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.autoCompleteEdit1 = new IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.carNumberEdit4 = new IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.carNumberEdit5 = new IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.carNumberEdit6 = new IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.carNumberEdit1 = new IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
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
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.statementButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLookUpEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempRegistrationOwnerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempRegistrationLeasingBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGrz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit2.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit9.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit8.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempRegistrationOwnerControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edIssueYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.ViewModels.CarTempRegistrationOperationEditViewModel);
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.TempRegistrationOperation);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.dataLookUpEdit2);
            this.layoutControl1.Controls.Add(this.dataTextEdit3);
            this.layoutControl1.Controls.Add(this.dataTextEdit2);
            this.layoutControl1.Controls.Add(this.dataTextEdit1);
            this.layoutControl1.Controls.Add(this.currentDateEdit1);
            this.layoutControl1.Controls.Add(this.checkEdit2);
            this.layoutControl1.Controls.Add(this.dtOperationDate);
            this.layoutControl1.Controls.Add(this.textEdit1);
            this.layoutControl1.Controls.Add(this.edName);
            this.layoutControl1.Controls.Add(this.btnLeasing);
            this.layoutControl1.Controls.Add(this.checkEdit1);
            this.layoutControl1.Controls.Add(this.edGrz);
            this.layoutControl1.Controls.Add(this.currentDateEdit2);
            this.layoutControl1.Controls.Add(this.currentDateEdit9);
            this.layoutControl1.Controls.Add(this.currentDateEdit8);
            this.layoutControl1.Controls.Add(this.textEdit6);
            this.layoutControl1.Controls.Add(this.textEdit3);
            this.layoutControl1.Controls.Add(this.textEdit4);
            this.layoutControl1.Controls.Add(this.textEdit5);
            this.layoutControl1.Controls.Add(this.tempRegistrationOwnerControl1);
            this.layoutControl1.Controls.Add(this.edMark);
            this.layoutControl1.Controls.Add(this.edIssueYear);
            this.layoutControl1.Controls.Add(this.memoEdit2);
            this.layoutControl1.Controls.Add(this.carNumberEdit2);
            this.layoutControl1.Controls.Add(this.autoCompleteEdit1);
            this.layoutControl1.Controls.Add(this.carNumberEdit4);
            this.layoutControl1.Controls.Add(this.carNumberEdit5);
            this.layoutControl1.Controls.Add(this.carNumberEdit6);
            this.layoutControl1.Controls.Add(this.carNumberEdit1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1136, 296, 250, 350);
            this.layoutControl1.OptionsFocus.AllowFocusControlOnActivatedTabPage = true;
            this.layoutControl1.OptionsFocus.AllowFocusControlOnLabelClick = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(784, 471);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // dataLookUpEdit2
            // 
            this.dataLookUpEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Category", true));
            this.dataLookUpEdit2.Location = new System.Drawing.Point(424, 60);
            this.dataLookUpEdit2.Name = "dataLookUpEdit2";
            this.dataLookUpEdit2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dataLookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dataLookUpEdit2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code", 5, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.dataLookUpEdit2.Properties.DataSource = this.categoryBindingSource;
            this.dataLookUpEdit2.Properties.DisplayMember = "Code";
            this.dataLookUpEdit2.Properties.ShowHeader = false;
            this.dataLookUpEdit2.Size = new System.Drawing.Size(212, 20);
            this.dataLookUpEdit2.StyleController = this.layoutControl1;
            this.dataLookUpEdit2.TabIndex = 33;
            this.dataLookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dataLookUpEdit2_ButtonClick);
            // 
            // categoryBindingSource
            // 
            this.categoryBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.Category);
            // 
            // dataTextEdit3
            // 
            this.dataTextEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationOwnerBindingSource, "Ogrn", true));
            this.dataTextEdit3.Enabled = false;
            this.dataTextEdit3.Location = new System.Drawing.Point(110, 235);
            this.dataTextEdit3.Name = "dataTextEdit3";
            this.dataTextEdit3.Size = new System.Drawing.Size(342, 20);
            this.dataTextEdit3.StyleController = this.layoutControl1;
            this.dataTextEdit3.TabIndex = 7;
            // 
            // tempRegistrationOwnerBindingSource
            // 
            this.tempRegistrationOwnerBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.TempRegistrationOwner);
            // 
            // dataTextEdit2
            // 
            this.dataTextEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationOwnerBindingSource, "Kpp", true));
            this.dataTextEdit2.Enabled = false;
            this.dataTextEdit2.Location = new System.Drawing.Point(320, 211);
            this.dataTextEdit2.Name = "dataTextEdit2";
            this.dataTextEdit2.Size = new System.Drawing.Size(132, 20);
            this.dataTextEdit2.StyleController = this.layoutControl1;
            this.dataTextEdit2.TabIndex = 7;
            // 
            // dataTextEdit1
            // 
            this.dataTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationOwnerBindingSource, "Inn", true));
            this.dataTextEdit1.Enabled = false;
            this.dataTextEdit1.Location = new System.Drawing.Point(110, 211);
            this.dataTextEdit1.Name = "dataTextEdit1";
            this.dataTextEdit1.Size = new System.Drawing.Size(120, 20);
            this.dataTextEdit1.StyleController = this.layoutControl1;
            this.dataTextEdit1.TabIndex = 7;
            // 
            // currentDateEdit1
            // 
            this.currentDateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DeregistrationDate", true));
            this.currentDateEdit1.EditValue = null;
            this.currentDateEdit1.Location = new System.Drawing.Point(610, 436);
            this.currentDateEdit1.Name = "currentDateEdit1";
            this.currentDateEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit1.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit1.Size = new System.Drawing.Size(162, 20);
            this.currentDateEdit1.StyleController = this.layoutControl1;
            this.currentDateEdit1.TabIndex = 18;
            // 
            // checkEdit2
            // 
            this.checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "HasNoGostax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEdit2.Location = new System.Drawing.Point(12, 436);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Не взимать госпошлину";
            this.checkEdit2.Size = new System.Drawing.Size(508, 19);
            this.checkEdit2.StyleController = this.layoutControl1;
            this.checkEdit2.TabIndex = 17;
            // 
            // dtOperationDate
            // 
            this.dtOperationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValueWithTime", this.modelBindingSource, "OperationDate", true));
            this.dtOperationDate.EditValueWithTime = new System.DateTime(2012, 12, 14, 9, 10, 0, 0);
            this.dtOperationDate.Location = new System.Drawing.Point(263, 36);
            this.dtOperationDate.Name = "dtOperationDate";
            this.dtOperationDate.Size = new System.Drawing.Size(278, 20);
            this.dtOperationDate.TabIndex = 5;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationLeasingBindingSource, "ContractNumber", true));
            this.textEdit1.Location = new System.Drawing.Point(110, 328);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(201, 20);
            this.textEdit1.StyleController = this.layoutControl1;
            this.textEdit1.TabIndex = 14;
            // 
            // tempRegistrationLeasingBindingSource
            // 
            this.tempRegistrationLeasingBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.TempRegistrationLeasing);
            // 
            // edName
            // 
            this.edName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Name", true));
            this.edName.Location = new System.Drawing.Point(356, 12);
            this.edName.Name = "edName";
            this.edName.Size = new System.Drawing.Size(416, 20);
            this.edName.StyleController = this.layoutControl1;
            this.edName.TabIndex = 3;
            // 
            // btnLeasing
            // 
            this.btnLeasing.Location = new System.Drawing.Point(12, 271);
            this.btnLeasing.Name = "btnLeasing";
            this.btnLeasing.Size = new System.Drawing.Size(760, 22);
            this.btnLeasing.StyleController = this.layoutControl1;
            this.btnLeasing.TabIndex = 39;
            this.btnLeasing.Text = "Договор лизинга";
            this.btnLeasing.Click += new System.EventHandler(this.btnLeasing_Click);
            // 
            // checkEdit1
            // 
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NotStandartGrz", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEdit1.Location = new System.Drawing.Point(193, 60);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Нестандартный ГРЗ";
            this.checkEdit1.Size = new System.Drawing.Size(141, 19);
            this.checkEdit1.StyleController = this.layoutControl1;
            this.checkEdit1.TabIndex = 38;
            // 
            // edGrz
            // 
            this.edGrz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "GRZNumber", true));
            this.edGrz.Location = new System.Drawing.Point(98, 60);
            this.edGrz.Name = "edGrz";
            this.edGrz.Properties.Mask.EditMask = "\\d{4} [А-Я]{2} \\d{2}\\d?";
            this.edGrz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edGrz.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.edGrz.Size = new System.Drawing.Size(91, 20);
            this.edGrz.StyleController = this.layoutControl1;
            this.edGrz.TabIndex = 1;
            // 
            // currentDateEdit2
            // 
            this.currentDateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EndDate", true));
            this.currentDateEdit2.EditValue = null;
            this.currentDateEdit2.Location = new System.Drawing.Point(631, 36);
            this.currentDateEdit2.Name = "currentDateEdit2";
            this.currentDateEdit2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit2.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit2.Size = new System.Drawing.Size(141, 20);
            this.currentDateEdit2.StyleController = this.layoutControl1;
            this.currentDateEdit2.TabIndex = 6;
            // 
            // currentDateEdit9
            // 
            this.currentDateEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationLeasingBindingSource, "ContractDate", true));
            this.currentDateEdit9.EditValue = null;
            this.currentDateEdit9.Location = new System.Drawing.Point(401, 328);
            this.currentDateEdit9.Name = "currentDateEdit9";
            this.currentDateEdit9.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit9.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit9.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit9.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit9.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit9.Size = new System.Drawing.Size(138, 20);
            this.currentDateEdit9.StyleController = this.layoutControl1;
            this.currentDateEdit9.TabIndex = 15;
            // 
            // currentDateEdit8
            // 
            this.currentDateEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationLeasingBindingSource, "EndDate", true));
            this.currentDateEdit8.EditValue = null;
            this.currentDateEdit8.Location = new System.Drawing.Point(629, 328);
            this.currentDateEdit8.Name = "currentDateEdit8";
            this.currentDateEdit8.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit8.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit8.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit8.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit8.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit8.Size = new System.Drawing.Size(131, 20);
            this.currentDateEdit8.StyleController = this.layoutControl1;
            this.currentDateEdit8.TabIndex = 16;
            // 
            // textEdit6
            // 
            this.textEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationOwnerBindingSource, "Email", true));
            this.textEdit6.Enabled = false;
            this.textEdit6.Location = new System.Drawing.Point(320, 187);
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.Size = new System.Drawing.Size(132, 20);
            this.textEdit6.StyleController = this.layoutControl1;
            this.textEdit6.TabIndex = 5;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationOwnerBindingSource, "Fax", true));
            this.textEdit3.Enabled = false;
            this.textEdit3.Location = new System.Drawing.Point(110, 187);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Size = new System.Drawing.Size(120, 20);
            this.textEdit3.StyleController = this.layoutControl1;
            this.textEdit3.TabIndex = 5;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationOwnerBindingSource, "PhoneNumber", true));
            this.textEdit4.Enabled = false;
            this.textEdit4.Location = new System.Drawing.Point(110, 163);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Size = new System.Drawing.Size(342, 20);
            this.textEdit4.StyleController = this.layoutControl1;
            this.textEdit4.TabIndex = 6;
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tempRegistrationOwnerBindingSource, "Address", true));
            this.textEdit5.Enabled = false;
            this.textEdit5.Location = new System.Drawing.Point(110, 139);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Size = new System.Drawing.Size(342, 20);
            this.textEdit5.StyleController = this.layoutControl1;
            this.textEdit5.TabIndex = 7;
            // 
            // tempRegistrationOwnerControl1
            // 
            this.tempRegistrationOwnerControl1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.viewModelBindingSource, "TempRegistrationOwner", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tempRegistrationOwnerControl1.Location = new System.Drawing.Point(110, 115);
            this.tempRegistrationOwnerControl1.MaximumSize = new System.Drawing.Size(0, 20);
            this.tempRegistrationOwnerControl1.Name = "tempRegistrationOwnerControl1";
            this.tempRegistrationOwnerControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.tempRegistrationOwnerControl1.Size = new System.Drawing.Size(342, 20);
            this.tempRegistrationOwnerControl1.StyleController = this.layoutControl1;
            this.tempRegistrationOwnerControl1.TabIndex = 7;
            this.tempRegistrationOwnerControl1.Value = null;
            // 
            // edMark
            // 
            this.edMark.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.viewModelBindingSource, "Mark", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edMark.Location = new System.Drawing.Point(98, 12);
            this.edMark.MarkGroup = null;
            this.edMark.Name = "edMark";
            this.edMark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.edMark.Size = new System.Drawing.Size(168, 20);
            this.edMark.StyleController = this.layoutControl1;
            this.edMark.TabIndex = 2;
            this.edMark.Value = null;
            // 
            // edIssueYear
            // 
            this.edIssueYear.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IssueYear", true));
            this.edIssueYear.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edIssueYear.Location = new System.Drawing.Point(98, 36);
            this.edIssueYear.Name = "edIssueYear";
            this.edIssueYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edIssueYear.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.edIssueYear.Size = new System.Drawing.Size(91, 20);
            this.edIssueYear.StyleController = this.layoutControl1;
            this.edIssueYear.TabIndex = 4;
            // 
            // memoEdit2
            // 
            this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Note", true));
            this.memoEdit2.Location = new System.Drawing.Point(98, 364);
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.Size = new System.Drawing.Size(674, 68);
            this.memoEdit2.StyleController = this.layoutControl1;
            this.memoEdit2.TabIndex = 17;
            // 
            // carNumberEdit2
            // 
            this.carNumberEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EngineNumber", true));
            this.carNumberEdit2.Location = new System.Drawing.Point(566, 144);
            this.carNumberEdit2.Name = "carNumberEdit2";
            this.carNumberEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.carNumberEdit2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit2.Properties.NullText = "Отсутствует";
            this.carNumberEdit2.Size = new System.Drawing.Size(194, 20);
            this.carNumberEdit2.StyleController = this.layoutControl1;
            this.carNumberEdit2.TabIndex = 10;
            // 
            // autoCompleteEdit1
            // 
            this.autoCompleteEdit1.AutoCompleteTypeCode = "Color";
            this.autoCompleteEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Color", true));
            this.autoCompleteEdit1.Location = new System.Drawing.Point(566, 96);
            this.autoCompleteEdit1.Name = "autoCompleteEdit1";
            this.autoCompleteEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.autoCompleteEdit1.Properties.Sorted = true;
            this.autoCompleteEdit1.Size = new System.Drawing.Size(194, 20);
            this.autoCompleteEdit1.StyleController = this.layoutControl1;
            this.autoCompleteEdit1.TabIndex = 8;
            // 
            // carNumberEdit4
            // 
            this.carNumberEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MainAxleNumber", true));
            this.carNumberEdit4.Location = new System.Drawing.Point(566, 192);
            this.carNumberEdit4.Name = "carNumberEdit4";
            this.carNumberEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.carNumberEdit4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit4.Properties.NullText = "Отсутствует";
            this.carNumberEdit4.Size = new System.Drawing.Size(194, 20);
            this.carNumberEdit4.StyleController = this.layoutControl1;
            this.carNumberEdit4.TabIndex = 12;
            // 
            // carNumberEdit5
            // 
            this.carNumberEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "TransmissionNumber", true));
            this.carNumberEdit5.Location = new System.Drawing.Point(566, 168);
            this.carNumberEdit5.Name = "carNumberEdit5";
            this.carNumberEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.carNumberEdit5.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit5.Properties.NullText = "Отсутствует";
            this.carNumberEdit5.Size = new System.Drawing.Size(194, 20);
            this.carNumberEdit5.StyleController = this.layoutControl1;
            this.carNumberEdit5.TabIndex = 11;
            // 
            // carNumberEdit6
            // 
            this.carNumberEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "WorkNumber", true));
            this.carNumberEdit6.Location = new System.Drawing.Point(566, 120);
            this.carNumberEdit6.Name = "carNumberEdit6";
            this.carNumberEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.carNumberEdit6.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit6.Properties.NullText = "Отсутствует";
            this.carNumberEdit6.Size = new System.Drawing.Size(194, 20);
            this.carNumberEdit6.StyleController = this.layoutControl1;
            this.carNumberEdit6.TabIndex = 9;
            // 
            // carNumberEdit1
            // 
            this.carNumberEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OtherAxleNumber", true));
            this.carNumberEdit1.Location = new System.Drawing.Point(566, 216);
            this.carNumberEdit1.Name = "carNumberEdit1";
            this.carNumberEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.carNumberEdit1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit1.Properties.NullText = "Отсутствует";
            this.carNumberEdit1.Size = new System.Drawing.Size(194, 20);
            this.carNumberEdit1.StyleController = this.layoutControl1;
            this.carNumberEdit1.TabIndex = 13;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem31,
            this.layoutControlItem52,
            this.layoutControlGroup4,
            this.layoutControlGroup5,
            this.layoutControlGroup3,
            this.layoutControlItem33,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem11,
            this.layoutControlItem2,
            this.layoutControlItem17,
            this.layoutControlItem26,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(784, 471);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.memoEdit2;
            this.layoutControlItem31.CustomizationFormText = "Примечание";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 352);
            this.layoutControlItem31.MaxSize = new System.Drawing.Size(0, 72);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(100, 72);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(764, 72);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.Text = "Примечание";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem52
            // 
            this.layoutControlItem52.Control = this.edMark;
            this.layoutControlItem52.CustomizationFormText = "Марка";
            this.layoutControlItem52.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItem52.Text = "Марка";
            this.layoutControlItem52.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22});
            this.layoutControlGroup4.Location = new System.Drawing.Point(456, 72);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(308, 187);
            this.layoutControlGroup4.Text = "layoutControlGroup4";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.carNumberEdit1;
            this.layoutControlItem16.CustomizationFormText = "№ доп. мостов";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(284, 43);
            this.layoutControlItem16.Text = "№ доп. мостов";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.carNumberEdit6;
            this.layoutControlItem18.CustomizationFormText = "Заводской №";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem18.Text = "Заводской №";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.carNumberEdit5;
            this.layoutControlItem19.CustomizationFormText = "№ КПП";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem19.Text = "№ КПП";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.carNumberEdit4;
            this.layoutControlItem20.CustomizationFormText = "№ моста";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem20.Text = "№ моста";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.autoCompleteEdit1;
            this.layoutControlItem21.CustomizationFormText = "Цвет";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem21.Text = "Цвет";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.carNumberEdit2;
            this.layoutControlItem22.CustomizationFormText = "№ двигателя";
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem22.Text = "№ двигателя";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem25});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 72);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(456, 187);
            this.layoutControlGroup5.Text = "Собственник";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.tempRegistrationOwnerControl1;
            this.layoutControlItem6.CustomizationFormText = "Наименование";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem6.Text = "Наименование";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit5;
            this.layoutControlItem7.CustomizationFormText = "Адрес";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem7.Text = "Адрес";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit4;
            this.layoutControlItem8.CustomizationFormText = "Телефон";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem8.Text = "Телефон";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit3;
            this.layoutControlItem9.CustomizationFormText = "Факс";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem9.Text = "Факс";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit6;
            this.layoutControlItem10.CustomizationFormText = "Эл. почта";
            this.layoutControlItem10.Location = new System.Drawing.Point(210, 72);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem10.Text = "Эл. почта";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.dataTextEdit1;
            this.layoutControlItem23.CustomizationFormText = "ИНН";
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem23.Text = "ИНН";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.dataTextEdit2;
            this.layoutControlItem24.CustomizationFormText = "КПП";
            this.layoutControlItem24.Location = new System.Drawing.Point(210, 96);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem24.Text = "КПП";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.dataTextEdit3;
            this.layoutControlItem25.CustomizationFormText = "ОГРН";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem25.Text = "ОГРН";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Договор лизинга";
            this.layoutControlGroup3.DataBindings.Add(new System.Windows.Forms.Binding("Expanded", this.viewModelBindingSource, "HasTempRegistrationLeasing", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem1});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 285);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(764, 67);
            this.layoutControlGroup3.Text = "Договор лизинга";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.currentDateEdit8;
            this.layoutControlItem12.CustomizationFormText = "Дата окончания";
            this.layoutControlItem12.Location = new System.Drawing.Point(519, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(221, 24);
            this.layoutControlItem12.Text = "Дата окончания";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.currentDateEdit9;
            this.layoutControlItem13.CustomizationFormText = "Дата начала";
            this.layoutControlItem13.Location = new System.Drawing.Point(291, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem13.Text = "Дата начала";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit1;
            this.layoutControlItem1.CustomizationFormText = "Номер договора";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(291, 24);
            this.layoutControlItem1.Text = "Номер договора";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.edIssueYear;
            this.layoutControlItem33.CustomizationFormText = "Год";
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(181, 24);
            this.layoutControlItem33.Text = "Год выпуска";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.currentDateEdit2;
            this.layoutControlItem3.CustomizationFormText = "Дата окончания";
            this.layoutControlItem3.Location = new System.Drawing.Point(533, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(231, 24);
            this.layoutControlItem3.Text = "Дата окончания";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.edGrz;
            this.layoutControlItem4.CustomizationFormText = "Гос. рег. знак";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(181, 24);
            this.layoutControlItem4.Text = "Гос. рег. знак";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEdit1;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(181, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(145, 24);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.btnLeasing;
            this.layoutControlItem14.CustomizationFormText = "Договор лизинга";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 259);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(764, 26);
            this.layoutControlItem14.Text = "Договор лизинга";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.edName;
            this.layoutControlItem15.CustomizationFormText = "Наименование";
            this.layoutControlItem15.Location = new System.Drawing.Point(258, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(506, 24);
            this.layoutControlItem15.Text = "Наименование";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.dtOperationDate;
            this.layoutControlItem11.CustomizationFormText = "Дата начала";
            this.layoutControlItem11.Location = new System.Drawing.Point(181, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(352, 24);
            this.layoutControlItem11.Text = "Дата начала";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(65, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEdit2;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 424);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(512, 27);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.currentDateEdit1;
            this.layoutControlItem17.CustomizationFormText = "Дата снятия";
            this.layoutControlItem17.Location = new System.Drawing.Point(512, 424);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(252, 27);
            this.layoutControlItem17.Text = "Дата снятия";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.dataLookUpEdit2;
            this.layoutControlItem26.CustomizationFormText = "Категория";
            this.layoutControlItem26.Location = new System.Drawing.Point(326, 48);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(302, 24);
            this.layoutControlItem26.Text = "Категория";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(83, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(628, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(136, 24);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Location = new System.Drawing.Point(0, 504);
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(784, 36);
            this.editFormButtonsControl1.TabIndex = 4;
            // 
            // statementButton
            // 
            this.statementButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statementButton.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.viewModelBindingSource, "HasEPGUStatement", true));
            this.statementButton.Image = ((System.Drawing.Image)(resources.GetObject("statementButton.Image")));
            this.statementButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.statementButton.Location = new System.Drawing.Point(594, 511);
            this.statementButton.Name = "statementButton";
            this.statementButton.Size = new System.Drawing.Size(23, 23);
            this.statementButton.TabIndex = 5;
            this.statementButton.Text = " ";
            this.statementButton.Click += new System.EventHandler(this.statementButton_Click);
            // 
            // CarTempRegistrationOperationEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 540);
            this.Controls.Add(this.statementButton);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "CarTempRegistrationOperationEditWinForm";
            this.Text = "Временная регистрация ТС";
            this.Load += new System.EventHandler(this.CarTempRegistrationOperationEditWinForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataLookUpEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempRegistrationOwnerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempRegistrationLeasingBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGrz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit2.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit9.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit8.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempRegistrationOwnerControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edIssueYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit2;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit9;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit8;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit6;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit3;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit4;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit5;
        private IS.DaldeNia.UI.Registration.WinControls.TempRegistrationOwnerControl tempRegistrationOwnerControl1;
        private IS.DaldeNia.UI.NSI.WinControls.MarkControl edMark;
        private DevExpress.XtraEditors.SpinEdit edIssueYear;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private IS.DaldeNia.UI.Common.WinControls.CarNumberEdit carNumberEdit2;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit autoCompleteEdit1;
        private IS.DaldeNia.UI.Common.WinControls.CarNumberEdit carNumberEdit4;
        private IS.DaldeNia.UI.Common.WinControls.CarNumberEdit carNumberEdit5;
        private IS.DaldeNia.UI.Common.WinControls.CarNumberEdit carNumberEdit6;
        private IS.DaldeNia.UI.Common.WinControls.CarNumberEdit carNumberEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.BindingSource tempRegistrationOwnerBindingSource;
        private System.Windows.Forms.BindingSource tempRegistrationLeasingBindingSource;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private IS.DaldeNia.UI.Common.WinControls.GrzEdit edGrz;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton btnLeasing;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit dtOperationDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.SimpleButton statementButton;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit dataTextEdit3;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit dataTextEdit2;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit dataTextEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit dataLookUpEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private System.Windows.Forms.BindingSource categoryBindingSource;
    }
}
