namespace IS.DaldeNia.UI.EPGU.WinForms
{
    partial class EPGUCarRegistrationStatementEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPguId;
        private DevExpress.XtraLayout.LayoutControlItem lciPguId;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edCarName;
        private DevExpress.XtraLayout.LayoutControlItem lciCarName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edMark;
        private DevExpress.XtraLayout.LayoutControlItem lciMark;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOriginFactory;
        private DevExpress.XtraLayout.LayoutControlItem lciOriginFactory;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edIssueYear;
        private DevExpress.XtraLayout.LayoutControlItem lciIssueYear;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edVIN;
        private DevExpress.XtraLayout.LayoutControlItem lciVIN;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edGrz;
        private DevExpress.XtraLayout.LayoutControlItem lciGrz;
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
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edColor;
        private DevExpress.XtraLayout.LayoutControlItem lciColor;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edCategory;
        private DevExpress.XtraLayout.LayoutControlItem lciCategory;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEngineModelName;
        private DevExpress.XtraLayout.LayoutControlItem lciEngineModelName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEnginePowerKW;
        private DevExpress.XtraLayout.LayoutControlItem lciEnginePowerKW;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEnginePowerLS;
        private DevExpress.XtraLayout.LayoutControlItem lciEnginePowerLS;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEngineVolume;
        private DevExpress.XtraLayout.LayoutControlItem lciEngineVolume;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPsmSerie;
        private DevExpress.XtraLayout.LayoutControlItem lciPsmSerie;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPsmNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciPsmNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPsmIssued;
        private DevExpress.XtraLayout.LayoutControlItem lciPsmIssued;
        private DevExpress.XtraEditors.DateEdit edPsmIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem lciPsmIssueDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edSvrSerie;
        private DevExpress.XtraLayout.LayoutControlItem lciSvrSerie;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edSvrNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciSvrNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edSvrIssued;
        private DevExpress.XtraLayout.LayoutControlItem lciSvrIssued;
        private DevExpress.XtraEditors.DateEdit edSvrIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem lciSvrIssueDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOsagoSerie;
        private DevExpress.XtraLayout.LayoutControlItem lciOsagoSerie;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOsagoNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciOsagoNumber;
        private DevExpress.XtraEditors.DateEdit edOsagoStartDate;
        private DevExpress.XtraLayout.LayoutControlItem lciOsagoStartDate;
        private DevExpress.XtraEditors.DateEdit edOsagoEndDate;
        private DevExpress.XtraLayout.LayoutControlItem lciOsagoEndDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOsagoInsuranceCompany;
        private DevExpress.XtraLayout.LayoutControlItem lciOsagoInsuranceCompany;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edLeasingNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciLeasingNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edLeasingCompany;
        private DevExpress.XtraLayout.LayoutControlItem lciLeasingCompany;
        private DevExpress.XtraEditors.DateEdit edLeasingBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem lciLeasingBeginDate;
        private DevExpress.XtraEditors.DateEdit edLeasingEndDate;
        private DevExpress.XtraLayout.LayoutControlItem lciLeasingEndDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edLeasingRegion;
        private DevExpress.XtraLayout.LayoutControlItem lciLeasingRegion;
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
            this.edPguId = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPguId = new DevExpress.XtraLayout.LayoutControlItem();
            this.edCarName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciCarName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edMark = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciMark = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOriginFactory = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOriginFactory = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIssueYear = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciIssueYear = new DevExpress.XtraLayout.LayoutControlItem();
            this.edVIN = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciVIN = new DevExpress.XtraLayout.LayoutControlItem();
            this.edGrz = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciGrz = new DevExpress.XtraLayout.LayoutControlItem();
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
            this.edColor = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.edCategory = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciCategory = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEngineModelName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEngineModelName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEnginePowerKW = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEnginePowerKW = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEnginePowerLS = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEnginePowerLS = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEngineVolume = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEngineVolume = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPsmSerie = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPsmSerie = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPsmNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPsmNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPsmIssued = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPsmIssued = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPsmIssueDate = new DevExpress.XtraEditors.DateEdit();
            this.lciPsmIssueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSvrSerie = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciSvrSerie = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSvrNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciSvrNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSvrIssued = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciSvrIssued = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSvrIssueDate = new DevExpress.XtraEditors.DateEdit();
            this.lciSvrIssueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOsagoSerie = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOsagoSerie = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOsagoNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOsagoNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOsagoStartDate = new DevExpress.XtraEditors.DateEdit();
            this.lciOsagoStartDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOsagoEndDate = new DevExpress.XtraEditors.DateEdit();
            this.lciOsagoEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOsagoInsuranceCompany = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOsagoInsuranceCompany = new DevExpress.XtraLayout.LayoutControlItem();
            this.edLeasingNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciLeasingNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edLeasingCompany = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciLeasingCompany = new DevExpress.XtraLayout.LayoutControlItem();
            this.edLeasingBeginDate = new DevExpress.XtraEditors.DateEdit();
            this.lciLeasingBeginDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edLeasingEndDate = new DevExpress.XtraEditors.DateEdit();
            this.lciLeasingEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edLeasingRegion = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciLeasingRegion = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.EPGUCarRegistrationStatement);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.EPGU.ViewModels.EPGUCarRegistrationStatementEditViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edPguId);
            this.layoutControl1.Controls.Add(this.edCarName);
            this.layoutControl1.Controls.Add(this.edMark);
            this.layoutControl1.Controls.Add(this.edOriginFactory);
            this.layoutControl1.Controls.Add(this.edIssueYear);
            this.layoutControl1.Controls.Add(this.edVIN);
            this.layoutControl1.Controls.Add(this.edGrz);
            this.layoutControl1.Controls.Add(this.edWorkNumber);
            this.layoutControl1.Controls.Add(this.edEngineNumber);
            this.layoutControl1.Controls.Add(this.edTransmissionNumber);
            this.layoutControl1.Controls.Add(this.edMainAxleNumber);
            this.layoutControl1.Controls.Add(this.edOtherAxleNumbers);
            this.layoutControl1.Controls.Add(this.edColor);
            this.layoutControl1.Controls.Add(this.edCategory);
            this.layoutControl1.Controls.Add(this.edEngineModelName);
            this.layoutControl1.Controls.Add(this.edEnginePowerKW);
            this.layoutControl1.Controls.Add(this.edEnginePowerLS);
            this.layoutControl1.Controls.Add(this.edEngineVolume);
            this.layoutControl1.Controls.Add(this.edPsmSerie);
            this.layoutControl1.Controls.Add(this.edPsmNumber);
            this.layoutControl1.Controls.Add(this.edPsmIssued);
            this.layoutControl1.Controls.Add(this.edPsmIssueDate);
            this.layoutControl1.Controls.Add(this.edSvrSerie);
            this.layoutControl1.Controls.Add(this.edSvrNumber);
            this.layoutControl1.Controls.Add(this.edSvrIssued);
            this.layoutControl1.Controls.Add(this.edSvrIssueDate);
            this.layoutControl1.Controls.Add(this.edOsagoSerie);
            this.layoutControl1.Controls.Add(this.edOsagoNumber);
            this.layoutControl1.Controls.Add(this.edOsagoStartDate);
            this.layoutControl1.Controls.Add(this.edOsagoEndDate);
            this.layoutControl1.Controls.Add(this.edOsagoInsuranceCompany);
            this.layoutControl1.Controls.Add(this.edLeasingNumber);
            this.layoutControl1.Controls.Add(this.edLeasingCompany);
            this.layoutControl1.Controls.Add(this.edLeasingBeginDate);
            this.layoutControl1.Controls.Add(this.edLeasingEndDate);
            this.layoutControl1.Controls.Add(this.edLeasingRegion);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPguId,
            this.lciCarName,
            this.lciMark,
            this.lciOriginFactory,
            this.lciIssueYear,
            this.lciVIN,
            this.lciGrz,
            this.lciWorkNumber,
            this.lciEngineNumber,
            this.lciTransmissionNumber,
            this.lciMainAxleNumber,
            this.lciOtherAxleNumbers,
            this.lciColor,
            this.lciCategory,
            this.lciEngineModelName,
            this.lciEnginePowerKW,
            this.lciEnginePowerLS,
            this.lciEngineVolume,
            this.lciPsmSerie,
            this.lciPsmNumber,
            this.lciPsmIssued,
            this.lciPsmIssueDate,
            this.lciSvrSerie,
            this.lciSvrNumber,
            this.lciSvrIssued,
            this.lciSvrIssueDate,
            this.lciOsagoSerie,
            this.lciOsagoNumber,
            this.lciOsagoStartDate,
            this.lciOsagoEndDate,
            this.lciOsagoInsuranceCompany,
            this.lciLeasingNumber,
            this.lciLeasingCompany,
            this.lciLeasingBeginDate,
            this.lciLeasingEndDate,
            this.lciLeasingRegion
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edPguId
            // 
            this.edPguId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PguId", true));
            this.edPguId.Name = "edPguId";
            this.edPguId.StyleController = this.layoutControl1;
            this.edPguId.TabIndex = 0;
            // 
            // lciPguId
            // 
            this.lciPguId.Control = this.edPguId;
            this.lciPguId.Location = new System.Drawing.Point(0, 0);
            this.lciPguId.Name = "lciPguId";
            this.lciPguId.Size = new System.Drawing.Size(380, 24);
            this.lciPguId.Text = "Номер заявления";
            this.lciPguId.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edCarName
            // 
            this.edCarName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "CarName", true));
            this.edCarName.Name = "edCarName";
            this.edCarName.StyleController = this.layoutControl1;
            this.edCarName.TabIndex = 1;
            // 
            // lciCarName
            // 
            this.lciCarName.Control = this.edCarName;
            this.lciCarName.Location = new System.Drawing.Point(0, 24);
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
            this.edMark.TabIndex = 2;
            // 
            // lciMark
            // 
            this.lciMark.Control = this.edMark;
            this.lciMark.Location = new System.Drawing.Point(0, 48);
            this.lciMark.Name = "lciMark";
            this.lciMark.Size = new System.Drawing.Size(380, 24);
            this.lciMark.Text = "Марка";
            this.lciMark.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOriginFactory
            // 
            this.edOriginFactory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OriginFactory", true));
            this.edOriginFactory.Name = "edOriginFactory";
            this.edOriginFactory.StyleController = this.layoutControl1;
            this.edOriginFactory.TabIndex = 3;
            // 
            // lciOriginFactory
            // 
            this.lciOriginFactory.Control = this.edOriginFactory;
            this.lciOriginFactory.Location = new System.Drawing.Point(0, 72);
            this.lciOriginFactory.Name = "lciOriginFactory";
            this.lciOriginFactory.Size = new System.Drawing.Size(380, 24);
            this.lciOriginFactory.Text = "Завод-изготовитель";
            this.lciOriginFactory.TextSize = new System.Drawing.Size(130, 13);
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
            // edVIN
            // 
            this.edVIN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "VIN", true));
            this.edVIN.Name = "edVIN";
            this.edVIN.StyleController = this.layoutControl1;
            this.edVIN.TabIndex = 5;
            // 
            // lciVIN
            // 
            this.lciVIN.Control = this.edVIN;
            this.lciVIN.Location = new System.Drawing.Point(0, 120);
            this.lciVIN.Name = "lciVIN";
            this.lciVIN.Size = new System.Drawing.Size(380, 24);
            this.lciVIN.Text = "VIN";
            this.lciVIN.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edGrz
            // 
            this.edGrz.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Grz", true));
            this.edGrz.Name = "edGrz";
            this.edGrz.StyleController = this.layoutControl1;
            this.edGrz.TabIndex = 6;
            // 
            // lciGrz
            // 
            this.lciGrz.Control = this.edGrz;
            this.lciGrz.Location = new System.Drawing.Point(0, 144);
            this.lciGrz.Name = "lciGrz";
            this.lciGrz.Size = new System.Drawing.Size(380, 24);
            this.lciGrz.Text = "ГРЗ";
            this.lciGrz.TextSize = new System.Drawing.Size(130, 13);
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
            // edColor
            // 
            this.edColor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Color", true));
            this.edColor.Name = "edColor";
            this.edColor.StyleController = this.layoutControl1;
            this.edColor.TabIndex = 12;
            // 
            // lciColor
            // 
            this.lciColor.Control = this.edColor;
            this.lciColor.Location = new System.Drawing.Point(0, 288);
            this.lciColor.Name = "lciColor";
            this.lciColor.Size = new System.Drawing.Size(380, 24);
            this.lciColor.Text = "Цвет";
            this.lciColor.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edCategory
            // 
            this.edCategory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "CategoryCode", true));
            this.edCategory.Name = "edCategory";
            this.edCategory.StyleController = this.layoutControl1;
            this.edCategory.TabIndex = 13;
            // 
            // lciCategory
            // 
            this.lciCategory.Control = this.edCategory;
            this.lciCategory.Location = new System.Drawing.Point(0, 312);
            this.lciCategory.Name = "lciCategory";
            this.lciCategory.Size = new System.Drawing.Size(380, 24);
            this.lciCategory.Text = "Категория";
            this.lciCategory.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edEngineModelName
            // 
            this.edEngineModelName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EngineModelName", true));
            this.edEngineModelName.Name = "edEngineModelName";
            this.edEngineModelName.StyleController = this.layoutControl1;
            this.edEngineModelName.TabIndex = 14;
            // 
            // lciEngineModelName
            // 
            this.lciEngineModelName.Control = this.edEngineModelName;
            this.lciEngineModelName.Location = new System.Drawing.Point(0, 336);
            this.lciEngineModelName.Name = "lciEngineModelName";
            this.lciEngineModelName.Size = new System.Drawing.Size(380, 24);
            this.lciEngineModelName.Text = "Модель двигателя";
            this.lciEngineModelName.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edEnginePowerKW
            // 
            this.edEnginePowerKW.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EnginePowerKW", true));
            this.edEnginePowerKW.Name = "edEnginePowerKW";
            this.edEnginePowerKW.StyleController = this.layoutControl1;
            this.edEnginePowerKW.TabIndex = 15;
            // 
            // lciEnginePowerKW
            // 
            this.lciEnginePowerKW.Control = this.edEnginePowerKW;
            this.lciEnginePowerKW.Location = new System.Drawing.Point(0, 360);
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
            this.edEnginePowerLS.TabIndex = 16;
            // 
            // lciEnginePowerLS
            // 
            this.lciEnginePowerLS.Control = this.edEnginePowerLS;
            this.lciEnginePowerLS.Location = new System.Drawing.Point(0, 384);
            this.lciEnginePowerLS.Name = "lciEnginePowerLS";
            this.lciEnginePowerLS.Size = new System.Drawing.Size(380, 24);
            this.lciEnginePowerLS.Text = "Мощность, л.с.";
            this.lciEnginePowerLS.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edEngineVolume
            // 
            this.edEngineVolume.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EngineVolume", true));
            this.edEngineVolume.Name = "edEngineVolume";
            this.edEngineVolume.StyleController = this.layoutControl1;
            this.edEngineVolume.TabIndex = 17;
            // 
            // lciEngineVolume
            // 
            this.lciEngineVolume.Control = this.edEngineVolume;
            this.lciEngineVolume.Location = new System.Drawing.Point(0, 408);
            this.lciEngineVolume.Name = "lciEngineVolume";
            this.lciEngineVolume.Size = new System.Drawing.Size(380, 24);
            this.lciEngineVolume.Text = "Рабочий объём";
            this.lciEngineVolume.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edPsmSerie
            // 
            this.edPsmSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PsmSerie", true));
            this.edPsmSerie.Name = "edPsmSerie";
            this.edPsmSerie.StyleController = this.layoutControl1;
            this.edPsmSerie.TabIndex = 18;
            // 
            // lciPsmSerie
            // 
            this.lciPsmSerie.Control = this.edPsmSerie;
            this.lciPsmSerie.Location = new System.Drawing.Point(380, 0);
            this.lciPsmSerie.Name = "lciPsmSerie";
            this.lciPsmSerie.Size = new System.Drawing.Size(380, 24);
            this.lciPsmSerie.Text = "Серия ПСМ";
            this.lciPsmSerie.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edPsmNumber
            // 
            this.edPsmNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PsmNumber", true));
            this.edPsmNumber.Name = "edPsmNumber";
            this.edPsmNumber.StyleController = this.layoutControl1;
            this.edPsmNumber.TabIndex = 19;
            // 
            // lciPsmNumber
            // 
            this.lciPsmNumber.Control = this.edPsmNumber;
            this.lciPsmNumber.Location = new System.Drawing.Point(380, 24);
            this.lciPsmNumber.Name = "lciPsmNumber";
            this.lciPsmNumber.Size = new System.Drawing.Size(380, 24);
            this.lciPsmNumber.Text = "Номер ПСМ";
            this.lciPsmNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edPsmIssued
            // 
            this.edPsmIssued.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PsmIssued", true));
            this.edPsmIssued.Name = "edPsmIssued";
            this.edPsmIssued.StyleController = this.layoutControl1;
            this.edPsmIssued.TabIndex = 20;
            // 
            // lciPsmIssued
            // 
            this.lciPsmIssued.Control = this.edPsmIssued;
            this.lciPsmIssued.Location = new System.Drawing.Point(380, 48);
            this.lciPsmIssued.Name = "lciPsmIssued";
            this.lciPsmIssued.Size = new System.Drawing.Size(380, 24);
            this.lciPsmIssued.Text = "ПСМ выдан";
            this.lciPsmIssued.TextSize = new System.Drawing.Size(130, 13);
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
            this.lciPsmIssueDate.Location = new System.Drawing.Point(380, 72);
            this.lciPsmIssueDate.Name = "lciPsmIssueDate";
            this.lciPsmIssueDate.Size = new System.Drawing.Size(380, 24);
            this.lciPsmIssueDate.Text = "Дата выдачи ПСМ";
            this.lciPsmIssueDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edSvrSerie
            // 
            this.edSvrSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SvrSerie", true));
            this.edSvrSerie.Name = "edSvrSerie";
            this.edSvrSerie.StyleController = this.layoutControl1;
            this.edSvrSerie.TabIndex = 22;
            // 
            // lciSvrSerie
            // 
            this.lciSvrSerie.Control = this.edSvrSerie;
            this.lciSvrSerie.Location = new System.Drawing.Point(380, 96);
            this.lciSvrSerie.Name = "lciSvrSerie";
            this.lciSvrSerie.Size = new System.Drawing.Size(380, 24);
            this.lciSvrSerie.Text = "Серия СВР";
            this.lciSvrSerie.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edSvrNumber
            // 
            this.edSvrNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SvrNumber", true));
            this.edSvrNumber.Name = "edSvrNumber";
            this.edSvrNumber.StyleController = this.layoutControl1;
            this.edSvrNumber.TabIndex = 23;
            // 
            // lciSvrNumber
            // 
            this.lciSvrNumber.Control = this.edSvrNumber;
            this.lciSvrNumber.Location = new System.Drawing.Point(380, 120);
            this.lciSvrNumber.Name = "lciSvrNumber";
            this.lciSvrNumber.Size = new System.Drawing.Size(380, 24);
            this.lciSvrNumber.Text = "Номер СВР";
            this.lciSvrNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edSvrIssued
            // 
            this.edSvrIssued.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SvrIssued", true));
            this.edSvrIssued.Name = "edSvrIssued";
            this.edSvrIssued.StyleController = this.layoutControl1;
            this.edSvrIssued.TabIndex = 24;
            // 
            // lciSvrIssued
            // 
            this.lciSvrIssued.Control = this.edSvrIssued;
            this.lciSvrIssued.Location = new System.Drawing.Point(380, 144);
            this.lciSvrIssued.Name = "lciSvrIssued";
            this.lciSvrIssued.Size = new System.Drawing.Size(380, 24);
            this.lciSvrIssued.Text = "СВР выдано";
            this.lciSvrIssued.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edSvrIssueDate
            // 
            this.edSvrIssueDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SvrIssueDate", true));
            this.edSvrIssueDate.Name = "edSvrIssueDate";
            this.edSvrIssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edSvrIssueDate.StyleController = this.layoutControl1;
            this.edSvrIssueDate.TabIndex = 25;
            // 
            // lciSvrIssueDate
            // 
            this.lciSvrIssueDate.Control = this.edSvrIssueDate;
            this.lciSvrIssueDate.Location = new System.Drawing.Point(380, 168);
            this.lciSvrIssueDate.Name = "lciSvrIssueDate";
            this.lciSvrIssueDate.Size = new System.Drawing.Size(380, 24);
            this.lciSvrIssueDate.Text = "Дата выдачи СВР";
            this.lciSvrIssueDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOsagoSerie
            // 
            this.edOsagoSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OsagoSerie", true));
            this.edOsagoSerie.Name = "edOsagoSerie";
            this.edOsagoSerie.StyleController = this.layoutControl1;
            this.edOsagoSerie.TabIndex = 26;
            // 
            // lciOsagoSerie
            // 
            this.lciOsagoSerie.Control = this.edOsagoSerie;
            this.lciOsagoSerie.Location = new System.Drawing.Point(380, 192);
            this.lciOsagoSerie.Name = "lciOsagoSerie";
            this.lciOsagoSerie.Size = new System.Drawing.Size(380, 24);
            this.lciOsagoSerie.Text = "Серия полиса ОСАГО";
            this.lciOsagoSerie.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOsagoNumber
            // 
            this.edOsagoNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OsagoNumber", true));
            this.edOsagoNumber.Name = "edOsagoNumber";
            this.edOsagoNumber.StyleController = this.layoutControl1;
            this.edOsagoNumber.TabIndex = 27;
            // 
            // lciOsagoNumber
            // 
            this.lciOsagoNumber.Control = this.edOsagoNumber;
            this.lciOsagoNumber.Location = new System.Drawing.Point(380, 216);
            this.lciOsagoNumber.Name = "lciOsagoNumber";
            this.lciOsagoNumber.Size = new System.Drawing.Size(380, 24);
            this.lciOsagoNumber.Text = "Номер полиса ОСАГО";
            this.lciOsagoNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOsagoStartDate
            // 
            this.edOsagoStartDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OsagoStartDate", true));
            this.edOsagoStartDate.Name = "edOsagoStartDate";
            this.edOsagoStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edOsagoStartDate.StyleController = this.layoutControl1;
            this.edOsagoStartDate.TabIndex = 28;
            // 
            // lciOsagoStartDate
            // 
            this.lciOsagoStartDate.Control = this.edOsagoStartDate;
            this.lciOsagoStartDate.Location = new System.Drawing.Point(380, 240);
            this.lciOsagoStartDate.Name = "lciOsagoStartDate";
            this.lciOsagoStartDate.Size = new System.Drawing.Size(380, 24);
            this.lciOsagoStartDate.Text = "ОСАГО с";
            this.lciOsagoStartDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOsagoEndDate
            // 
            this.edOsagoEndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OsagoEndDate", true));
            this.edOsagoEndDate.Name = "edOsagoEndDate";
            this.edOsagoEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edOsagoEndDate.StyleController = this.layoutControl1;
            this.edOsagoEndDate.TabIndex = 29;
            // 
            // lciOsagoEndDate
            // 
            this.lciOsagoEndDate.Control = this.edOsagoEndDate;
            this.lciOsagoEndDate.Location = new System.Drawing.Point(380, 264);
            this.lciOsagoEndDate.Name = "lciOsagoEndDate";
            this.lciOsagoEndDate.Size = new System.Drawing.Size(380, 24);
            this.lciOsagoEndDate.Text = "ОСАГО по";
            this.lciOsagoEndDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOsagoInsuranceCompany
            // 
            this.edOsagoInsuranceCompany.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OsagoInsuranceCompany", true));
            this.edOsagoInsuranceCompany.Name = "edOsagoInsuranceCompany";
            this.edOsagoInsuranceCompany.StyleController = this.layoutControl1;
            this.edOsagoInsuranceCompany.TabIndex = 30;
            // 
            // lciOsagoInsuranceCompany
            // 
            this.lciOsagoInsuranceCompany.Control = this.edOsagoInsuranceCompany;
            this.lciOsagoInsuranceCompany.Location = new System.Drawing.Point(380, 288);
            this.lciOsagoInsuranceCompany.Name = "lciOsagoInsuranceCompany";
            this.lciOsagoInsuranceCompany.Size = new System.Drawing.Size(380, 24);
            this.lciOsagoInsuranceCompany.Text = "Страховая компания";
            this.lciOsagoInsuranceCompany.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edLeasingNumber
            // 
            this.edLeasingNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "LeasingNumber", true));
            this.edLeasingNumber.Name = "edLeasingNumber";
            this.edLeasingNumber.StyleController = this.layoutControl1;
            this.edLeasingNumber.TabIndex = 31;
            // 
            // lciLeasingNumber
            // 
            this.lciLeasingNumber.Control = this.edLeasingNumber;
            this.lciLeasingNumber.Location = new System.Drawing.Point(380, 312);
            this.lciLeasingNumber.Name = "lciLeasingNumber";
            this.lciLeasingNumber.Size = new System.Drawing.Size(380, 24);
            this.lciLeasingNumber.Text = "Договор лизинга";
            this.lciLeasingNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edLeasingCompany
            // 
            this.edLeasingCompany.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "LeasingCompany", true));
            this.edLeasingCompany.Name = "edLeasingCompany";
            this.edLeasingCompany.StyleController = this.layoutControl1;
            this.edLeasingCompany.TabIndex = 32;
            // 
            // lciLeasingCompany
            // 
            this.lciLeasingCompany.Control = this.edLeasingCompany;
            this.lciLeasingCompany.Location = new System.Drawing.Point(380, 336);
            this.lciLeasingCompany.Name = "lciLeasingCompany";
            this.lciLeasingCompany.Size = new System.Drawing.Size(380, 24);
            this.lciLeasingCompany.Text = "Лизинговая компания";
            this.lciLeasingCompany.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edLeasingBeginDate
            // 
            this.edLeasingBeginDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "LeasingBeginDate", true));
            this.edLeasingBeginDate.Name = "edLeasingBeginDate";
            this.edLeasingBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edLeasingBeginDate.StyleController = this.layoutControl1;
            this.edLeasingBeginDate.TabIndex = 33;
            // 
            // lciLeasingBeginDate
            // 
            this.lciLeasingBeginDate.Control = this.edLeasingBeginDate;
            this.lciLeasingBeginDate.Location = new System.Drawing.Point(380, 360);
            this.lciLeasingBeginDate.Name = "lciLeasingBeginDate";
            this.lciLeasingBeginDate.Size = new System.Drawing.Size(380, 24);
            this.lciLeasingBeginDate.Text = "Лизинг с";
            this.lciLeasingBeginDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edLeasingEndDate
            // 
            this.edLeasingEndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "LeasingEndDate", true));
            this.edLeasingEndDate.Name = "edLeasingEndDate";
            this.edLeasingEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edLeasingEndDate.StyleController = this.layoutControl1;
            this.edLeasingEndDate.TabIndex = 34;
            // 
            // lciLeasingEndDate
            // 
            this.lciLeasingEndDate.Control = this.edLeasingEndDate;
            this.lciLeasingEndDate.Location = new System.Drawing.Point(380, 384);
            this.lciLeasingEndDate.Name = "lciLeasingEndDate";
            this.lciLeasingEndDate.Size = new System.Drawing.Size(380, 24);
            this.lciLeasingEndDate.Text = "Лизинг по";
            this.lciLeasingEndDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edLeasingRegion
            // 
            this.edLeasingRegion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "LeasingRegion", true));
            this.edLeasingRegion.Name = "edLeasingRegion";
            this.edLeasingRegion.StyleController = this.layoutControl1;
            this.edLeasingRegion.TabIndex = 35;
            // 
            // lciLeasingRegion
            // 
            this.lciLeasingRegion.Control = this.edLeasingRegion;
            this.lciLeasingRegion.Location = new System.Drawing.Point(380, 408);
            this.lciLeasingRegion.Name = "lciLeasingRegion";
            this.lciLeasingRegion.Size = new System.Drawing.Size(380, 24);
            this.lciLeasingRegion.Text = "Регион лизинга";
            this.lciLeasingRegion.TextSize = new System.Drawing.Size(130, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(780, 36);
            this.editFormButtonsControl1.TabIndex = 36;
            // 
            // EPGUCarRegistrationStatementEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 488);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "EPGUCarRegistrationStatementEditWinForm";
            this.Text = "Заявление о регистрации с портала госуслуг";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
