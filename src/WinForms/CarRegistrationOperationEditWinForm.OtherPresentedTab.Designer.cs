namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarRegistrationOperationEditWinForm : FakeCarRegistrationOperationEditWinForm,
        Views.ICarRegistrationOperationEditView
    {
        private void InitializeComponentPart6()
        {
            this.layoutControlItem59.CustomizationFormText = "Номер";
            this.layoutControlItem59.Location = new System.Drawing.Point(577, 428);
            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem59.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem59.Text = "Номер";
            this.layoutControlItem59.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem59.TextSize = new System.Drawing.Size(31, 13);
            this.layoutControlItem59.TextToControlDistance = 5;
            this.notStandardOsagoCheckBoxControlItem.Control = this.notStandardOsagoCheckEdit;
            this.notStandardOsagoCheckBoxControlItem.CustomizationFormText = "Нестандартный полис";
            this.notStandardOsagoCheckBoxControlItem.Location = new System.Drawing.Point(419, 428);
            this.notStandardOsagoCheckBoxControlItem.Name = "notStandardOsagoCheckBoxControlItem";
            this.notStandardOsagoCheckBoxControlItem.Size = new System.Drawing.Size(158, 24);
            this.notStandardOsagoCheckBoxControlItem.Text = "Нестандартный полис";
            this.notStandardOsagoCheckBoxControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.notStandardOsagoCheckBoxControlItem.TextSize = new System.Drawing.Size(113, 13);
            this.notStandardOsagoCheckBoxControlItem.TextToControlDistance = 5;
            this.layoutControlItem63.Control = this.utTaxEdit;
            this.layoutControlItem63.CustomizationFormText = "Утилиз. сбор";
            this.layoutControlItem63.Location = new System.Drawing.Point(182, 568);
            this.layoutControlItem63.Name = "layoutControlItem63";
            this.layoutControlItem63.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem63.Text = "Утил. сбор";
            this.layoutControlItem63.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem63.TextSize = new System.Drawing.Size(55, 13);
            this.layoutControlItem63.TextToControlDistance = 5;
            this.layoutControlItem64.Control = this.utTaxTypeEdit;
            this.layoutControlItem64.CustomizationFormText = "layoutControlItem64";
            this.layoutControlItem64.Location = new System.Drawing.Point(272, 568);
            this.layoutControlItem64.Name = "layoutControlItem64";
            this.layoutControlItem64.Size = new System.Drawing.Size(205, 26);
            this.layoutControlItem64.Text = "layoutControlItem64";
            this.layoutControlItem64.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem64.TextToControlDistance = 0;
            this.layoutControlItem64.TextVisible = false;
            this.layoutControlItem65.Control = this.utTaxNumberEdit;
            this.layoutControlItem65.CustomizationFormText = "ТПО №";
            this.layoutControlItem65.Location = new System.Drawing.Point(477, 568);
            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.Size = new System.Drawing.Size(129, 26);
            this.layoutControlItem65.Text = "ТПО №";
            this.layoutControlItem65.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem65.TextSize = new System.Drawing.Size(37, 13);
            this.layoutControlItem65.TextToControlDistance = 5;
            this.layoutControlItem60.Control = this.ceCheckupTax;
            this.layoutControlItem60.CustomizationFormText = "layoutControlItem60";
            this.layoutControlItem60.DataBindings.Add(new System.Windows.Forms.Binding("Visibility", this.viewModelBindingSource, "AllowGostaxInspectionCheckup", true));
            this.layoutControlItem60.Location = new System.Drawing.Point(538, 510);
            this.layoutControlItem60.MinSize = new System.Drawing.Size(29, 23);
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 2, 2, 2);
            this.layoutControlItem60.Size = new System.Drawing.Size(210, 24);
            this.layoutControlItem60.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem60.Text = "Взимать сбор за осмотр техники";
            this.layoutControlItem60.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem60.TextSize = new System.Drawing.Size(164, 13);
            this.layoutControlItem60.TextToControlDistance = 5;
            this.layoutControlItem61.Control = this.cbCategory;
            this.layoutControlItem61.CustomizationFormText = "layoutControlItem61";
            this.layoutControlItem61.DataBindings.Add(new System.Windows.Forms.Binding("Visibility", this.viewModelBindingSource, "AllowGostaxInspectionCheckup", true));
            this.layoutControlItem61.Location = new System.Drawing.Point(748, 510);
            this.layoutControlItem61.Name = "layoutControlItem61";
            this.layoutControlItem61.Size = new System.Drawing.Size(62, 24);
            this.layoutControlItem61.Text = "layoutControlItem61";
            this.layoutControlItem61.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem61.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem61.TextToControlDistance = 0;
            this.layoutControlItem61.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(799, 538);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(11, 28);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.Control = this.lookUpEdit2;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(528, 24);
            this.layoutControlItem14.Text = "Завод-изготовитель";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(111, 13);
            this.layoutControlItem15.Control = this.lookUpEdit3;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(528, 25);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(282, 24);
            this.layoutControlItem15.Text = "Сертификат";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem15.TextToControlDistance = 5;
            this.layoutControlItem35.Control = this.carNumberEdit3;
            this.layoutControlItem35.CustomizationFormText = "VIN";
            this.layoutControlItem35.Location = new System.Drawing.Point(528, 49);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(282, 24);
            this.layoutControlItem35.Text = "VIN";
            this.layoutControlItem35.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem35.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem35.TextToControlDistance = 5;
            this.layoutControlItem34.Control = this.spinEdit2;
            this.layoutControlItem34.CustomizationFormText = "Срок пол. исп";
            this.layoutControlItem34.Location = new System.Drawing.Point(346, 49);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(182, 24);
            this.layoutControlItem34.Text = "Срок пол. исп.";
            this.layoutControlItem34.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem34.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem34.TextToControlDistance = 5;
            this.layoutControlItem58.Control = this.checkEdit1;
            this.layoutControlItem58.CustomizationFormText = "layoutControlItem58";
            this.layoutControlItem58.Location = new System.Drawing.Point(218, 49);
            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlItem58.Size = new System.Drawing.Size(128, 24);
            this.layoutControlItem58.Text = "Перерегистрация";
            this.layoutControlItem58.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem58.TextSize = new System.Drawing.Size(89, 13);
            this.layoutControlItem58.TextToControlDistance = 0;
            this.layoutControlItem33.Control = this.seCarIssueYear;
            this.layoutControlItem33.CustomizationFormText = "Год";
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 49);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(218, 24);
            this.layoutControlItem33.Text = "Год выпуска";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(111, 13);
            this.layoutControlItem77.Control = this.checkEdit3;
            this.layoutControlItem77.CustomizationFormText = "Без ограничения обращения";
            this.layoutControlItem77.Location = new System.Drawing.Point(0, 568);
            this.layoutControlItem77.Name = "layoutControlItem77";
            this.layoutControlItem77.Size = new System.Drawing.Size(182, 26);
            this.layoutControlItem77.Text = "Без огранич. обращ-я";
            this.layoutControlItem77.TextSize = new System.Drawing.Size(111, 13);
            this.layoutControlItem80.Control = this.cbUtilizationTaxInfo;
            this.layoutControlItem80.CustomizationFormText = "layoutControlItem80";
            this.layoutControlItem80.Location = new System.Drawing.Point(756, 568);
            this.layoutControlItem80.Name = "layoutControlItem80";
            this.layoutControlItem80.Size = new System.Drawing.Size(54, 26);
            this.layoutControlItem80.Text = "Авто";
            this.layoutControlItem80.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem80.TextSize = new System.Drawing.Size(25, 13);
            this.layoutControlItem80.TextToControlDistance = 0;
            this.layoutControlItem66.Control = this.btnAddToPsmNotes;
            this.layoutControlItem66.CustomizationFormText = "layoutControlItem66";
            this.layoutControlItem66.Location = new System.Drawing.Point(606, 568);
            this.layoutControlItem66.Name = "layoutControlItem66";
            this.layoutControlItem66.Size = new System.Drawing.Size(150, 26);
            this.layoutControlItem66.Text = "layoutControlItem66";
            this.layoutControlItem66.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem66.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem66.TextToControlDistance = 0;
            this.layoutControlItem66.TextVisible = false;
            this.cgInspectorateCode.CustomizationFormText = "cgInspectorateCode";
            this.cgInspectorateCode.GroupBordersVisible = false;
            this.cgInspectorateCode.Location = new System.Drawing.Point(0, 0);
            this.cgInspectorateCode.Name = "cgInspectorateCode";
            this.cgInspectorateCode.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cgInspectorateCode.Size = new System.Drawing.Size(810, 1);
            this.cgInspectorateCode.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.cgInspectorateCode.Text = "cgInspectorateCode";
            this.cgInspectorateCode.TextVisible = false;
            this.lcInspectorateCode.Control = this.teInspectorateCode;
            this.lcInspectorateCode.CustomizationFormText = "Номер инспекции";
            this.lcInspectorateCode.Location = new System.Drawing.Point(584, 642);
            this.lcInspectorateCode.Name = "lcInspectorateCode";
            this.lcInspectorateCode.Size = new System.Drawing.Size(226, 34);
            this.lcInspectorateCode.Text = "Код инспекции";
            this.lcInspectorateCode.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lcInspectorateCode.TextSize = new System.Drawing.Size(76, 13);
            this.lcInspectorateCode.TextToControlDistance = 2;
            this.lcgElectronicPassport.CustomizationFormText = "lcgElectronicPassport";
            this.lcgElectronicPassport.GroupBordersVisible = false;
            this.lcgElectronicPassport.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcElectronicPassport,
            this.lcElectronicPassportNumber,
            this.emptySpaceItemElPasEnd});
            this.lcgElectronicPassport.Location = new System.Drawing.Point(0, 478);
            this.lcgElectronicPassport.Name = "lcgElectronicPassport";
            this.lcgElectronicPassport.Size = new System.Drawing.Size(810, 24);
            this.lcgElectronicPassport.Text = "lcgElectronicPassport";
            this.lcgElectronicPassport.TextVisible = false;
            this.lcgElectronicPassport.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lcElectronicPassport.Control = this.ceElectronicPassport;
            this.lcElectronicPassport.CustomizationFormText = "Электронный паспорт";
            this.lcElectronicPassport.Location = new System.Drawing.Point(0, 0);
            this.lcElectronicPassport.MaxSize = new System.Drawing.Size(145, 23);
            this.lcElectronicPassport.MinSize = new System.Drawing.Size(145, 23);
            this.lcElectronicPassport.Name = "lcElectronicPassport";
            this.lcElectronicPassport.Size = new System.Drawing.Size(145, 24);
            this.lcElectronicPassport.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcElectronicPassport.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.lcElectronicPassport.Text = "Электронный паспорт";
            this.lcElectronicPassport.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lcElectronicPassport.TextLocation = DevExpress.Utils.Locations.Right;
            this.lcElectronicPassport.TextSize = new System.Drawing.Size(113, 13);
            this.lcElectronicPassport.TextToControlDistance = 5;
            this.lcElectronicPassportNumber.Control = this.teElectronicPassportNUmber;
            this.lcElectronicPassportNumber.CustomizationFormText = "lcElectronicPassportNumber";
            this.lcElectronicPassportNumber.DataBindings.Add(new System.Windows.Forms.Binding("Visibility", this.viewModelBindingSource, "IsElectronicPassportUsed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lcElectronicPassportNumber.Location = new System.Drawing.Point(145, 0);
            this.lcElectronicPassportNumber.Name = "lcElectronicPassportNumber";
            this.lcElectronicPassportNumber.Size = new System.Drawing.Size(177, 24);
            this.lcElectronicPassportNumber.Text = "lcElectronicPassportNumber";
            this.lcElectronicPassportNumber.TextSize = new System.Drawing.Size(0, 0);
            this.lcElectronicPassportNumber.TextToControlDistance = 0;
            this.lcElectronicPassportNumber.TextVisible = false;
            this.emptySpaceItemElPasEnd.AllowHotTrack = false;
            this.emptySpaceItemElPasEnd.CustomizationFormText = "emptySpaceItemElPasEnd";
            this.emptySpaceItemElPasEnd.Location = new System.Drawing.Point(322, 0);
            this.emptySpaceItemElPasEnd.Name = "emptySpaceItemElPasEnd";
            this.emptySpaceItemElPasEnd.Size = new System.Drawing.Size(488, 24);
            this.emptySpaceItemElPasEnd.Text = "emptySpaceItemElPasEnd";
            this.emptySpaceItemElPasEnd.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem67.Control = this.dtRegistrationEndDate;
            this.layoutControlItem67.CustomizationFormText = "Дата окончания рег.";
            this.layoutControlItem67.FillControlToClientArea = false;
            this.layoutControlItem67.Location = new System.Drawing.Point(0, 702);
            this.layoutControlItem67.MaxSize = new System.Drawing.Size(288, 24);
            this.layoutControlItem67.MinSize = new System.Drawing.Size(238, 24);
            this.layoutControlItem67.Name = "layoutControlItem67";
            this.layoutControlItem67.Size = new System.Drawing.Size(238, 24);
            this.layoutControlItem67.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem67.Text = "Дата окончания рег.";
            this.layoutControlItem67.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem67.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem67.TextToControlDistance = 5;
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(238, 702);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(572, 24);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            this.xtraTabPage2.Controls.Add(this.grEmpoweredPerson);
            this.xtraTabPage2.Controls.Add(this.groupControl2);
            this.xtraTabPage2.Controls.Add(this.groupControl3);
            this.xtraTabPage2.Controls.Add(this.groupControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(847, 591);
            this.xtraTabPage2.Text = "Прочие предъявленные";
            // 
            // grEmpoweredPerson
            // 
            this.grEmpoweredPerson.Controls.Add(this.layoutControl2);
            this.grEmpoweredPerson.Dock = System.Windows.Forms.DockStyle.Top;
            this.grEmpoweredPerson.Location = new System.Drawing.Point(0, 442);
            this.grEmpoweredPerson.Margin = new System.Windows.Forms.Padding(1);
            this.grEmpoweredPerson.Name = "grEmpoweredPerson";
            this.grEmpoweredPerson.Padding = new System.Windows.Forms.Padding(10);
            this.grEmpoweredPerson.Size = new System.Drawing.Size(847, 190);
            this.grEmpoweredPerson.TabIndex = 13;
            this.grEmpoweredPerson.Text = "Доверенное лицо";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.meDocument);
            this.layoutControl2.Controls.Add(this.deliIssueDate);
            this.layoutControl2.Controls.Add(this.acEmpowDocIssuedBy);
            this.layoutControl2.Controls.Add(this.teEmpoweredDocNumber);
            this.layoutControl2.Controls.Add(this.deEmpoweredDocType);
            this.layoutControl2.Controls.Add(this.acEmpoweredMiddlename);
            this.layoutControl2.Controls.Add(this.acEmpoweredFirstName);
            this.layoutControl2.Controls.Add(this.acEmpoweredSurname);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(12, 31);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(1);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1058, 245, 250, 350);
            this.layoutControl2.Root = this.lgEmpoweredPerson;
            this.layoutControl2.Size = new System.Drawing.Size(823, 147);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // meDocument
            // 
            this.meDocument.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredAuthorityDocument", true));
            this.meDocument.EditValue = "";
            this.meDocument.Location = new System.Drawing.Point(3, 80);
            this.meDocument.MinimumSize = new System.Drawing.Size(0, 36);
            this.meDocument.Name = "meDocument";
            this.meDocument.Size = new System.Drawing.Size(817, 64);
            this.meDocument.StyleController = this.layoutControl2;
            this.meDocument.TabIndex = 20;
            // 
            // deliIssueDate
            // 
            this.deliIssueDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredIdentityDocumentIssueDate", true));
            this.deliIssueDate.EditValue = null;
            this.deliIssueDate.Location = new System.Drawing.Point(537, 43);
            this.deliIssueDate.Name = "deliIssueDate";
            this.deliIssueDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.deliIssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deliIssueDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.deliIssueDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deliIssueDate.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.deliIssueDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deliIssueDate.Size = new System.Drawing.Size(283, 20);
            this.deliIssueDate.StyleController = this.layoutControl2;
            this.deliIssueDate.TabIndex = 33;
            // 
            // acEmpowDocIssuedBy
            // 
            this.acEmpowDocIssuedBy.AutoCompleteTypeCode = "IssuedIdentityDocument";
            this.acEmpowDocIssuedBy.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredIdentityDocumentIssued", true));
            this.acEmpowDocIssuedBy.Location = new System.Drawing.Point(373, 43);
            this.acEmpowDocIssuedBy.Name = "acEmpowDocIssuedBy";
            this.acEmpowDocIssuedBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.acEmpowDocIssuedBy.Properties.Sorted = true;
            this.acEmpowDocIssuedBy.Size = new System.Drawing.Size(160, 20);
            this.acEmpowDocIssuedBy.StyleController = this.layoutControl2;
            this.acEmpowDocIssuedBy.TabIndex = 36;
            // 
            // teEmpoweredDocNumber
            // 
            this.teEmpoweredDocNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredIdentityDocumentNumber", true));
            this.teEmpoweredDocNumber.Location = new System.Drawing.Point(219, 43);
            this.teEmpoweredDocNumber.Name = "teEmpoweredDocNumber";
            this.teEmpoweredDocNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.teEmpoweredDocNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teEmpoweredDocNumber.Size = new System.Drawing.Size(150, 20);
            this.teEmpoweredDocNumber.StyleController = this.layoutControl2;
            this.teEmpoweredDocNumber.TabIndex = 31;
            // 
            // deEmpoweredDocType
            // 
            this.deEmpoweredDocType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredIdentityDocumentType", true));
            this.deEmpoweredDocType.Location = new System.Drawing.Point(3, 43);
            this.deEmpoweredDocType.Name = "deEmpoweredDocType";
            this.deEmpoweredDocType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.deEmpoweredDocType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEmpoweredDocType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.deEmpoweredDocType.Properties.DataSource = this.identityDocumentTypeBindingSource;
            this.deEmpoweredDocType.Properties.DisplayMember = "Name";
            this.deEmpoweredDocType.Properties.ShowHeader = false;
            this.deEmpoweredDocType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.deEmpoweredDocType.Size = new System.Drawing.Size(212, 20);
            this.deEmpoweredDocType.StyleController = this.layoutControl2;
            this.deEmpoweredDocType.TabIndex = 35;
            // 
            // identityDocumentTypeBindingSource
            // 
            this.identityDocumentTypeBindingSource.DataSource = typeof(Core.Data.IdentityDocumentType);
            // 
            // acEmpoweredMiddlename
            // 
            this.acEmpoweredMiddlename.AutoCompleteTypeCode = "Middlename";
            this.acEmpoweredMiddlename.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredMiddlename", true));
            this.acEmpoweredMiddlename.Location = new System.Drawing.Point(588, 3);
            this.acEmpoweredMiddlename.Name = "acEmpoweredMiddlename";
            this.acEmpoweredMiddlename.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.acEmpoweredMiddlename.Properties.Sorted = true;
            this.acEmpoweredMiddlename.Size = new System.Drawing.Size(232, 20);
            this.acEmpoweredMiddlename.StyleController = this.layoutControl2;
            this.acEmpoweredMiddlename.TabIndex = 35;
            // 
            // acEmpoweredFirstName
            // 
            this.acEmpoweredFirstName.AutoCompleteTypeCode = "Name";
            this.acEmpoweredFirstName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredFirstname", true));
            this.acEmpoweredFirstName.Location = new System.Drawing.Point(346, 3);
            this.acEmpoweredFirstName.Name = "acEmpoweredFirstName";
            this.acEmpoweredFirstName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.acEmpoweredFirstName.Properties.Sorted = true;
            this.acEmpoweredFirstName.Size = new System.Drawing.Size(167, 20);
            this.acEmpoweredFirstName.StyleController = this.layoutControl2;
            this.acEmpoweredFirstName.TabIndex = 28;
            // 
            // acEmpoweredSurname
            // 
            this.acEmpoweredSurname.AutoCompleteTypeCode = "Surname";
            this.acEmpoweredSurname.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EmpoweredSurname", true));
            this.acEmpoweredSurname.Location = new System.Drawing.Point(74, 3);
            this.acEmpoweredSurname.Name = "acEmpoweredSurname";
            this.acEmpoweredSurname.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.acEmpoweredSurname.Properties.Sorted = true;
            this.acEmpoweredSurname.Size = new System.Drawing.Size(197, 20);
            this.acEmpoweredSurname.StyleController = this.layoutControl2;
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
            this.lgEmpoweredPerson.Size = new System.Drawing.Size(823, 147);
            this.lgEmpoweredPerson.Text = "lgEmpoweredPerson";
            this.lgEmpoweredPerson.TextVisible = false;
            // 
            // liEmpoweredSurname
            // 
            this.liEmpoweredSurname.Control = this.acEmpoweredSurname;
            this.liEmpoweredSurname.CustomizationFormText = "layoutControlItem81";
            this.liEmpoweredSurname.Location = new System.Drawing.Point(0, 0);
            this.liEmpoweredSurname.Name = "liEmpoweredSurname";
            this.liEmpoweredSurname.Size = new System.Drawing.Size(272, 24);
            this.liEmpoweredSurname.Text = "Фамилия";
            this.liEmpoweredSurname.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liEmpoweredFirstName
            // 
            this.liEmpoweredFirstName.Control = this.acEmpoweredFirstName;
            this.liEmpoweredFirstName.CustomizationFormText = "layoutControlItem82";
            this.liEmpoweredFirstName.Location = new System.Drawing.Point(272, 0);
            this.liEmpoweredFirstName.Name = "liEmpoweredFirstName";
            this.liEmpoweredFirstName.Size = new System.Drawing.Size(242, 24);
            this.liEmpoweredFirstName.Text = "Имя";
            this.liEmpoweredFirstName.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liEmpoweredMiddlename
            // 
            this.liEmpoweredMiddlename.Control = this.acEmpoweredMiddlename;
            this.liEmpoweredMiddlename.CustomizationFormText = "Отчество";
            this.liEmpoweredMiddlename.Location = new System.Drawing.Point(514, 0);
            this.liEmpoweredMiddlename.Name = "liEmpoweredMiddlename";
            this.liEmpoweredMiddlename.Size = new System.Drawing.Size(307, 24);
            this.liEmpoweredMiddlename.Text = "Отчество";
            this.liEmpoweredMiddlename.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liEmpoweredDocType
            // 
            this.liEmpoweredDocType.Control = this.deEmpoweredDocType;
            this.liEmpoweredDocType.CustomizationFormText = "Документ";
            this.liEmpoweredDocType.Location = new System.Drawing.Point(0, 24);
            this.liEmpoweredDocType.Name = "liEmpoweredDocType";
            this.liEmpoweredDocType.Size = new System.Drawing.Size(216, 40);
            this.liEmpoweredDocType.Text = "Документ";
            this.liEmpoweredDocType.TextLocation = DevExpress.Utils.Locations.Top;
            this.liEmpoweredDocType.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liEmpoweredDocNumber
            // 
            this.liEmpoweredDocNumber.Control = this.teEmpoweredDocNumber;
            this.liEmpoweredDocNumber.CustomizationFormText = "Номер";
            this.liEmpoweredDocNumber.Location = new System.Drawing.Point(216, 24);
            this.liEmpoweredDocNumber.Name = "liEmpoweredDocNumber";
            this.liEmpoweredDocNumber.Size = new System.Drawing.Size(154, 40);
            this.liEmpoweredDocNumber.Text = "Номер";
            this.liEmpoweredDocNumber.TextLocation = DevExpress.Utils.Locations.Top;
            this.liEmpoweredDocNumber.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liEmpowDocIssuedBy
            // 
            this.liEmpowDocIssuedBy.Control = this.acEmpowDocIssuedBy;
            this.liEmpowDocIssuedBy.CustomizationFormText = "Кем выдан";
            this.liEmpowDocIssuedBy.Location = new System.Drawing.Point(370, 24);
            this.liEmpowDocIssuedBy.Name = "liEmpowDocIssuedBy";
            this.liEmpowDocIssuedBy.Size = new System.Drawing.Size(164, 40);
            this.liEmpowDocIssuedBy.Text = "Кем выдан";
            this.liEmpowDocIssuedBy.TextLocation = DevExpress.Utils.Locations.Top;
            this.liEmpowDocIssuedBy.TextSize = new System.Drawing.Size(68, 13);
            // 
            // liIssueDate
            // 
            this.liIssueDate.Control = this.deliIssueDate;
            this.liIssueDate.CustomizationFormText = "Дата выдачи";
            this.liIssueDate.Location = new System.Drawing.Point(534, 24);
            this.liIssueDate.Name = "liIssueDate";
            this.liIssueDate.Size = new System.Drawing.Size(287, 40);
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
            this.liDocument.Size = new System.Drawing.Size(821, 81);
            this.liDocument.Text = "Документ, подтверждающий полномочия";
            this.liDocument.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.liDocument.TextLocation = DevExpress.Utils.Locations.Top;
            this.liDocument.TextSize = new System.Drawing.Size(214, 13);
            this.liDocument.TextToControlDistance = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.elementHost2);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl2.Location = new System.Drawing.Point(0, 252);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(10);
            this.groupControl2.Size = new System.Drawing.Size(847, 190);
            this.groupControl2.TabIndex = 10;
            this.groupControl2.Text = "Документы на агрегат";
            // 
            // elementHost2
            // 
            this.elementHost2.AutoSize = true;
            this.elementHost2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost2.Location = new System.Drawing.Point(12, 31);
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Size = new System.Drawing.Size(823, 147);
            this.elementHost2.TabIndex = 7;
            this.elementHost2.Text = "elementHost2";
            this.elementHost2.Child = this.aggregateDocumentItemsControl1;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.elementHost3);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl3.Location = new System.Drawing.Point(0, 62);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Padding = new System.Windows.Forms.Padding(10);
            this.groupControl3.Size = new System.Drawing.Size(847, 190);
            this.groupControl3.TabIndex = 11;
            this.groupControl3.Text = "Прочие";
            // 
            // elementHost3
            // 
            this.elementHost3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.elementHost3.Location = new System.Drawing.Point(12, 31);
            this.elementHost3.Name = "elementHost3";
            this.elementHost3.Size = new System.Drawing.Size(823, 147);
            this.elementHost3.TabIndex = 8;
            this.elementHost3.Text = "elementHost3";
            this.elementHost3.Child = this.submittedDocumentItemsControl1;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkEdit2);
            this.groupControl1.Controls.Add(this.grzEdit2);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(10);
            this.groupControl1.Size = new System.Drawing.Size(847, 62);
            this.groupControl1.TabIndex = 12;
            this.groupControl1.Text = "Предъявленный ГРЗ";
            // 
            // checkEdit2
            // 
            this.checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NotStandartDiscardGrz", true));
            this.checkEdit2.Location = new System.Drawing.Point(104, 30);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Нестандартный ГРЗ";
            this.checkEdit2.Size = new System.Drawing.Size(129, 19);
            this.checkEdit2.StyleController = this.layoutControl1;
            this.checkEdit2.TabIndex = 44;
            // 
            // grzEdit2
            // 
            this.grzEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "DiscardGRZ", true));
            this.grzEdit2.Location = new System.Drawing.Point(11, 30);
            this.grzEdit2.Name = "grzEdit2";
            this.grzEdit2.Properties.Mask.EditMask = "\\d{4} [А-Я]{2} \\d{2}\\d?";
            this.grzEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.grzEdit2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.grzEdit2.Size = new System.Drawing.Size(90, 20);
            this.grzEdit2.StyleController = this.layoutControl1;
            this.grzEdit2.TabIndex = 43;
            // 
            // xtraTabPage_certificatesForAggregates
            // 
            this.xtraTabPage_certificatesForAggregates.Controls.Add(this.layoutControl_certificatesForAggregates);
            this.xtraTabPage_certificatesForAggregates.Name = "xtraTabPage_certificatesForAggregates";
            this.xtraTabPage_certificatesForAggregates.Size = new System.Drawing.Size(847, 591);
            this.xtraTabPage_certificatesForAggregates.Text = "Свидетельства на агрегаты";
            // 
            // layoutControl_certificatesForAggregates
            // 
            this.layoutControl_certificatesForAggregates.Controls.Add(this.issuedSpecialDocumentAggregateOthers);
            this.layoutControl_certificatesForAggregates.Controls.Add(this.issuedSpecialDocumentAggregateOtherAxles);
            this.layoutControl_certificatesForAggregates.Controls.Add(this.issuedSpecialDocumentAggregateMainAxle);
            this.layoutControl_certificatesForAggregates.Controls.Add(this.issuedSpecialDocumentAggregateEngine);
            this.layoutControl_certificatesForAggregates.Controls.Add(this.issuedSpecialDocumentAggregateWork);
            this.layoutControl_certificatesForAggregates.Controls.Add(this.issuedSpecialDocumentAggregateTransmission);
            this.layoutControl_certificatesForAggregates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_certificatesForAggregates.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_certificatesForAggregates.Name = "layoutControl_certificatesForAggregates";
            this.layoutControl_certificatesForAggregates.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1245, 304, 250, 350);
            this.layoutControl_certificatesForAggregates.Root = this.layoutControlGroup_Aggregate;
            this.layoutControl_certificatesForAggregates.Size = new System.Drawing.Size(847, 591);
            this.layoutControl_certificatesForAggregates.TabIndex = 44;
            this.layoutControl_certificatesForAggregates.Text = "layoutControl_certificatesForAggregates";
            // 
            // issuedSpecialDocumentAggregateOthers
            // 
            this.issuedSpecialDocumentAggregateOthers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.issuedSpecialDocumentAggregateOthers.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentAggregateOthers.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "AggregateOtherSpecialDocument", true));
            this.issuedSpecialDocumentAggregateOthers.HideDeleteButton = false;
            this.issuedSpecialDocumentAggregateOthers.HidePrintButton = true;
            this.issuedSpecialDocumentAggregateOthers.HideRefreshButton = true;
            this.issuedSpecialDocumentAggregateOthers.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentAggregateOthers.HideSubtype = false;
            this.issuedSpecialDocumentAggregateOthers.Label = "Прочие";
            this.issuedSpecialDocumentAggregateOthers.LabelWidth = 80;
            this.issuedSpecialDocumentAggregateOthers.Location = new System.Drawing.Point(12, 157);
            this.issuedSpecialDocumentAggregateOthers.MaximumSize = new System.Drawing.Size(0, 29);
            this.issuedSpecialDocumentAggregateOthers.MinimumSize = new System.Drawing.Size(100, 29);
            this.issuedSpecialDocumentAggregateOthers.Name = "issuedSpecialDocumentAggregateOthers";
            this.issuedSpecialDocumentAggregateOthers.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentAggregateOthers.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentAggregateOthers.Size = new System.Drawing.Size(823, 29);
            this.issuedSpecialDocumentAggregateOthers.TabIndex = 15;
            this.issuedSpecialDocumentAggregateOthers.ViewModel = null;
            // 
            // issuedSpecialDocumentAggregateOtherAxles
            // 
            this.issuedSpecialDocumentAggregateOtherAxles.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.issuedSpecialDocumentAggregateOtherAxles.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentAggregateOtherAxles.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "AggregateOtherAxlesSpecialDocument", true));
            this.issuedSpecialDocumentAggregateOtherAxles.HideDeleteButton = false;
            this.issuedSpecialDocumentAggregateOtherAxles.HidePrintButton = true;
            this.issuedSpecialDocumentAggregateOtherAxles.HideRefreshButton = true;
            this.issuedSpecialDocumentAggregateOtherAxles.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentAggregateOtherAxles.HideSubtype = false;
            this.issuedSpecialDocumentAggregateOtherAxles.Label = "Доп. мост";
            this.issuedSpecialDocumentAggregateOtherAxles.LabelWidth = 80;
            this.issuedSpecialDocumentAggregateOtherAxles.Location = new System.Drawing.Point(10, 126);
            this.issuedSpecialDocumentAggregateOtherAxles.MaximumSize = new System.Drawing.Size(0, 29);
        }
    }
}
