namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CarInfoWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edCarName;
        private DevExpress.XtraLayout.LayoutControlItem lciCarName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edMark;
        private DevExpress.XtraLayout.LayoutControlItem lciMark;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edMarkGroupName;
        private DevExpress.XtraLayout.LayoutControlItem lciMarkGroupName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edCategory;
        private DevExpress.XtraLayout.LayoutControlItem lciCategory;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edIssueYear;
        private DevExpress.XtraLayout.LayoutControlItem lciIssueYear;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edColor;
        private DevExpress.XtraLayout.LayoutControlItem lciColor;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edVIN;
        private DevExpress.XtraLayout.LayoutControlItem lciVIN;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edWorkNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciWorkNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEngineNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciEngineNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edTransmissionNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciTransmissionNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edMainAxleNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciMainAxleNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOtherAxleNumbers;
        private DevExpress.XtraLayout.LayoutControlItem lciOtherAxleNumbers;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEnginePowerKW;
        private DevExpress.XtraLayout.LayoutControlItem lciEnginePowerKW;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEnginePowerLS;
        private DevExpress.XtraLayout.LayoutControlItem lciEnginePowerLS;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOriginFactoryName;
        private DevExpress.XtraLayout.LayoutControlItem lciOriginFactoryName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPersonName;
        private DevExpress.XtraLayout.LayoutControlItem lciPersonName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPersonAddress;
        private DevExpress.XtraLayout.LayoutControlItem lciPersonAddress;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edInn;
        private DevExpress.XtraLayout.LayoutControlItem lciInn;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edGrzSerieNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciGrzSerieNumber;
        private DevExpress.XtraEditors.DateEdit edGrzIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem lciGrzIssueDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edCurrentPsm;
        private DevExpress.XtraLayout.LayoutControlItem lciCurrentPsm;
        private DevExpress.XtraEditors.DateEdit edPsmIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem lciPsmIssueDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edCurrentSvr;
        private DevExpress.XtraLayout.LayoutControlItem lciCurrentSvr;
        private DevExpress.XtraEditors.DateEdit edSvrIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem lciSvrIssueDate;
        private DevExpress.XtraEditors.DateEdit edRegistrationDate;
        private DevExpress.XtraLayout.LayoutControlItem lciRegistrationDate;
        private DevExpress.XtraEditors.DateEdit edDeregistrationDate;
        private DevExpress.XtraLayout.LayoutControlItem lciDeregistrationDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edInspectorate;
        private DevExpress.XtraLayout.LayoutControlItem lciInspectorate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edInspectorName;
        private DevExpress.XtraLayout.LayoutControlItem lciInspectorName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edTextConstraint;
        private DevExpress.XtraLayout.LayoutControlItem lciTextConstraint;
        private DevExpress.XtraEditors.CheckEdit ceHasSpecialNotes;
        private DevExpress.XtraLayout.LayoutControlItem lciHasSpecialNotes;
        private DevExpress.XtraEditors.MemoEdit edSpecialNotes;
        private DevExpress.XtraLayout.LayoutControlItem lciSpecialNotes;
        private DevExpress.XtraEditors.CheckEdit ceHasSvrNotes;
        private DevExpress.XtraLayout.LayoutControlItem lciHasSvrNotes;
        private DevExpress.XtraEditors.MemoEdit edSvrNotes;
        private DevExpress.XtraLayout.LayoutControlItem lciSvrNotes;
        private DevExpress.XtraEditors.SimpleButton btnPrintCard;
        private DevExpress.XtraLayout.LayoutControlItem lciPrintCard;
        private DevExpress.XtraEditors.SimpleButton btnPrintScreenshot;
        private DevExpress.XtraLayout.LayoutControlItem lciPrintScreenshot;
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.edCarName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciCarName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edMark = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciMark = new DevExpress.XtraLayout.LayoutControlItem();
            this.edMarkGroupName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciMarkGroupName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edCategory = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciCategory = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIssueYear = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciIssueYear = new DevExpress.XtraLayout.LayoutControlItem();
            this.edColor = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.edVIN = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciVIN = new DevExpress.XtraLayout.LayoutControlItem();
            this.edWorkNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciWorkNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEngineNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEngineNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edTransmissionNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciTransmissionNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edMainAxleNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciMainAxleNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOtherAxleNumbers = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOtherAxleNumbers = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEnginePowerKW = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEnginePowerKW = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEnginePowerLS = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEnginePowerLS = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOriginFactoryName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOriginFactoryName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPersonName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPersonName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPersonAddress = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPersonAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.edInn = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciInn = new DevExpress.XtraLayout.LayoutControlItem();
            this.edGrzSerieNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciGrzSerieNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edGrzIssueDate = new DevExpress.XtraEditors.DateEdit();
            this.lciGrzIssueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edCurrentPsm = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciCurrentPsm = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPsmIssueDate = new DevExpress.XtraEditors.DateEdit();
            this.lciPsmIssueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edCurrentSvr = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciCurrentSvr = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSvrIssueDate = new DevExpress.XtraEditors.DateEdit();
            this.lciSvrIssueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edRegistrationDate = new DevExpress.XtraEditors.DateEdit();
            this.lciRegistrationDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edDeregistrationDate = new DevExpress.XtraEditors.DateEdit();
            this.lciDeregistrationDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edInspectorate = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciInspectorate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edInspectorName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciInspectorName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edTextConstraint = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciTextConstraint = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceHasSpecialNotes = new DevExpress.XtraEditors.CheckEdit();
            this.lciHasSpecialNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSpecialNotes = new DevExpress.XtraEditors.MemoEdit();
            this.lciSpecialNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceHasSvrNotes = new DevExpress.XtraEditors.CheckEdit();
            this.lciHasSvrNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSvrNotes = new DevExpress.XtraEditors.MemoEdit();
            this.lciSvrNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnPrintCard = new DevExpress.XtraEditors.SimpleButton();
            this.lciPrintCard = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnPrintScreenshot = new DevExpress.XtraEditors.SimpleButton();
            this.lciPrintScreenshot = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarView);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Forms.CarInfoViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edCarName);
            this.layoutControl1.Controls.Add(this.edMark);
            this.layoutControl1.Controls.Add(this.edMarkGroupName);
            this.layoutControl1.Controls.Add(this.edCategory);
            this.layoutControl1.Controls.Add(this.edIssueYear);
            this.layoutControl1.Controls.Add(this.edColor);
            this.layoutControl1.Controls.Add(this.edVIN);
            this.layoutControl1.Controls.Add(this.edWorkNumber);
            this.layoutControl1.Controls.Add(this.edEngineNumber);
            this.layoutControl1.Controls.Add(this.edTransmissionNumber);
            this.layoutControl1.Controls.Add(this.edMainAxleNumber);
            this.layoutControl1.Controls.Add(this.edOtherAxleNumbers);
            this.layoutControl1.Controls.Add(this.edEnginePowerKW);
            this.layoutControl1.Controls.Add(this.edEnginePowerLS);
            this.layoutControl1.Controls.Add(this.edOriginFactoryName);
            this.layoutControl1.Controls.Add(this.edPersonName);
            this.layoutControl1.Controls.Add(this.edPersonAddress);
            this.layoutControl1.Controls.Add(this.edInn);
            this.layoutControl1.Controls.Add(this.edGrzSerieNumber);
            this.layoutControl1.Controls.Add(this.edGrzIssueDate);
            this.layoutControl1.Controls.Add(this.edCurrentPsm);
            this.layoutControl1.Controls.Add(this.edPsmIssueDate);
            this.layoutControl1.Controls.Add(this.edCurrentSvr);
            this.layoutControl1.Controls.Add(this.edSvrIssueDate);
            this.layoutControl1.Controls.Add(this.edRegistrationDate);
            this.layoutControl1.Controls.Add(this.edDeregistrationDate);
            this.layoutControl1.Controls.Add(this.edInspectorate);
            this.layoutControl1.Controls.Add(this.edInspectorName);
            this.layoutControl1.Controls.Add(this.edTextConstraint);
            this.layoutControl1.Controls.Add(this.ceHasSpecialNotes);
            this.layoutControl1.Controls.Add(this.edSpecialNotes);
            this.layoutControl1.Controls.Add(this.ceHasSvrNotes);
            this.layoutControl1.Controls.Add(this.edSvrNotes);
            this.layoutControl1.Controls.Add(this.btnPrintCard);
            this.layoutControl1.Controls.Add(this.btnPrintScreenshot);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCarName,
            this.lciMark,
            this.lciMarkGroupName,
            this.lciCategory,
            this.lciIssueYear,
            this.lciColor,
            this.lciVIN,
            this.lciWorkNumber,
            this.lciEngineNumber,
            this.lciTransmissionNumber,
            this.lciMainAxleNumber,
            this.lciOtherAxleNumbers,
            this.lciEnginePowerKW,
            this.lciEnginePowerLS,
            this.lciOriginFactoryName,
            this.lciPersonName,
            this.lciPersonAddress,
            this.lciInn,
            this.lciGrzSerieNumber,
            this.lciGrzIssueDate,
            this.lciCurrentPsm,
            this.lciPsmIssueDate,
            this.lciCurrentSvr,
            this.lciSvrIssueDate,
            this.lciRegistrationDate,
            this.lciDeregistrationDate,
            this.lciInspectorate,
            this.lciInspectorName,
            this.lciTextConstraint,
            this.lciHasSpecialNotes,
            this.lciSpecialNotes,
            this.lciHasSvrNotes,
            this.lciSvrNotes,
            this.lciPrintCard,
            this.lciPrintScreenshot
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edCarName
            // 
            this.edCarName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "CarName", true));
            this.edCarName.Name = "edCarName";
            this.edCarName.StyleController = this.layoutControl1;
            this.edCarName.TabIndex = 0;
            // 
            // lciCarName
            // 
            this.lciCarName.Control = this.edCarName;
            this.lciCarName.Location = new System.Drawing.Point(0, 0);
            this.lciCarName.Name = "lciCarName";
            this.lciCarName.Size = new System.Drawing.Size(380, 24);
            this.lciCarName.Text = "Наименование";
            this.lciCarName.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edMark
            // 
            this.edMark.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Mark", true));
            this.edMark.Name = "edMark";
            this.edMark.StyleController = this.layoutControl1;
            this.edMark.TabIndex = 1;
            // 
            // lciMark
            // 
            this.lciMark.Control = this.edMark;
            this.lciMark.Location = new System.Drawing.Point(0, 24);
            this.lciMark.Name = "lciMark";
            this.lciMark.Size = new System.Drawing.Size(380, 24);
            this.lciMark.Text = "Марка";
            this.lciMark.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edMarkGroupName
            // 
            this.edMarkGroupName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MarkGroupName", true));
            this.edMarkGroupName.Name = "edMarkGroupName";
            this.edMarkGroupName.StyleController = this.layoutControl1;
            this.edMarkGroupName.TabIndex = 2;
            // 
            // lciMarkGroupName
            // 
            this.lciMarkGroupName.Control = this.edMarkGroupName;
            this.lciMarkGroupName.Location = new System.Drawing.Point(0, 48);
            this.lciMarkGroupName.Name = "lciMarkGroupName";
            this.lciMarkGroupName.Size = new System.Drawing.Size(380, 24);
            this.lciMarkGroupName.Text = "Группа";
            this.lciMarkGroupName.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edCategory
            // 
            this.edCategory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Category", true));
            this.edCategory.Name = "edCategory";
            this.edCategory.StyleController = this.layoutControl1;
            this.edCategory.TabIndex = 3;
            // 
            // lciCategory
            // 
            this.lciCategory.Control = this.edCategory;
            this.lciCategory.Location = new System.Drawing.Point(0, 72);
            this.lciCategory.Name = "lciCategory";
            this.lciCategory.Size = new System.Drawing.Size(380, 24);
            this.lciCategory.Text = "Категория";
            this.lciCategory.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edIssueYear
            // 
            this.edIssueYear.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IssueYear", true));
            this.edIssueYear.Name = "edIssueYear";
            this.edIssueYear.StyleController = this.layoutControl1;
            this.edIssueYear.TabIndex = 4;
            // 
            // lciIssueYear
            // 
            this.lciIssueYear.Control = this.edIssueYear;
            this.lciIssueYear.Location = new System.Drawing.Point(0, 96);
            this.lciIssueYear.Name = "lciIssueYear";
            this.lciIssueYear.Size = new System.Drawing.Size(380, 24);
            this.lciIssueYear.Text = "Год выпуска";
            this.lciIssueYear.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edColor
            // 
            this.edColor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Color", true));
            this.edColor.Name = "edColor";
            this.edColor.StyleController = this.layoutControl1;
            this.edColor.TabIndex = 5;
            // 
            // lciColor
            // 
            this.lciColor.Control = this.edColor;
            this.lciColor.Location = new System.Drawing.Point(0, 120);
            this.lciColor.Name = "lciColor";
            this.lciColor.Size = new System.Drawing.Size(380, 24);
            this.lciColor.Text = "Цвет";
            this.lciColor.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edVIN
            // 
            this.edVIN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "VIN", true));
            this.edVIN.Name = "edVIN";
            this.edVIN.StyleController = this.layoutControl1;
            this.edVIN.TabIndex = 6;
            // 
            // lciVIN
            // 
            this.lciVIN.Control = this.edVIN;
            this.lciVIN.Location = new System.Drawing.Point(0, 144);
            this.lciVIN.Name = "lciVIN";
            this.lciVIN.Size = new System.Drawing.Size(380, 24);
            this.lciVIN.Text = "VIN";
            this.lciVIN.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edWorkNumber
            // 
            this.edWorkNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "WorkNumber", true));
            this.edWorkNumber.Name = "edWorkNumber";
            this.edWorkNumber.StyleController = this.layoutControl1;
            this.edWorkNumber.TabIndex = 7;
            // 
            // lciWorkNumber
            // 
            this.lciWorkNumber.Control = this.edWorkNumber;
            this.lciWorkNumber.Location = new System.Drawing.Point(0, 168);
            this.lciWorkNumber.Name = "lciWorkNumber";
            this.lciWorkNumber.Size = new System.Drawing.Size(380, 24);
            this.lciWorkNumber.Text = "Заводской №";
            this.lciWorkNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edEngineNumber
            // 
            this.edEngineNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EngineNumber", true));
            this.edEngineNumber.Name = "edEngineNumber";
            this.edEngineNumber.StyleController = this.layoutControl1;
            this.edEngineNumber.TabIndex = 8;
            // 
            // lciEngineNumber
            // 
            this.lciEngineNumber.Control = this.edEngineNumber;
            this.lciEngineNumber.Location = new System.Drawing.Point(0, 192);
            this.lciEngineNumber.Name = "lciEngineNumber";
            this.lciEngineNumber.Size = new System.Drawing.Size(380, 24);
            this.lciEngineNumber.Text = "Двигатель №";
            this.lciEngineNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edTransmissionNumber
            // 
            this.edTransmissionNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "TransmissionNumber", true));
            this.edTransmissionNumber.Name = "edTransmissionNumber";
            this.edTransmissionNumber.StyleController = this.layoutControl1;
            this.edTransmissionNumber.TabIndex = 9;
            // 
            // lciTransmissionNumber
            // 
            this.lciTransmissionNumber.Control = this.edTransmissionNumber;
            this.lciTransmissionNumber.Location = new System.Drawing.Point(0, 216);
            this.lciTransmissionNumber.Name = "lciTransmissionNumber";
            this.lciTransmissionNumber.Size = new System.Drawing.Size(380, 24);
            this.lciTransmissionNumber.Text = "Коробка передач №";
            this.lciTransmissionNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edMainAxleNumber
            // 
            this.edMainAxleNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MainAxleNumber", true));
            this.edMainAxleNumber.Name = "edMainAxleNumber";
            this.edMainAxleNumber.StyleController = this.layoutControl1;
            this.edMainAxleNumber.TabIndex = 10;
            // 
            // lciMainAxleNumber
            // 
            this.lciMainAxleNumber.Control = this.edMainAxleNumber;
            this.lciMainAxleNumber.Location = new System.Drawing.Point(0, 240);
            this.lciMainAxleNumber.Name = "lciMainAxleNumber";
            this.lciMainAxleNumber.Size = new System.Drawing.Size(380, 24);
            this.lciMainAxleNumber.Text = "Основной мост №";
            this.lciMainAxleNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOtherAxleNumbers
            // 
            this.edOtherAxleNumbers.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OtherAxleNumbers", true));
            this.edOtherAxleNumbers.Name = "edOtherAxleNumbers";
            this.edOtherAxleNumbers.StyleController = this.layoutControl1;
            this.edOtherAxleNumbers.TabIndex = 11;
            // 
            // lciOtherAxleNumbers
            // 
            this.lciOtherAxleNumbers.Control = this.edOtherAxleNumbers;
            this.lciOtherAxleNumbers.Location = new System.Drawing.Point(0, 264);
            this.lciOtherAxleNumbers.Name = "lciOtherAxleNumbers";
            this.lciOtherAxleNumbers.Size = new System.Drawing.Size(380, 24);
            this.lciOtherAxleNumbers.Text = "Дополнительный мост №";
            this.lciOtherAxleNumbers.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edEnginePowerKW
            // 
            this.edEnginePowerKW.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EnginePowerKW", true));
            this.edEnginePowerKW.Name = "edEnginePowerKW";
            this.edEnginePowerKW.StyleController = this.layoutControl1;
            this.edEnginePowerKW.TabIndex = 12;
            // 
            // lciEnginePowerKW
            // 
            this.lciEnginePowerKW.Control = this.edEnginePowerKW;
            this.lciEnginePowerKW.Location = new System.Drawing.Point(0, 288);
            this.lciEnginePowerKW.Name = "lciEnginePowerKW";
            this.lciEnginePowerKW.Size = new System.Drawing.Size(380, 24);
            this.lciEnginePowerKW.Text = "Мощность, кВт";
            this.lciEnginePowerKW.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edEnginePowerLS
            // 
            this.edEnginePowerLS.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EnginePowerLS", true));
            this.edEnginePowerLS.Name = "edEnginePowerLS";
            this.edEnginePowerLS.StyleController = this.layoutControl1;
            this.edEnginePowerLS.TabIndex = 13;
            // 
            // lciEnginePowerLS
            // 
            this.lciEnginePowerLS.Control = this.edEnginePowerLS;
            this.lciEnginePowerLS.Location = new System.Drawing.Point(0, 312);
            this.lciEnginePowerLS.Name = "lciEnginePowerLS";
            this.lciEnginePowerLS.Size = new System.Drawing.Size(380, 24);
            this.lciEnginePowerLS.Text = "Мощность, л.с.";
            this.lciEnginePowerLS.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOriginFactoryName
            // 
            this.edOriginFactoryName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OriginFactoryName", true));
            this.edOriginFactoryName.Name = "edOriginFactoryName";
            this.edOriginFactoryName.StyleController = this.layoutControl1;
            this.edOriginFactoryName.TabIndex = 14;
            // 
            // lciOriginFactoryName
            // 
            this.lciOriginFactoryName.Control = this.edOriginFactoryName;
            this.lciOriginFactoryName.Location = new System.Drawing.Point(0, 336);
            this.lciOriginFactoryName.Name = "lciOriginFactoryName";
            this.lciOriginFactoryName.Size = new System.Drawing.Size(380, 24);
            this.lciOriginFactoryName.Text = "Завод-изготовитель";
            this.lciOriginFactoryName.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edPersonName
            // 
            this.edPersonName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PersonName", true));
            this.edPersonName.Name = "edPersonName";
            this.edPersonName.StyleController = this.layoutControl1;
            this.edPersonName.TabIndex = 15;
            // 
            // lciPersonName
            // 
            this.lciPersonName.Control = this.edPersonName;
            this.lciPersonName.Location = new System.Drawing.Point(380, 0);
            this.lciPersonName.Name = "lciPersonName";
            this.lciPersonName.Size = new System.Drawing.Size(380, 24);
            this.lciPersonName.Text = "Владелец";
            this.lciPersonName.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edPersonAddress
            // 
            this.edPersonAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PersonAddress", true));
            this.edPersonAddress.Name = "edPersonAddress";
            this.edPersonAddress.StyleController = this.layoutControl1;
            this.edPersonAddress.TabIndex = 16;
            // 
            // lciPersonAddress
            // 
            this.lciPersonAddress.Control = this.edPersonAddress;
            this.lciPersonAddress.Location = new System.Drawing.Point(380, 24);
            this.lciPersonAddress.Name = "lciPersonAddress";
            this.lciPersonAddress.Size = new System.Drawing.Size(380, 24);
            this.lciPersonAddress.Text = "Адрес";
            this.lciPersonAddress.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edInn
            // 
            this.edInn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Inn", true));
            this.edInn.Name = "edInn";
            this.edInn.StyleController = this.layoutControl1;
            this.edInn.TabIndex = 17;
            // 
            // lciInn
            // 
            this.lciInn.Control = this.edInn;
            this.lciInn.Location = new System.Drawing.Point(380, 48);
            this.lciInn.Name = "lciInn";
            this.lciInn.Size = new System.Drawing.Size(380, 24);
            this.lciInn.Text = "ИНН";
            this.lciInn.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edGrzSerieNumber
            // 
            this.edGrzSerieNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "GrzSerieNumber", true));
            this.edGrzSerieNumber.Name = "edGrzSerieNumber";
            this.edGrzSerieNumber.StyleController = this.layoutControl1;
            this.edGrzSerieNumber.TabIndex = 18;
            // 
            // lciGrzSerieNumber
            // 
            this.lciGrzSerieNumber.Control = this.edGrzSerieNumber;
            this.lciGrzSerieNumber.Location = new System.Drawing.Point(380, 72);
            this.lciGrzSerieNumber.Name = "lciGrzSerieNumber";
            this.lciGrzSerieNumber.Size = new System.Drawing.Size(380, 24);
            this.lciGrzSerieNumber.Text = "ГРЗ";
            this.lciGrzSerieNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edGrzIssueDate
            // 
            this.edGrzIssueDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "GrzIssueDate", true));
            this.edGrzIssueDate.Name = "edGrzIssueDate";
            this.edGrzIssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edGrzIssueDate.StyleController = this.layoutControl1;
            this.edGrzIssueDate.TabIndex = 19;
            // 
            // lciGrzIssueDate
            // 
            this.lciGrzIssueDate.Control = this.edGrzIssueDate;
            this.lciGrzIssueDate.Location = new System.Drawing.Point(380, 96);
            this.lciGrzIssueDate.Name = "lciGrzIssueDate";
            this.lciGrzIssueDate.Size = new System.Drawing.Size(380, 24);
            this.lciGrzIssueDate.Text = "Дата выдачи ГРЗ";
            this.lciGrzIssueDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edCurrentPsm
            // 
            this.edCurrentPsm.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "CurrentPsm", true));
            this.edCurrentPsm.Name = "edCurrentPsm";
            this.edCurrentPsm.StyleController = this.layoutControl1;
            this.edCurrentPsm.TabIndex = 20;
            // 
            // lciCurrentPsm
            // 
            this.lciCurrentPsm.Control = this.edCurrentPsm;
            this.lciCurrentPsm.Location = new System.Drawing.Point(380, 120);
            this.lciCurrentPsm.Name = "lciCurrentPsm";
            this.lciCurrentPsm.Size = new System.Drawing.Size(380, 24);
            this.lciCurrentPsm.Text = "ПСМ";
            this.lciCurrentPsm.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edPsmIssueDate
            // 
            this.edPsmIssueDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PsmIssueDate", true));
            this.edPsmIssueDate.Name = "edPsmIssueDate";
            this.edPsmIssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edPsmIssueDate.StyleController = this.layoutControl1;
            this.edPsmIssueDate.TabIndex = 21;
            // 
            // lciPsmIssueDate
            // 
            this.lciPsmIssueDate.Control = this.edPsmIssueDate;
            this.lciPsmIssueDate.Location = new System.Drawing.Point(380, 144);
            this.lciPsmIssueDate.Name = "lciPsmIssueDate";
            this.lciPsmIssueDate.Size = new System.Drawing.Size(380, 24);
            this.lciPsmIssueDate.Text = "Дата выдачи ПСМ";
            this.lciPsmIssueDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edCurrentSvr
            // 
            this.edCurrentSvr.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "CurrentSvr", true));
            this.edCurrentSvr.Name = "edCurrentSvr";
            this.edCurrentSvr.StyleController = this.layoutControl1;
            this.edCurrentSvr.TabIndex = 22;
            // 
            // lciCurrentSvr
            // 
            this.lciCurrentSvr.Control = this.edCurrentSvr;
            this.lciCurrentSvr.Location = new System.Drawing.Point(380, 168);
            this.lciCurrentSvr.Name = "lciCurrentSvr";
            this.lciCurrentSvr.Size = new System.Drawing.Size(380, 24);
            this.lciCurrentSvr.Text = "СВР";
            this.lciCurrentSvr.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edSvrIssueDate
            // 
            this.edSvrIssueDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SvrIssueDate", true));
            this.edSvrIssueDate.Name = "edSvrIssueDate";
            this.edSvrIssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edSvrIssueDate.StyleController = this.layoutControl1;
            this.edSvrIssueDate.TabIndex = 23;
            // 
            // lciSvrIssueDate
            // 
            this.lciSvrIssueDate.Control = this.edSvrIssueDate;
            this.lciSvrIssueDate.Location = new System.Drawing.Point(380, 192);
            this.lciSvrIssueDate.Name = "lciSvrIssueDate";
            this.lciSvrIssueDate.Size = new System.Drawing.Size(380, 24);
            this.lciSvrIssueDate.Text = "Дата выдачи СВР";
            this.lciSvrIssueDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edRegistrationDate
            // 
            this.edRegistrationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "RegistrationDate", true));
            this.edRegistrationDate.Name = "edRegistrationDate";
            this.edRegistrationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edRegistrationDate.StyleController = this.layoutControl1;
            this.edRegistrationDate.TabIndex = 24;
            // 
            // lciRegistrationDate
            // 
            this.lciRegistrationDate.Control = this.edRegistrationDate;
            this.lciRegistrationDate.Location = new System.Drawing.Point(380, 216);
            this.lciRegistrationDate.Name = "lciRegistrationDate";
            this.lciRegistrationDate.Size = new System.Drawing.Size(380, 24);
            this.lciRegistrationDate.Text = "Дата регистрации";
            this.lciRegistrationDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edDeregistrationDate
            // 
            this.edDeregistrationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DeregistrationDate", true));
            this.edDeregistrationDate.Name = "edDeregistrationDate";
            this.edDeregistrationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edDeregistrationDate.StyleController = this.layoutControl1;
            this.edDeregistrationDate.TabIndex = 25;
            // 
            // lciDeregistrationDate
            // 
            this.lciDeregistrationDate.Control = this.edDeregistrationDate;
            this.lciDeregistrationDate.Location = new System.Drawing.Point(380, 240);
            this.lciDeregistrationDate.Name = "lciDeregistrationDate";
            this.lciDeregistrationDate.Size = new System.Drawing.Size(380, 24);
            this.lciDeregistrationDate.Text = "Дата снятия с учёта";
            this.lciDeregistrationDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edInspectorate
            // 
            this.edInspectorate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Inspectorate", true));
            this.edInspectorate.Name = "edInspectorate";
            this.edInspectorate.StyleController = this.layoutControl1;
            this.edInspectorate.TabIndex = 26;
            // 
            // lciInspectorate
            // 
            this.lciInspectorate.Control = this.edInspectorate;
            this.lciInspectorate.Location = new System.Drawing.Point(380, 264);
            this.lciInspectorate.Name = "lciInspectorate";
            this.lciInspectorate.Size = new System.Drawing.Size(380, 24);
            this.lciInspectorate.Text = "Инспекция";
            this.lciInspectorate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edInspectorName
            // 
            this.edInspectorName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "InspectorName", true));
            this.edInspectorName.Name = "edInspectorName";
            this.edInspectorName.StyleController = this.layoutControl1;
            this.edInspectorName.TabIndex = 27;
            // 
            // lciInspectorName
            // 
            this.lciInspectorName.Control = this.edInspectorName;
            this.lciInspectorName.Location = new System.Drawing.Point(380, 288);
            this.lciInspectorName.Name = "lciInspectorName";
            this.lciInspectorName.Size = new System.Drawing.Size(380, 24);
            this.lciInspectorName.Text = "Инспектор";
            this.lciInspectorName.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edTextConstraint
            // 
            this.edTextConstraint.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "TextConstraint", true));
            this.edTextConstraint.Name = "edTextConstraint";
            this.edTextConstraint.StyleController = this.layoutControl1;
            this.edTextConstraint.TabIndex = 28;
            // 
            // lciTextConstraint
            // 
            this.lciTextConstraint.Control = this.edTextConstraint;
            this.lciTextConstraint.Location = new System.Drawing.Point(380, 312);
            this.lciTextConstraint.Name = "lciTextConstraint";
            this.lciTextConstraint.Size = new System.Drawing.Size(380, 24);
            this.lciTextConstraint.Text = "Ограничения";
            this.lciTextConstraint.TextSize = new System.Drawing.Size(130, 13);
            // 
            // ceHasSpecialNotes
            // 
            this.ceHasSpecialNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "HasSpecialNotes", true));
            this.ceHasSpecialNotes.Name = "ceHasSpecialNotes";
            this.ceHasSpecialNotes.Properties.Caption = "Есть особые отметки";
            this.ceHasSpecialNotes.StyleController = this.layoutControl1;
            this.ceHasSpecialNotes.TabIndex = 29;
            // 
            // lciHasSpecialNotes
            // 
            this.lciHasSpecialNotes.Control = this.ceHasSpecialNotes;
            this.lciHasSpecialNotes.Location = new System.Drawing.Point(0, 360);
            this.lciHasSpecialNotes.Name = "lciHasSpecialNotes";
            this.lciHasSpecialNotes.Size = new System.Drawing.Size(760, 24);
            this.lciHasSpecialNotes.TextVisible = false;
            // 
            // edSpecialNotes
            // 
            this.edSpecialNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SpecialNotes", true));
            this.edSpecialNotes.Name = "edSpecialNotes";
            this.edSpecialNotes.StyleController = this.layoutControl1;
            this.edSpecialNotes.TabIndex = 30;
            // 
            // lciSpecialNotes
            // 
            this.lciSpecialNotes.Control = this.edSpecialNotes;
            this.lciSpecialNotes.Location = new System.Drawing.Point(0, 384);
            this.lciSpecialNotes.Name = "lciSpecialNotes";
            this.lciSpecialNotes.Size = new System.Drawing.Size(760, 48);
            this.lciSpecialNotes.Text = "Особые отметки";
            this.lciSpecialNotes.TextSize = new System.Drawing.Size(130, 13);
            // 
            // ceHasSvrNotes
            // 
            this.ceHasSvrNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "HasSvrNotes", true));
            this.ceHasSvrNotes.Name = "ceHasSvrNotes";
            this.ceHasSvrNotes.Properties.Caption = "Есть особые отметки СВР";
            this.ceHasSvrNotes.StyleController = this.layoutControl1;
            this.ceHasSvrNotes.TabIndex = 31;
            // 
            // lciHasSvrNotes
            // 
            this.lciHasSvrNotes.Control = this.ceHasSvrNotes;
            this.lciHasSvrNotes.Location = new System.Drawing.Point(0, 432);
            this.lciHasSvrNotes.Name = "lciHasSvrNotes";
            this.lciHasSvrNotes.Size = new System.Drawing.Size(760, 24);
            this.lciHasSvrNotes.TextVisible = false;
            // 
            // edSvrNotes
            // 
            this.edSvrNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SvrNotes", true));
            this.edSvrNotes.Name = "edSvrNotes";
            this.edSvrNotes.StyleController = this.layoutControl1;
            this.edSvrNotes.TabIndex = 32;
            // 
            // lciSvrNotes
            // 
            this.lciSvrNotes.Control = this.edSvrNotes;
            this.lciSvrNotes.Location = new System.Drawing.Point(0, 456);
            this.lciSvrNotes.Name = "lciSvrNotes";
            this.lciSvrNotes.Size = new System.Drawing.Size(760, 48);
            this.lciSvrNotes.Text = "Особые отметки СВР";
            this.lciSvrNotes.TextSize = new System.Drawing.Size(130, 13);
            // 
            // btnPrintCard
            // 
            this.btnPrintCard.Name = "btnPrintCard";
            this.btnPrintCard.StyleController = this.layoutControl1;
            this.btnPrintCard.TabIndex = 33;
            this.btnPrintCard.Text = "Печать карточки";
            this.btnPrintCard.Click += new System.EventHandler(this.btnPrintCard_Click);
            // 
            // lciPrintCard
            // 
            this.lciPrintCard.Control = this.btnPrintCard;
            this.lciPrintCard.Location = new System.Drawing.Point(0, 504);
            this.lciPrintCard.Name = "lciPrintCard";
            this.lciPrintCard.Size = new System.Drawing.Size(380, 26);
            this.lciPrintCard.TextVisible = false;
            // 
            // btnPrintScreenshot
            // 
            this.btnPrintScreenshot.Name = "btnPrintScreenshot";
            this.btnPrintScreenshot.StyleController = this.layoutControl1;
            this.btnPrintScreenshot.TabIndex = 34;
            this.btnPrintScreenshot.Text = "Печать снимка экрана";
            this.btnPrintScreenshot.Click += new System.EventHandler(this.btnPrintScreenshot_Click);
            // 
            // lciPrintScreenshot
            // 
            this.lciPrintScreenshot.Control = this.btnPrintScreenshot;
            this.lciPrintScreenshot.Location = new System.Drawing.Point(380, 504);
            this.lciPrintScreenshot.Name = "lciPrintScreenshot";
            this.lciPrintScreenshot.Size = new System.Drawing.Size(380, 26);
            this.lciPrintScreenshot.TextVisible = false;
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(780, 36);
            this.editFormButtonsControl1.TabIndex = 35;
            // 
            // CarInfoWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 586);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "CarInfoWinForm";
            this.Text = "Карточка машины";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
