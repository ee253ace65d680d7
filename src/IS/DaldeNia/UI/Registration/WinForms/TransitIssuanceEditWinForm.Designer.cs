namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class TransitIssuanceEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.BindingSource markOriginFactoryBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LookUpEdit leMark;
        private DevExpress.XtraLayout.LayoutControlItem lciMark;
        private DevExpress.XtraEditors.LookUpEdit leOriginFactory;
        private DevExpress.XtraLayout.LayoutControlItem lciOriginFactory;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edIssueYear;
        private DevExpress.XtraLayout.LayoutControlItem lciIssueYear;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edColor;
        private DevExpress.XtraLayout.LayoutControlItem lciColor;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edWorkNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciWorkNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEngineNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciEngineNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edTransmissionNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciTransmissionNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edMainAxleNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciMainAxleNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPsmSerie;
        private DevExpress.XtraLayout.LayoutControlItem lciPsmSerie;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPsmNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciPsmNumber;
        private DevExpress.XtraEditors.DateEdit edPsmIssuedDate;
        private DevExpress.XtraLayout.LayoutControlItem lciPsmIssuedDate;
        private DevExpress.XtraEditors.ComboBoxEdit cbOwnershipDocument;
        private DevExpress.XtraLayout.LayoutControlItem lciOwnershipDocument;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOwnershipDocumentSerie;
        private DevExpress.XtraLayout.LayoutControlItem lciOwnershipDocumentSerie;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOwnershipDocumentNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciOwnershipDocumentNumber;
        private DevExpress.XtraEditors.DateEdit edOwnershipDocumentIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem lciOwnershipDocumentIssueDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOwnershipDocumentIssued;
        private DevExpress.XtraLayout.LayoutControlItem lciOwnershipDocumentIssued;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edDestination;
        private DevExpress.XtraLayout.LayoutControlItem lciDestination;
        private DevExpress.XtraEditors.DateEdit edOperationDate;
        private DevExpress.XtraLayout.LayoutControlItem lciOperationDate;
        private DevExpress.XtraEditors.DateEdit edEndDate;
        private DevExpress.XtraLayout.LayoutControlItem lciEndDate;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentTransit;
        private DevExpress.XtraLayout.LayoutControlItem lciTransitSpecialDocument;
        private DevExpress.XtraEditors.MemoEdit edNote;
        private DevExpress.XtraLayout.LayoutControlItem lciNote;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraLayout.LayoutControlItem lciPrint;
        private DevExpress.XtraEditors.SimpleButton btnStatement;
        private DevExpress.XtraLayout.LayoutControlItem lciStatement;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;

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
            this.markOriginFactoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.leMark = new DevExpress.XtraEditors.LookUpEdit();
            this.lciMark = new DevExpress.XtraLayout.LayoutControlItem();
            this.leOriginFactory = new DevExpress.XtraEditors.LookUpEdit();
            this.lciOriginFactory = new DevExpress.XtraLayout.LayoutControlItem();
            this.edName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIssueYear = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciIssueYear = new DevExpress.XtraLayout.LayoutControlItem();
            this.edColor = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.edWorkNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciWorkNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEngineNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEngineNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edTransmissionNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciTransmissionNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edMainAxleNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciMainAxleNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPsmSerie = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPsmSerie = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPsmNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPsmNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPsmIssuedDate = new DevExpress.XtraEditors.DateEdit();
            this.lciPsmIssuedDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbOwnershipDocument = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lciOwnershipDocument = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOwnershipDocumentSerie = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOwnershipDocumentSerie = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOwnershipDocumentNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOwnershipDocumentNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOwnershipDocumentIssueDate = new DevExpress.XtraEditors.DateEdit();
            this.lciOwnershipDocumentIssueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOwnershipDocumentIssued = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOwnershipDocumentIssued = new DevExpress.XtraLayout.LayoutControlItem();
            this.edDestination = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciDestination = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOperationDate = new DevExpress.XtraEditors.DateEdit();
            this.lciOperationDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEndDate = new DevExpress.XtraEditors.DateEdit();
            this.lciEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.issuedSpecialDocumentTransit = new IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl();
            this.lciTransitSpecialDocument = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNote = new DevExpress.XtraEditors.MemoEdit();
            this.lciNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.lciPrint = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnStatement = new DevExpress.XtraEditors.SimpleButton();
            this.lciStatement = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.markOriginFactoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.TransitIssuance);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Forms.TransitIssuenceEditViewModel);
            // 
            // markOriginFactoryBindingSource
            // 
            this.markOriginFactoryBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.MarkOriginFactory);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.leMark);
            this.layoutControl1.Controls.Add(this.leOriginFactory);
            this.layoutControl1.Controls.Add(this.edName);
            this.layoutControl1.Controls.Add(this.edIssueYear);
            this.layoutControl1.Controls.Add(this.edColor);
            this.layoutControl1.Controls.Add(this.edWorkNumber);
            this.layoutControl1.Controls.Add(this.edEngineNumber);
            this.layoutControl1.Controls.Add(this.edTransmissionNumber);
            this.layoutControl1.Controls.Add(this.edMainAxleNumber);
            this.layoutControl1.Controls.Add(this.edPsmSerie);
            this.layoutControl1.Controls.Add(this.edPsmNumber);
            this.layoutControl1.Controls.Add(this.edPsmIssuedDate);
            this.layoutControl1.Controls.Add(this.cbOwnershipDocument);
            this.layoutControl1.Controls.Add(this.edOwnershipDocumentSerie);
            this.layoutControl1.Controls.Add(this.edOwnershipDocumentNumber);
            this.layoutControl1.Controls.Add(this.edOwnershipDocumentIssueDate);
            this.layoutControl1.Controls.Add(this.edOwnershipDocumentIssued);
            this.layoutControl1.Controls.Add(this.edDestination);
            this.layoutControl1.Controls.Add(this.edOperationDate);
            this.layoutControl1.Controls.Add(this.edEndDate);
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentTransit);
            this.layoutControl1.Controls.Add(this.edNote);
            this.layoutControl1.Controls.Add(this.btnPrint);
            this.layoutControl1.Controls.Add(this.btnStatement);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciMark,
            this.lciOriginFactory,
            this.lciName,
            this.lciIssueYear,
            this.lciColor,
            this.lciWorkNumber,
            this.lciEngineNumber,
            this.lciTransmissionNumber,
            this.lciMainAxleNumber,
            this.lciPsmSerie,
            this.lciPsmNumber,
            this.lciPsmIssuedDate,
            this.lciOwnershipDocument,
            this.lciOwnershipDocumentSerie,
            this.lciOwnershipDocumentNumber,
            this.lciOwnershipDocumentIssueDate,
            this.lciOwnershipDocumentIssued,
            this.lciDestination,
            this.lciOperationDate,
            this.lciEndDate,
            this.lciTransitSpecialDocument,
            this.lciNote,
            this.lciPrint,
            this.lciStatement
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // leMark
            // 
            this.leMark.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Mark", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.leMark.Name = "leMark";
            this.leMark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leMark.Properties.DisplayMember = "Name";
            this.leMark.Properties.NullText = "";
            this.leMark.StyleController = this.layoutControl1;
            this.leMark.TabIndex = 0;
            // 
            // lciMark
            // 
            this.lciMark.Control = this.leMark;
            this.lciMark.Location = new System.Drawing.Point(0, 0);
            this.lciMark.Name = "lciMark";
            this.lciMark.Size = new System.Drawing.Size(380, 24);
            this.lciMark.Text = "Марка";
            this.lciMark.TextSize = new System.Drawing.Size(130, 13);
            // 
            // leOriginFactory
            // 
            this.leOriginFactory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "MarkOriginFactory", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.leOriginFactory.Name = "leOriginFactory";
            this.leOriginFactory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.leOriginFactory.Properties.DataSource = this.markOriginFactoryBindingSource;
            this.leOriginFactory.Properties.DisplayMember = "Fullname";
            this.leOriginFactory.Properties.NullText = "";
            this.leOriginFactory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.leOriginFactory_ButtonClick);
            this.leOriginFactory.StyleController = this.layoutControl1;
            this.leOriginFactory.TabIndex = 1;
            // 
            // lciOriginFactory
            // 
            this.lciOriginFactory.Control = this.leOriginFactory;
            this.lciOriginFactory.Location = new System.Drawing.Point(380, 0);
            this.lciOriginFactory.Name = "lciOriginFactory";
            this.lciOriginFactory.Size = new System.Drawing.Size(380, 24);
            this.lciOriginFactory.Text = "Завод-изготовитель";
            this.lciOriginFactory.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edName
            // 
            this.edName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Name", true));
            this.edName.Name = "edName";
            this.edName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edName.StyleController = this.layoutControl1;
            this.edName.TabIndex = 2;
            // 
            // lciName
            // 
            this.lciName.Control = this.edName;
            this.lciName.Location = new System.Drawing.Point(0, 24);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(380, 24);
            this.lciName.Text = "Наименование";
            this.lciName.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edIssueYear
            // 
            this.edIssueYear.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IssueYear", true));
            this.edIssueYear.Name = "edIssueYear";
            this.edIssueYear.StyleController = this.layoutControl1;
            this.edIssueYear.TabIndex = 3;
            // 
            // lciIssueYear
            // 
            this.lciIssueYear.Control = this.edIssueYear;
            this.lciIssueYear.Location = new System.Drawing.Point(380, 24);
            this.lciIssueYear.Name = "lciIssueYear";
            this.lciIssueYear.Size = new System.Drawing.Size(190, 24);
            this.lciIssueYear.Text = "Год выпуска";
            this.lciIssueYear.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edColor
            // 
            this.edColor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Color", true));
            this.edColor.Name = "edColor";
            this.edColor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edColor.StyleController = this.layoutControl1;
            this.edColor.TabIndex = 4;
            // 
            // lciColor
            // 
            this.lciColor.Control = this.edColor;
            this.lciColor.Location = new System.Drawing.Point(570, 24);
            this.lciColor.Name = "lciColor";
            this.lciColor.Size = new System.Drawing.Size(190, 24);
            this.lciColor.Text = "Цвет";
            this.lciColor.TextSize = new System.Drawing.Size(20, 13);
            // 
            // edWorkNumber
            // 
            this.edWorkNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "WorkNumber", true));
            this.edWorkNumber.Name = "edWorkNumber";
            this.edWorkNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edWorkNumber.StyleController = this.layoutControl1;
            this.edWorkNumber.TabIndex = 5;
            // 
            // lciWorkNumber
            // 
            this.lciWorkNumber.Control = this.edWorkNumber;
            this.lciWorkNumber.Location = new System.Drawing.Point(0, 48);
            this.lciWorkNumber.Name = "lciWorkNumber";
            this.lciWorkNumber.Size = new System.Drawing.Size(380, 24);
            this.lciWorkNumber.Text = "Заводской №";
            this.lciWorkNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edEngineNumber
            // 
            this.edEngineNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EngineNumber", true));
            this.edEngineNumber.Name = "edEngineNumber";
            this.edEngineNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edEngineNumber.StyleController = this.layoutControl1;
            this.edEngineNumber.TabIndex = 6;
            // 
            // lciEngineNumber
            // 
            this.lciEngineNumber.Control = this.edEngineNumber;
            this.lciEngineNumber.Location = new System.Drawing.Point(380, 48);
            this.lciEngineNumber.Name = "lciEngineNumber";
            this.lciEngineNumber.Size = new System.Drawing.Size(380, 24);
            this.lciEngineNumber.Text = "Двигатель №";
            this.lciEngineNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edTransmissionNumber
            // 
            this.edTransmissionNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "TransmissionNumber", true));
            this.edTransmissionNumber.Name = "edTransmissionNumber";
            this.edTransmissionNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edTransmissionNumber.StyleController = this.layoutControl1;
            this.edTransmissionNumber.TabIndex = 7;
            // 
            // lciTransmissionNumber
            // 
            this.lciTransmissionNumber.Control = this.edTransmissionNumber;
            this.lciTransmissionNumber.Location = new System.Drawing.Point(0, 72);
            this.lciTransmissionNumber.Name = "lciTransmissionNumber";
            this.lciTransmissionNumber.Size = new System.Drawing.Size(380, 24);
            this.lciTransmissionNumber.Text = "Коробка передач №";
            this.lciTransmissionNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edMainAxleNumber
            // 
            this.edMainAxleNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MainAxleNumber", true));
            this.edMainAxleNumber.Name = "edMainAxleNumber";
            this.edMainAxleNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edMainAxleNumber.StyleController = this.layoutControl1;
            this.edMainAxleNumber.TabIndex = 8;
            // 
            // lciMainAxleNumber
            // 
            this.lciMainAxleNumber.Control = this.edMainAxleNumber;
            this.lciMainAxleNumber.Location = new System.Drawing.Point(380, 72);
            this.lciMainAxleNumber.Name = "lciMainAxleNumber";
            this.lciMainAxleNumber.Size = new System.Drawing.Size(380, 24);
            this.lciMainAxleNumber.Text = "Ведущий мост №";
            this.lciMainAxleNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edPsmSerie
            // 
            this.edPsmSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PsmSerie", true));
            this.edPsmSerie.Name = "edPsmSerie";
            this.edPsmSerie.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edPsmSerie.StyleController = this.layoutControl1;
            this.edPsmSerie.TabIndex = 9;
            // 
            // lciPsmSerie
            // 
            this.lciPsmSerie.Control = this.edPsmSerie;
            this.lciPsmSerie.Location = new System.Drawing.Point(0, 96);
            this.lciPsmSerie.Name = "lciPsmSerie";
            this.lciPsmSerie.Size = new System.Drawing.Size(190, 24);
            this.lciPsmSerie.Text = "ПСМ серия";
            this.lciPsmSerie.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edPsmNumber
            // 
            this.edPsmNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PsmNumber", true));
            this.edPsmNumber.Name = "edPsmNumber";
            this.edPsmNumber.StyleController = this.layoutControl1;
            this.edPsmNumber.TabIndex = 10;
            // 
            // lciPsmNumber
            // 
            this.lciPsmNumber.Control = this.edPsmNumber;
            this.lciPsmNumber.Location = new System.Drawing.Point(190, 96);
            this.lciPsmNumber.Name = "lciPsmNumber";
            this.lciPsmNumber.Size = new System.Drawing.Size(190, 24);
            this.lciPsmNumber.Text = "№";
            this.lciPsmNumber.TextSize = new System.Drawing.Size(20, 13);
            // 
            // edPsmIssuedDate
            // 
            this.edPsmIssuedDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PsmIssuedDate", true));
            this.edPsmIssuedDate.Name = "edPsmIssuedDate";
            this.edPsmIssuedDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edPsmIssuedDate.StyleController = this.layoutControl1;
            this.edPsmIssuedDate.TabIndex = 11;
            // 
            // lciPsmIssuedDate
            // 
            this.lciPsmIssuedDate.Control = this.edPsmIssuedDate;
            this.lciPsmIssuedDate.Location = new System.Drawing.Point(380, 96);
            this.lciPsmIssuedDate.Name = "lciPsmIssuedDate";
            this.lciPsmIssuedDate.Size = new System.Drawing.Size(380, 24);
            this.lciPsmIssuedDate.Text = "Дата выдачи ПСМ";
            this.lciPsmIssuedDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // cbOwnershipDocument
            // 
            this.cbOwnershipDocument.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OwnershipDocument", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbOwnershipDocument.Name = "cbOwnershipDocument";
            this.cbOwnershipDocument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbOwnershipDocument.StyleController = this.layoutControl1;
            this.cbOwnershipDocument.TabIndex = 12;
            // 
            // lciOwnershipDocument
            // 
            this.lciOwnershipDocument.Control = this.cbOwnershipDocument;
            this.lciOwnershipDocument.Location = new System.Drawing.Point(0, 120);
            this.lciOwnershipDocument.Name = "lciOwnershipDocument";
            this.lciOwnershipDocument.Size = new System.Drawing.Size(380, 24);
            this.lciOwnershipDocument.Text = "Документ о праве";
            this.lciOwnershipDocument.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOwnershipDocumentSerie
            // 
            this.edOwnershipDocumentSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OwnershipDocumentSerie", true));
            this.edOwnershipDocumentSerie.Name = "edOwnershipDocumentSerie";
            this.edOwnershipDocumentSerie.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edOwnershipDocumentSerie.StyleController = this.layoutControl1;
            this.edOwnershipDocumentSerie.TabIndex = 13;
            // 
            // lciOwnershipDocumentSerie
            // 
            this.lciOwnershipDocumentSerie.Control = this.edOwnershipDocumentSerie;
            this.lciOwnershipDocumentSerie.Location = new System.Drawing.Point(380, 120);
            this.lciOwnershipDocumentSerie.Name = "lciOwnershipDocumentSerie";
            this.lciOwnershipDocumentSerie.Size = new System.Drawing.Size(190, 24);
            this.lciOwnershipDocumentSerie.Text = "Серия";
            this.lciOwnershipDocumentSerie.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOwnershipDocumentNumber
            // 
            this.edOwnershipDocumentNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OwnershipDocumentNumber", true));
            this.edOwnershipDocumentNumber.Name = "edOwnershipDocumentNumber";
            this.edOwnershipDocumentNumber.StyleController = this.layoutControl1;
            this.edOwnershipDocumentNumber.TabIndex = 14;
            // 
            // lciOwnershipDocumentNumber
            // 
            this.lciOwnershipDocumentNumber.Control = this.edOwnershipDocumentNumber;
            this.lciOwnershipDocumentNumber.Location = new System.Drawing.Point(570, 120);
            this.lciOwnershipDocumentNumber.Name = "lciOwnershipDocumentNumber";
            this.lciOwnershipDocumentNumber.Size = new System.Drawing.Size(190, 24);
            this.lciOwnershipDocumentNumber.Text = "Номер";
            this.lciOwnershipDocumentNumber.TextSize = new System.Drawing.Size(20, 13);
            // 
            // edOwnershipDocumentIssueDate
            // 
            this.edOwnershipDocumentIssueDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OwnershipDocumentIssueDate", true));
            this.edOwnershipDocumentIssueDate.Name = "edOwnershipDocumentIssueDate";
            this.edOwnershipDocumentIssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edOwnershipDocumentIssueDate.StyleController = this.layoutControl1;
            this.edOwnershipDocumentIssueDate.TabIndex = 15;
            // 
            // lciOwnershipDocumentIssueDate
            // 
            this.lciOwnershipDocumentIssueDate.Control = this.edOwnershipDocumentIssueDate;
            this.lciOwnershipDocumentIssueDate.Location = new System.Drawing.Point(0, 144);
            this.lciOwnershipDocumentIssueDate.Name = "lciOwnershipDocumentIssueDate";
            this.lciOwnershipDocumentIssueDate.Size = new System.Drawing.Size(380, 24);
            this.lciOwnershipDocumentIssueDate.Text = "Дата документа";
            this.lciOwnershipDocumentIssueDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOwnershipDocumentIssued
            // 
            this.edOwnershipDocumentIssued.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OwnershipDocumentIssued", true));
            this.edOwnershipDocumentIssued.Name = "edOwnershipDocumentIssued";
            this.edOwnershipDocumentIssued.StyleController = this.layoutControl1;
            this.edOwnershipDocumentIssued.TabIndex = 16;
            // 
            // lciOwnershipDocumentIssued
            // 
            this.lciOwnershipDocumentIssued.Control = this.edOwnershipDocumentIssued;
            this.lciOwnershipDocumentIssued.Location = new System.Drawing.Point(380, 144);
            this.lciOwnershipDocumentIssued.Name = "lciOwnershipDocumentIssued";
            this.lciOwnershipDocumentIssued.Size = new System.Drawing.Size(380, 24);
            this.lciOwnershipDocumentIssued.Text = "Кем выдан";
            this.lciOwnershipDocumentIssued.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edDestination
            // 
            this.edDestination.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Destination", true));
            this.edDestination.Name = "edDestination";
            this.edDestination.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edDestination.StyleController = this.layoutControl1;
            this.edDestination.TabIndex = 17;
            // 
            // lciDestination
            // 
            this.lciDestination.Control = this.edDestination;
            this.lciDestination.Location = new System.Drawing.Point(0, 168);
            this.lciDestination.Name = "lciDestination";
            this.lciDestination.Size = new System.Drawing.Size(760, 24);
            this.lciDestination.Text = "Пункт назначения";
            this.lciDestination.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOperationDate
            // 
            this.edOperationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OperationDate", true));
            this.edOperationDate.Name = "edOperationDate";
            this.edOperationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edOperationDate.StyleController = this.layoutControl1;
            this.edOperationDate.TabIndex = 18;
            // 
            // lciOperationDate
            // 
            this.lciOperationDate.Control = this.edOperationDate;
            this.lciOperationDate.Location = new System.Drawing.Point(0, 192);
            this.lciOperationDate.Name = "lciOperationDate";
            this.lciOperationDate.Size = new System.Drawing.Size(380, 24);
            this.lciOperationDate.Text = "Дата выдачи";
            this.lciOperationDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edEndDate
            // 
            this.edEndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EndDate", true));
            this.edEndDate.Name = "edEndDate";
            this.edEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edEndDate.StyleController = this.layoutControl1;
            this.edEndDate.TabIndex = 19;
            // 
            // lciEndDate
            // 
            this.lciEndDate.Control = this.edEndDate;
            this.lciEndDate.Location = new System.Drawing.Point(380, 192);
            this.lciEndDate.Name = "lciEndDate";
            this.lciEndDate.Size = new System.Drawing.Size(380, 24);
            this.lciEndDate.Text = "Действителен до";
            this.lciEndDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // issuedSpecialDocumentTransit
            // 
            this.issuedSpecialDocumentTransit.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "TransitSpecialDocument", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.issuedSpecialDocumentTransit.Name = "issuedSpecialDocumentTransit";
            this.issuedSpecialDocumentTransit.Label = "Знак \"Транзит\"";
            this.issuedSpecialDocumentTransit.LabelWidth = 130;
            this.issuedSpecialDocumentTransit.HidePrintButton = true;
            this.issuedSpecialDocumentTransit.TabIndex = 20;
            // 
            // lciTransitSpecialDocument
            // 
            this.lciTransitSpecialDocument.Control = this.issuedSpecialDocumentTransit;
            this.lciTransitSpecialDocument.Location = new System.Drawing.Point(0, 216);
            this.lciTransitSpecialDocument.Name = "lciTransitSpecialDocument";
            this.lciTransitSpecialDocument.Size = new System.Drawing.Size(760, 30);
            this.lciTransitSpecialDocument.TextVisible = false;
            // 
            // edNote
            // 
            this.edNote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Note", true));
            this.edNote.Name = "edNote";
            this.edNote.StyleController = this.layoutControl1;
            this.edNote.TabIndex = 21;
            // 
            // lciNote
            // 
            this.lciNote.Control = this.edNote;
            this.lciNote.Location = new System.Drawing.Point(0, 246);
            this.lciNote.Name = "lciNote";
            this.lciNote.Size = new System.Drawing.Size(760, 48);
            this.lciNote.Text = "Примечание";
            this.lciNote.TextSize = new System.Drawing.Size(130, 13);
            // 
            // btnPrint
            // 
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.StyleController = this.layoutControl1;
            this.btnPrint.TabIndex = 22;
            this.btnPrint.Text = "Печать знака";
            this.btnPrint.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "AllowPrint", true));
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lciPrint
            // 
            this.lciPrint.Control = this.btnPrint;
            this.lciPrint.Location = new System.Drawing.Point(0, 294);
            this.lciPrint.Name = "lciPrint";
            this.lciPrint.Size = new System.Drawing.Size(190, 26);
            this.lciPrint.TextVisible = false;
            // 
            // btnStatement
            // 
            this.btnStatement.Name = "btnStatement";
            this.btnStatement.StyleController = this.layoutControl1;
            this.btnStatement.TabIndex = 23;
            this.btnStatement.Text = "Заявление ЕПГУ";
            this.btnStatement.Click += new System.EventHandler(this.btnStatement_Click);
            // 
            // lciStatement
            // 
            this.lciStatement.Control = this.btnStatement;
            this.lciStatement.Location = new System.Drawing.Point(190, 294);
            this.lciStatement.Name = "lciStatement";
            this.lciStatement.Size = new System.Drawing.Size(190, 26);
            this.lciStatement.TextVisible = false;
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(780, 36);
            this.editFormButtonsControl1.TabIndex = 24;
            // 
            // TransitIssuanceEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 376);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "TransitIssuanceEditWinForm";
            this.Text = "Выдача знака \"Транзит\"";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.markOriginFactoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
