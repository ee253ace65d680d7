namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class PersonEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit edIsJuridical;
        private DevExpress.XtraLayout.LayoutControlItem lciIsJuridical;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edSurname;
        private DevExpress.XtraLayout.LayoutControlItem lciSurname;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edFirstname;
        private DevExpress.XtraLayout.LayoutControlItem lciFirstname;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edMiddlename;
        private DevExpress.XtraLayout.LayoutControlItem lciMiddlename;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit edBirthDate;
        private DevExpress.XtraLayout.LayoutControlItem lciBirthDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edBirthplace;
        private DevExpress.XtraLayout.LayoutControlItem lciBirthplace;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit edPhysicalPersonTypeId;
        private DevExpress.XtraLayout.LayoutControlItem lciPhysicalPersonTypeId;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOgrnip;
        private DevExpress.XtraLayout.LayoutControlItem lciOgrnip;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit edIdentityDocumentTypeId;
        private DevExpress.XtraLayout.LayoutControlItem lciIdentityDocumentTypeId;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edIdentityDocumentNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciIdentityDocumentNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edIdentityDocumentIssued;
        private DevExpress.XtraLayout.LayoutControlItem lciIdentityDocumentIssued;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit edIdentityDocumentIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem lciIdentityDocumentIssueDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edIdentityDocumentIssuedCode;
        private DevExpress.XtraLayout.LayoutControlItem lciIdentityDocumentIssuedCode;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edKpp;
        private DevExpress.XtraLayout.LayoutControlItem lciKpp;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOgrn;
        private DevExpress.XtraLayout.LayoutControlItem lciOgrn;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edInn;
        private DevExpress.XtraLayout.LayoutControlItem lciInn;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPhoneNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciPhoneNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEmail;
        private DevExpress.XtraLayout.LayoutControlItem lciEmail;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edZipCode;
        private DevExpress.XtraLayout.LayoutControlItem lciZipCode;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit edRegionId;
        private DevExpress.XtraLayout.LayoutControlItem lciRegionId;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edRegionDistrict;
        private DevExpress.XtraLayout.LayoutControlItem lciRegionDistrict;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edCity;
        private DevExpress.XtraLayout.LayoutControlItem lciCity;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edVillage;
        private DevExpress.XtraLayout.LayoutControlItem lciVillage;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edStreet;
        private DevExpress.XtraLayout.LayoutControlItem lciStreet;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edHouseNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciHouseNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edBuilding;
        private DevExpress.XtraLayout.LayoutControlItem lciBuilding;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edApartmentNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciApartmentNumber;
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
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.edIsJuridical = new DevExpress.XtraEditors.CheckEdit();
            this.lciIsJuridical = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSurname = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciSurname = new DevExpress.XtraLayout.LayoutControlItem();
            this.edFirstname = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciFirstname = new DevExpress.XtraLayout.LayoutControlItem();
            this.edMiddlename = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciMiddlename = new DevExpress.XtraLayout.LayoutControlItem();
            this.edBirthDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lciBirthDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edBirthplace = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciBirthplace = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPhysicalPersonTypeId = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.lciPhysicalPersonTypeId = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOgrnip = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOgrnip = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIdentityDocumentTypeId = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.lciIdentityDocumentTypeId = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIdentityDocumentNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciIdentityDocumentNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIdentityDocumentIssued = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciIdentityDocumentIssued = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIdentityDocumentIssueDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lciIdentityDocumentIssueDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edIdentityDocumentIssuedCode = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciIdentityDocumentIssuedCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.edName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edKpp = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciKpp = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOgrn = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOgrn = new DevExpress.XtraLayout.LayoutControlItem();
            this.edInn = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciInn = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPhoneNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPhoneNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEmail = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.edZipCode = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciZipCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.edRegionId = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.lciRegionId = new DevExpress.XtraLayout.LayoutControlItem();
            this.edRegionDistrict = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciRegionDistrict = new DevExpress.XtraLayout.LayoutControlItem();
            this.edCity = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciCity = new DevExpress.XtraLayout.LayoutControlItem();
            this.edVillage = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciVillage = new DevExpress.XtraLayout.LayoutControlItem();
            this.edStreet = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciStreet = new DevExpress.XtraLayout.LayoutControlItem();
            this.edHouseNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciHouseNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edBuilding = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciBuilding = new DevExpress.XtraLayout.LayoutControlItem();
            this.edApartmentNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciApartmentNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.ViewModels.PersonEditViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edIsJuridical);
            this.layoutControl1.Controls.Add(this.edSurname);
            this.layoutControl1.Controls.Add(this.edFirstname);
            this.layoutControl1.Controls.Add(this.edMiddlename);
            this.layoutControl1.Controls.Add(this.edBirthDate);
            this.layoutControl1.Controls.Add(this.edBirthplace);
            this.layoutControl1.Controls.Add(this.edPhysicalPersonTypeId);
            this.layoutControl1.Controls.Add(this.edOgrnip);
            this.layoutControl1.Controls.Add(this.edIdentityDocumentTypeId);
            this.layoutControl1.Controls.Add(this.edIdentityDocumentNumber);
            this.layoutControl1.Controls.Add(this.edIdentityDocumentIssued);
            this.layoutControl1.Controls.Add(this.edIdentityDocumentIssueDate);
            this.layoutControl1.Controls.Add(this.edIdentityDocumentIssuedCode);
            this.layoutControl1.Controls.Add(this.edName);
            this.layoutControl1.Controls.Add(this.edKpp);
            this.layoutControl1.Controls.Add(this.edOgrn);
            this.layoutControl1.Controls.Add(this.edInn);
            this.layoutControl1.Controls.Add(this.edPhoneNumber);
            this.layoutControl1.Controls.Add(this.edEmail);
            this.layoutControl1.Controls.Add(this.edZipCode);
            this.layoutControl1.Controls.Add(this.edRegionId);
            this.layoutControl1.Controls.Add(this.edRegionDistrict);
            this.layoutControl1.Controls.Add(this.edCity);
            this.layoutControl1.Controls.Add(this.edVillage);
            this.layoutControl1.Controls.Add(this.edStreet);
            this.layoutControl1.Controls.Add(this.edHouseNumber);
            this.layoutControl1.Controls.Add(this.edBuilding);
            this.layoutControl1.Controls.Add(this.edApartmentNumber);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciIsJuridical,
            this.lciSurname,
            this.lciFirstname,
            this.lciMiddlename,
            this.lciBirthDate,
            this.lciBirthplace,
            this.lciPhysicalPersonTypeId,
            this.lciOgrnip,
            this.lciIdentityDocumentTypeId,
            this.lciIdentityDocumentNumber,
            this.lciIdentityDocumentIssued,
            this.lciIdentityDocumentIssueDate,
            this.lciIdentityDocumentIssuedCode,
            this.lciName,
            this.lciKpp,
            this.lciOgrn,
            this.lciInn,
            this.lciPhoneNumber,
            this.lciEmail,
            this.lciZipCode,
            this.lciRegionId,
            this.lciRegionDistrict,
            this.lciCity,
            this.lciVillage,
            this.lciStreet,
            this.lciHouseNumber,
            this.lciBuilding,
            this.lciApartmentNumber
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edIsJuridical
            // 
            this.edIsJuridical.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsJuridical", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edIsJuridical.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "CanChangeKind", true));
            this.edIsJuridical.Properties.Caption = "Юридическое лицо";
            this.edIsJuridical.Name = "edIsJuridical";
            this.edIsJuridical.StyleController = this.layoutControl1;
            this.edIsJuridical.TabIndex = 0;
            // 
            // lciIsJuridical
            // 
            this.lciIsJuridical.Control = this.edIsJuridical;
            this.lciIsJuridical.Location = new System.Drawing.Point(0, 0);
            this.lciIsJuridical.Name = "lciIsJuridical";
            this.lciIsJuridical.Size = new System.Drawing.Size(494, 24);
            this.lciIsJuridical.Text = " ";
            this.lciIsJuridical.TextVisible = false;
            this.lciIsJuridical.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edSurname
            // 
            this.edSurname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Surname", true));
            this.edSurname.Name = "edSurname";
            this.edSurname.StyleController = this.layoutControl1;
            this.edSurname.TabIndex = 1;
            // 
            // lciSurname
            // 
            this.lciSurname.Control = this.edSurname;
            this.lciSurname.Location = new System.Drawing.Point(0, 24);
            this.lciSurname.Name = "lciSurname";
            this.lciSurname.Size = new System.Drawing.Size(494, 24);
            this.lciSurname.Text = "Фамилия";
            this.lciSurname.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edFirstname
            // 
            this.edFirstname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Firstname", true));
            this.edFirstname.Name = "edFirstname";
            this.edFirstname.StyleController = this.layoutControl1;
            this.edFirstname.TabIndex = 2;
            // 
            // lciFirstname
            // 
            this.lciFirstname.Control = this.edFirstname;
            this.lciFirstname.Location = new System.Drawing.Point(0, 48);
            this.lciFirstname.Name = "lciFirstname";
            this.lciFirstname.Size = new System.Drawing.Size(494, 24);
            this.lciFirstname.Text = "Имя";
            this.lciFirstname.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edMiddlename
            // 
            this.edMiddlename.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Middlename", true));
            this.edMiddlename.Name = "edMiddlename";
            this.edMiddlename.StyleController = this.layoutControl1;
            this.edMiddlename.TabIndex = 3;
            // 
            // lciMiddlename
            // 
            this.lciMiddlename.Control = this.edMiddlename;
            this.lciMiddlename.Location = new System.Drawing.Point(0, 72);
            this.lciMiddlename.Name = "lciMiddlename";
            this.lciMiddlename.Size = new System.Drawing.Size(494, 24);
            this.lciMiddlename.Text = "Отчество";
            this.lciMiddlename.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edBirthDate
            // 
            this.edBirthDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "BirthDate", true));
            this.edBirthDate.Name = "edBirthDate";
            this.edBirthDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edBirthDate.StyleController = this.layoutControl1;
            this.edBirthDate.TabIndex = 4;
            // 
            // lciBirthDate
            // 
            this.lciBirthDate.Control = this.edBirthDate;
            this.lciBirthDate.Location = new System.Drawing.Point(0, 96);
            this.lciBirthDate.Name = "lciBirthDate";
            this.lciBirthDate.Size = new System.Drawing.Size(494, 24);
            this.lciBirthDate.Text = "Дата рождения";
            this.lciBirthDate.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edBirthplace
            // 
            this.edBirthplace.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Birthplace", true));
            this.edBirthplace.Name = "edBirthplace";
            this.edBirthplace.StyleController = this.layoutControl1;
            this.edBirthplace.TabIndex = 5;
            // 
            // lciBirthplace
            // 
            this.lciBirthplace.Control = this.edBirthplace;
            this.lciBirthplace.Location = new System.Drawing.Point(0, 120);
            this.lciBirthplace.Name = "lciBirthplace";
            this.lciBirthplace.Size = new System.Drawing.Size(494, 24);
            this.lciBirthplace.Text = "Место рождения";
            this.lciBirthplace.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edPhysicalPersonTypeId
            // 
            this.edPhysicalPersonTypeId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "PhysicalPersonType_Id", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edPhysicalPersonTypeId.Properties.DisplayMember = "Name";
            this.edPhysicalPersonTypeId.Properties.ValueMember = "Id";
            this.edPhysicalPersonTypeId.Properties.NullText = "";
            this.edPhysicalPersonTypeId.Name = "edPhysicalPersonTypeId";
            this.edPhysicalPersonTypeId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edPhysicalPersonTypeId.StyleController = this.layoutControl1;
            this.edPhysicalPersonTypeId.TabIndex = 6;
            // 
            // lciPhysicalPersonTypeId
            // 
            this.lciPhysicalPersonTypeId.Control = this.edPhysicalPersonTypeId;
            this.lciPhysicalPersonTypeId.Location = new System.Drawing.Point(0, 144);
            this.lciPhysicalPersonTypeId.Name = "lciPhysicalPersonTypeId";
            this.lciPhysicalPersonTypeId.Size = new System.Drawing.Size(494, 24);
            this.lciPhysicalPersonTypeId.Text = "Категория";
            this.lciPhysicalPersonTypeId.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edOgrnip
            // 
            this.edOgrnip.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Ogrnip", true));
            this.edOgrnip.Name = "edOgrnip";
            this.edOgrnip.StyleController = this.layoutControl1;
            this.edOgrnip.TabIndex = 7;
            // 
            // lciOgrnip
            // 
            this.lciOgrnip.Control = this.edOgrnip;
            this.lciOgrnip.Location = new System.Drawing.Point(0, 168);
            this.lciOgrnip.Name = "lciOgrnip";
            this.lciOgrnip.Size = new System.Drawing.Size(494, 24);
            this.lciOgrnip.Text = "ОГРНИП";
            this.lciOgrnip.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edIdentityDocumentTypeId
            // 
            this.edIdentityDocumentTypeId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IdentityDocumentType_Id", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edIdentityDocumentTypeId.Properties.DisplayMember = "Name";
            this.edIdentityDocumentTypeId.Properties.ValueMember = "Id";
            this.edIdentityDocumentTypeId.Properties.NullText = "";
            this.edIdentityDocumentTypeId.Name = "edIdentityDocumentTypeId";
            this.edIdentityDocumentTypeId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edIdentityDocumentTypeId.StyleController = this.layoutControl1;
            this.edIdentityDocumentTypeId.TabIndex = 8;
            // 
            // lciIdentityDocumentTypeId
            // 
            this.lciIdentityDocumentTypeId.Control = this.edIdentityDocumentTypeId;
            this.lciIdentityDocumentTypeId.Location = new System.Drawing.Point(0, 192);
            this.lciIdentityDocumentTypeId.Name = "lciIdentityDocumentTypeId";
            this.lciIdentityDocumentTypeId.Size = new System.Drawing.Size(494, 24);
            this.lciIdentityDocumentTypeId.Text = "Документ, удостоверяющий личность";
            this.lciIdentityDocumentTypeId.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edIdentityDocumentNumber
            // 
            this.edIdentityDocumentNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IdentityDocumentNumber", true));
            this.edIdentityDocumentNumber.Name = "edIdentityDocumentNumber";
            this.edIdentityDocumentNumber.StyleController = this.layoutControl1;
            this.edIdentityDocumentNumber.TabIndex = 9;
            // 
            // lciIdentityDocumentNumber
            // 
            this.lciIdentityDocumentNumber.Control = this.edIdentityDocumentNumber;
            this.lciIdentityDocumentNumber.Location = new System.Drawing.Point(0, 216);
            this.lciIdentityDocumentNumber.Name = "lciIdentityDocumentNumber";
            this.lciIdentityDocumentNumber.Size = new System.Drawing.Size(494, 24);
            this.lciIdentityDocumentNumber.Text = "Серия и номер документа";
            this.lciIdentityDocumentNumber.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edIdentityDocumentIssued
            // 
            this.edIdentityDocumentIssued.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IdentityDocumentIssued", true));
            this.edIdentityDocumentIssued.Name = "edIdentityDocumentIssued";
            this.edIdentityDocumentIssued.StyleController = this.layoutControl1;
            this.edIdentityDocumentIssued.TabIndex = 10;
            // 
            // lciIdentityDocumentIssued
            // 
            this.lciIdentityDocumentIssued.Control = this.edIdentityDocumentIssued;
            this.lciIdentityDocumentIssued.Location = new System.Drawing.Point(0, 240);
            this.lciIdentityDocumentIssued.Name = "lciIdentityDocumentIssued";
            this.lciIdentityDocumentIssued.Size = new System.Drawing.Size(494, 24);
            this.lciIdentityDocumentIssued.Text = "Кем выдан";
            this.lciIdentityDocumentIssued.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edIdentityDocumentIssueDate
            // 
            this.edIdentityDocumentIssueDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IdentityDocumentIssueDate", true));
            this.edIdentityDocumentIssueDate.Name = "edIdentityDocumentIssueDate";
            this.edIdentityDocumentIssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edIdentityDocumentIssueDate.StyleController = this.layoutControl1;
            this.edIdentityDocumentIssueDate.TabIndex = 11;
            // 
            // lciIdentityDocumentIssueDate
            // 
            this.lciIdentityDocumentIssueDate.Control = this.edIdentityDocumentIssueDate;
            this.lciIdentityDocumentIssueDate.Location = new System.Drawing.Point(0, 264);
            this.lciIdentityDocumentIssueDate.Name = "lciIdentityDocumentIssueDate";
            this.lciIdentityDocumentIssueDate.Size = new System.Drawing.Size(494, 24);
            this.lciIdentityDocumentIssueDate.Text = "Дата выдачи";
            this.lciIdentityDocumentIssueDate.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edIdentityDocumentIssuedCode
            // 
            this.edIdentityDocumentIssuedCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IdentityDocumentIssuedCode", true));
            this.edIdentityDocumentIssuedCode.Name = "edIdentityDocumentIssuedCode";
            this.edIdentityDocumentIssuedCode.StyleController = this.layoutControl1;
            this.edIdentityDocumentIssuedCode.TabIndex = 12;
            // 
            // lciIdentityDocumentIssuedCode
            // 
            this.lciIdentityDocumentIssuedCode.Control = this.edIdentityDocumentIssuedCode;
            this.lciIdentityDocumentIssuedCode.Location = new System.Drawing.Point(0, 288);
            this.lciIdentityDocumentIssuedCode.Name = "lciIdentityDocumentIssuedCode";
            this.lciIdentityDocumentIssuedCode.Size = new System.Drawing.Size(494, 24);
            this.lciIdentityDocumentIssuedCode.Text = "Код подразделения";
            this.lciIdentityDocumentIssuedCode.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edName
            // 
            this.edName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Name", true));
            this.edName.Name = "edName";
            this.edName.StyleController = this.layoutControl1;
            this.edName.TabIndex = 13;
            // 
            // lciName
            // 
            this.lciName.Control = this.edName;
            this.lciName.Location = new System.Drawing.Point(0, 312);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(494, 24);
            this.lciName.Text = "Наименование организации";
            this.lciName.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edKpp
            // 
            this.edKpp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Kpp", true));
            this.edKpp.Name = "edKpp";
            this.edKpp.StyleController = this.layoutControl1;
            this.edKpp.TabIndex = 14;
            // 
            // lciKpp
            // 
            this.lciKpp.Control = this.edKpp;
            this.lciKpp.Location = new System.Drawing.Point(0, 336);
            this.lciKpp.Name = "lciKpp";
            this.lciKpp.Size = new System.Drawing.Size(494, 24);
            this.lciKpp.Text = "КПП";
            this.lciKpp.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edOgrn
            // 
            this.edOgrn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Ogrn", true));
            this.edOgrn.Name = "edOgrn";
            this.edOgrn.StyleController = this.layoutControl1;
            this.edOgrn.TabIndex = 15;
            // 
            // lciOgrn
            // 
            this.lciOgrn.Control = this.edOgrn;
            this.lciOgrn.Location = new System.Drawing.Point(0, 360);
            this.lciOgrn.Name = "lciOgrn";
            this.lciOgrn.Size = new System.Drawing.Size(494, 24);
            this.lciOgrn.Text = "ОГРН";
            this.lciOgrn.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edInn
            // 
            this.edInn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Inn", true));
            this.edInn.Name = "edInn";
            this.edInn.StyleController = this.layoutControl1;
            this.edInn.TabIndex = 16;
            // 
            // lciInn
            // 
            this.lciInn.Control = this.edInn;
            this.lciInn.Location = new System.Drawing.Point(0, 384);
            this.lciInn.Name = "lciInn";
            this.lciInn.Size = new System.Drawing.Size(494, 24);
            this.lciInn.Text = "ИНН";
            this.lciInn.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edPhoneNumber
            // 
            this.edPhoneNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "PhoneNumber", true));
            this.edPhoneNumber.Name = "edPhoneNumber";
            this.edPhoneNumber.StyleController = this.layoutControl1;
            this.edPhoneNumber.TabIndex = 17;
            // 
            // lciPhoneNumber
            // 
            this.lciPhoneNumber.Control = this.edPhoneNumber;
            this.lciPhoneNumber.Location = new System.Drawing.Point(0, 408);
            this.lciPhoneNumber.Name = "lciPhoneNumber";
            this.lciPhoneNumber.Size = new System.Drawing.Size(494, 24);
            this.lciPhoneNumber.Text = "Телефон";
            this.lciPhoneNumber.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edEmail
            // 
            this.edEmail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Email", true));
            this.edEmail.Name = "edEmail";
            this.edEmail.StyleController = this.layoutControl1;
            this.edEmail.TabIndex = 18;
            // 
            // lciEmail
            // 
            this.lciEmail.Control = this.edEmail;
            this.lciEmail.Location = new System.Drawing.Point(0, 432);
            this.lciEmail.Name = "lciEmail";
            this.lciEmail.Size = new System.Drawing.Size(494, 24);
            this.lciEmail.Text = "Электронная почта";
            this.lciEmail.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edZipCode
            // 
            this.edZipCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "ZipCode", true));
            this.edZipCode.Name = "edZipCode";
            this.edZipCode.StyleController = this.layoutControl1;
            this.edZipCode.TabIndex = 19;
            // 
            // lciZipCode
            // 
            this.lciZipCode.Control = this.edZipCode;
            this.lciZipCode.Location = new System.Drawing.Point(0, 456);
            this.lciZipCode.Name = "lciZipCode";
            this.lciZipCode.Size = new System.Drawing.Size(494, 24);
            this.lciZipCode.Text = "Индекс";
            this.lciZipCode.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edRegionId
            // 
            this.edRegionId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Region_Id", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edRegionId.Properties.DisplayMember = "Name";
            this.edRegionId.Properties.ValueMember = "Id";
            this.edRegionId.Properties.NullText = "";
            this.edRegionId.Name = "edRegionId";
            this.edRegionId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edRegionId.StyleController = this.layoutControl1;
            this.edRegionId.TabIndex = 20;
            // 
            // lciRegionId
            // 
            this.lciRegionId.Control = this.edRegionId;
            this.lciRegionId.Location = new System.Drawing.Point(0, 480);
            this.lciRegionId.Name = "lciRegionId";
            this.lciRegionId.Size = new System.Drawing.Size(494, 24);
            this.lciRegionId.Text = "Регион";
            this.lciRegionId.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edRegionDistrict
            // 
            this.edRegionDistrict.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "RegionDistrict", true));
            this.edRegionDistrict.Name = "edRegionDistrict";
            this.edRegionDistrict.StyleController = this.layoutControl1;
            this.edRegionDistrict.TabIndex = 21;
            // 
            // lciRegionDistrict
            // 
            this.lciRegionDistrict.Control = this.edRegionDistrict;
            this.lciRegionDistrict.Location = new System.Drawing.Point(0, 504);
            this.lciRegionDistrict.Name = "lciRegionDistrict";
            this.lciRegionDistrict.Size = new System.Drawing.Size(494, 24);
            this.lciRegionDistrict.Text = "Район";
            this.lciRegionDistrict.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edCity
            // 
            this.edCity.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "City", true));
            this.edCity.Name = "edCity";
            this.edCity.StyleController = this.layoutControl1;
            this.edCity.TabIndex = 22;
            // 
            // lciCity
            // 
            this.lciCity.Control = this.edCity;
            this.lciCity.Location = new System.Drawing.Point(0, 528);
            this.lciCity.Name = "lciCity";
            this.lciCity.Size = new System.Drawing.Size(494, 24);
            this.lciCity.Text = "Город";
            this.lciCity.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edVillage
            // 
            this.edVillage.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Village", true));
            this.edVillage.Name = "edVillage";
            this.edVillage.StyleController = this.layoutControl1;
            this.edVillage.TabIndex = 23;
            // 
            // lciVillage
            // 
            this.lciVillage.Control = this.edVillage;
            this.lciVillage.Location = new System.Drawing.Point(0, 552);
            this.lciVillage.Name = "lciVillage";
            this.lciVillage.Size = new System.Drawing.Size(494, 24);
            this.lciVillage.Text = "Населенный пункт";
            this.lciVillage.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edStreet
            // 
            this.edStreet.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Street", true));
            this.edStreet.Name = "edStreet";
            this.edStreet.StyleController = this.layoutControl1;
            this.edStreet.TabIndex = 24;
            // 
            // lciStreet
            // 
            this.lciStreet.Control = this.edStreet;
            this.lciStreet.Location = new System.Drawing.Point(0, 576);
            this.lciStreet.Name = "lciStreet";
            this.lciStreet.Size = new System.Drawing.Size(494, 24);
            this.lciStreet.Text = "Улица";
            this.lciStreet.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edHouseNumber
            // 
            this.edHouseNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "HouseNumber", true));
            this.edHouseNumber.Name = "edHouseNumber";
            this.edHouseNumber.StyleController = this.layoutControl1;
            this.edHouseNumber.TabIndex = 25;
            // 
            // lciHouseNumber
            // 
            this.lciHouseNumber.Control = this.edHouseNumber;
            this.lciHouseNumber.Location = new System.Drawing.Point(0, 600);
            this.lciHouseNumber.Name = "lciHouseNumber";
            this.lciHouseNumber.Size = new System.Drawing.Size(494, 24);
            this.lciHouseNumber.Text = "Дом";
            this.lciHouseNumber.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edBuilding
            // 
            this.edBuilding.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Building", true));
            this.edBuilding.Name = "edBuilding";
            this.edBuilding.StyleController = this.layoutControl1;
            this.edBuilding.TabIndex = 26;
            // 
            // lciBuilding
            // 
            this.lciBuilding.Control = this.edBuilding;
            this.lciBuilding.Location = new System.Drawing.Point(0, 624);
            this.lciBuilding.Name = "lciBuilding";
            this.lciBuilding.Size = new System.Drawing.Size(494, 24);
            this.lciBuilding.Text = "Корпус";
            this.lciBuilding.TextSize = new System.Drawing.Size(200, 13);
            // 
            // edApartmentNumber
            // 
            this.edApartmentNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "ApartmentNumber", true));
            this.edApartmentNumber.Name = "edApartmentNumber";
            this.edApartmentNumber.StyleController = this.layoutControl1;
            this.edApartmentNumber.TabIndex = 27;
            // 
            // lciApartmentNumber
            // 
            this.lciApartmentNumber.Control = this.edApartmentNumber;
            this.lciApartmentNumber.Location = new System.Drawing.Point(0, 648);
            this.lciApartmentNumber.Name = "lciApartmentNumber";
            this.lciApartmentNumber.Size = new System.Drawing.Size(494, 24);
            this.lciApartmentNumber.Text = "Квартира";
            this.lciApartmentNumber.TextSize = new System.Drawing.Size(200, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(514, 36);
            this.editFormButtonsControl1.TabIndex = 1;
            // 
            // PersonEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 650);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "PersonEditWinForm";
            this.Text = "Владелец";
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
