using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout.Utils;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CarRegistrationOperationEditWinForm
    {
        /// <summary>
        /// Engine number, engine model, both power fields and category have Enabled bound to
        /// IsNotTrailer; all five number edits share carNumberEdit_ButtonClick for their Delete and
        /// "Не учитывать" buttons.
        /// </summary>
        private void InitializeComponentPart4()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip toolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            // 
            // calcEdit3
            // 
            this.calcEdit3.Location = new System.Drawing.Point(378, 151);
            this.calcEdit3.Name = "calcEdit3";
            this.calcEdit3.Properties.TabStop = false;
            this.calcEdit3.Size = new System.Drawing.Size(90, 20);
            this.calcEdit3.StyleController = this.layoutControl1;
            this.calcEdit3.TabIndex = 23;
            // 
            // lookUpEdit5
            // 
            this.lookUpEdit5.AllowDrop = true;
            this.lookUpEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Category", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lookUpEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsNotTrailer", true));
            this.lookUpEdit5.Location = new System.Drawing.Point(521, 222);
            this.lookUpEdit5.Name = "lookUpEdit5";
            this.lookUpEdit5.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.lookUpEdit5.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookUpEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookUpEdit5.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "", 48, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit5.Properties.DataSource = this.categoryBindingSource;
            this.lookUpEdit5.Properties.DisplayMember = "Code";
            this.lookUpEdit5.Properties.NullText = "";
            this.lookUpEdit5.Size = new System.Drawing.Size(90, 20);
            this.lookUpEdit5.StyleController = this.layoutControl1;
            this.lookUpEdit5.TabIndex = 13;
            this.lookUpEdit5.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit5_ButtonClick);
            // 
            // categoryBindingSource
            // 
            this.categoryBindingSource.DataSource = typeof(Category);
            // 
            // edEnginePowerLS
            // 
            this.edEnginePowerLS.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EnginePowerLS", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edEnginePowerLS.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsNotTrailer", true));
            this.edEnginePowerLS.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.modelBindingSource, "IsLsDifferent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edEnginePowerLS.Location = new System.Drawing.Point(742, 198);
            this.edEnginePowerLS.Name = "edEnginePowerLS";
            this.edEnginePowerLS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edEnginePowerLS.Properties.Mask.EditMask = "########.##";
            this.edEnginePowerLS.Properties.Precision = 2; 
            this.edEnginePowerLS.Size = new System.Drawing.Size(73, 20);
            this.edEnginePowerLS.StyleController = this.layoutControl1;
            this.edEnginePowerLS.TabIndex = 22;
            // 
            // calcEdit1
            // 
            this.calcEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EnginePowerKW", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.calcEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsNotTrailer", true));
            this.calcEdit1.Location = new System.Drawing.Point(521, 198);
            this.calcEdit1.Name = "calcEdit1";
            this.calcEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEdit1.Properties.Mask.EditMask = "########.##";
            this.calcEdit1.Properties.Precision = 2; 
            this.calcEdit1.Size = new System.Drawing.Size(90, 20);
            this.calcEdit1.StyleController = this.layoutControl1;
            this.calcEdit1.TabIndex = 21;
            // 
            // lookUpEdit4
            // 
            this.lookUpEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsNotTrailer", true));
            this.lookUpEdit4.EditValue = "";
            this.lookUpEdit4.Location = new System.Drawing.Point(521, 174);
            this.lookUpEdit4.Name = "lookUpEdit4";
            this.lookUpEdit4.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookUpEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.lookUpEdit4.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit4.Properties.DataSource = this.markEngineModelBindingSource;
            this.lookUpEdit4.Properties.DisplayMember = "Name";
            this.lookUpEdit4.Properties.NullText = "";
            this.lookUpEdit4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpEdit4.Properties.ValueMember = "Name";
            this.lookUpEdit4.Size = new System.Drawing.Size(294, 20);
            this.lookUpEdit4.StyleController = this.layoutControl1;
            this.lookUpEdit4.TabIndex = 13;
            this.lookUpEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit4_ButtonClick);
            // 
            // markEngineModelBindingSource
            // 
            this.markEngineModelBindingSource.DataSource = typeof(MarkEngineModel);
            // 
            // carNumberEdit2
            // 
            this.carNumberEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EngineNumber", true));
			this.carNumberEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsNotTrailer",true));
            this.carNumberEdit2.Location = new System.Drawing.Point(137, 129);
            this.carNumberEdit2.Name = "carNumberEdit2";
            this.carNumberEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Undo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "Не учитывать", null, null, true)});
            this.carNumberEdit2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit2.Properties.NullText = "Отсутствует";
            this.carNumberEdit2.Size = new System.Drawing.Size(266, 20);
            this.carNumberEdit2.StyleController = this.layoutControl1;
            this.carNumberEdit2.TabIndex = 20;
            this.carNumberEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.carNumberEdit_ButtonClick);
            // 
            // autoCompleteEdit1
            // 
            this.autoCompleteEdit1.AutoCompleteTypeCode = "Color";
            this.autoCompleteEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Color", true));
            this.autoCompleteEdit1.Location = new System.Drawing.Point(631, 102);
            this.autoCompleteEdit1.Name = "autoCompleteEdit1";
            this.autoCompleteEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.autoCompleteEdit1.Properties.Sorted = true;
            this.autoCompleteEdit1.Size = new System.Drawing.Size(186, 20);
            this.autoCompleteEdit1.StyleController = this.layoutControl1;
            this.autoCompleteEdit1.TabIndex = 20;
            // 
            // carNumberEdit4
            // 
            this.carNumberEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MainAxleNumber", true));
            this.carNumberEdit4.Location = new System.Drawing.Point(137, 177);
            this.carNumberEdit4.Name = "carNumberEdit4";
            this.carNumberEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Undo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "Не учитывать", null, null, true)});
            this.carNumberEdit4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit4.Properties.NullText = "Отсутствует";
            this.carNumberEdit4.Size = new System.Drawing.Size(266, 20);
            this.carNumberEdit4.StyleController = this.layoutControl1;
            this.carNumberEdit4.TabIndex = 17;
            this.carNumberEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.carNumberEdit_ButtonClick);
            // 
            // carNumberEdit5
            // 
            this.carNumberEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "TransmissionNumber", true));
            this.carNumberEdit5.Location = new System.Drawing.Point(137, 153);
            this.carNumberEdit5.Name = "carNumberEdit5";
            this.carNumberEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Undo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Не учитывать", null, null, true)});
            this.carNumberEdit5.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit5.Properties.NullText = "Отсутствует";
            this.carNumberEdit5.Size = new System.Drawing.Size(266, 20);
            this.carNumberEdit5.StyleController = this.layoutControl1;
            this.carNumberEdit5.TabIndex = 18;
            this.carNumberEdit5.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.carNumberEdit_ButtonClick);
            // 
            // carNumberEdit6
            // 
            this.carNumberEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "WorkNumber", true));
            this.carNumberEdit6.Location = new System.Drawing.Point(137, 105);
            this.carNumberEdit6.Name = "carNumberEdit6";
            this.carNumberEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Undo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Не учитывать", null, toolTip1, true)});
            this.carNumberEdit6.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit6.Properties.NullText = "Отсутствует";
            this.carNumberEdit6.Size = new System.Drawing.Size(266, 20);
            this.carNumberEdit6.StyleController = this.layoutControl1;
            this.carNumberEdit6.TabIndex = 19;
            this.carNumberEdit6.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.carNumberEdit_ButtonClick);
            // 
            // carNumberEdit1
            // 
            this.carNumberEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OtherAxleNumbers", true));
            this.carNumberEdit1.Location = new System.Drawing.Point(137, 201);
            this.carNumberEdit1.Name = "carNumberEdit1";
            this.carNumberEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Undo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "Не учитывать", null, null, true)});
            this.carNumberEdit1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit1.Properties.NullText = "Отсутствует";
            this.carNumberEdit1.Size = new System.Drawing.Size(266, 20);
            this.carNumberEdit1.StyleController = this.layoutControl1;
            this.carNumberEdit1.TabIndex = 14;
            this.carNumberEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.carNumberEdit_ButtonClick);
            // 
            // lookUpEdit3
            // 
            this.lookUpEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "MarkOriginFactoryCertificate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lookUpEdit3.Location = new System.Drawing.Point(620, 32);
            this.lookUpEdit3.Name = "lookUpEdit3";
            this.lookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.lookUpEdit3.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Fullname", "", 52, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit3.Properties.DataSource = this.markOriginFactoryCertificateBindingSource;
            this.lookUpEdit3.Properties.DisplayMember = "Fullname";
            this.lookUpEdit3.Properties.NullText = "";
            this.lookUpEdit3.Size = new System.Drawing.Size(198, 20);
            this.lookUpEdit3.StyleController = this.layoutControl1;
            this.lookUpEdit3.TabIndex = 13;
            this.lookUpEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit3_ButtonClick);
            //
            // markOriginFactoryCertificateBindingSource
            // 
            this.markOriginFactoryCertificateBindingSource.DataSource = typeof(MarkOriginFactoryCertificate);
            // 
            // lookUpEdit2
            //  
            this.lookUpEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "MarkOriginFactory", true));
            this.lookUpEdit2.Location = new System.Drawing.Point(126, 32);
            this.lookUpEdit2.Name = "lookUpEdit2";
            this.lookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.lookUpEdit2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Fullname", "", 52, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit2.Properties.DataSource = this.markOriginFactoryBindingSource;
            this.lookUpEdit2.Properties.DisplayMember = "Fullname";
            this.lookUpEdit2.Properties.NullText = "";
            this.lookUpEdit2.Size = new System.Drawing.Size(410, 20);
            this.lookUpEdit2.StyleController = this.layoutControl1;
            this.lookUpEdit2.TabIndex = 12;
            this.lookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit2_ButtonClick);
            // 
            // markOriginFactoryBindingSource
            // 
            this.markOriginFactoryBindingSource.DataSource = typeof(MarkOriginFactory);
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "MarkGroup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lookUpEdit1.Location = new System.Drawing.Point(126, 8);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit1.Properties.DataSource = this.markGroupBindingSource;
            this.lookUpEdit1.Properties.DisplayMember = "Name";
            this.lookUpEdit1.Properties.NullText = "";
            this.lookUpEdit1.Size = new System.Drawing.Size(142, 20);
            this.lookUpEdit1.StyleController = this.layoutControl1;
            this.lookUpEdit1.TabIndex = 10;
            this.lookUpEdit1.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
            // 
            // markGroupBindingSource
            // 
            this.markGroupBindingSource.DataSource = typeof(MarkGroup);
            // 
            // edName
            // 
            this.edName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edName.Location = new System.Drawing.Point(619, 8);
            this.edName.Name = "edName";
            this.edName.Size = new System.Drawing.Size(199, 20);
            this.edName.StyleController = this.layoutControl1;
            this.edName.TabIndex = 4;
            // 
            // btnDelDiscardPsm
            // 
            this.btnDelDiscardPsm.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.btnDelDiscardPsm.Appearance.Options.UseFont = true;
            this.btnDelDiscardPsm.Location = new System.Drawing.Point(336, 290);
            this.btnDelDiscardPsm.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelDiscardPsm.Name = "btnDelDiscardPsm";
            this.btnDelDiscardPsm.Padding = new System.Windows.Forms.Padding(4);
            this.btnDelDiscardPsm.Size = new System.Drawing.Size(16, 22);
            this.btnDelDiscardPsm.StyleController = this.layoutControl1;
            this.btnDelDiscardPsm.TabIndex = 57;
            this.btnDelDiscardPsm.Text = "X";
            this.btnDelDiscardPsm.Click += new System.EventHandler(this.btnDelDiscardPsm_Click);
            // 
            // btnDelDiscardSvr
            // 
            this.btnDelDiscardSvr.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.btnDelDiscardSvr.Appearance.Options.UseFont = true;
            this.btnDelDiscardSvr.Location = new System.Drawing.Point(336, 316);
            this.btnDelDiscardSvr.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelDiscardSvr.Name = "btnDelDiscardSvr";
            this.btnDelDiscardSvr.Padding = new System.Windows.Forms.Padding(4);
            this.btnDelDiscardSvr.Size = new System.Drawing.Size(16, 20);
            this.btnDelDiscardSvr.StyleController = this.layoutControl1;
            this.btnDelDiscardSvr.TabIndex = 57;
            this.btnDelDiscardSvr.Text = "X";
            this.btnDelDiscardSvr.Click += new System.EventHandler(this.btnDelDiscardSvr_Click);
            //
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem1,
            this.layoutControlGroup3,
            this.layoutControlItem31,
            this.layoutControlItem13,
            this.layoutControlGroup12,
            this.layoutControlItem28,
            this.layoutControlItem30,
            this.layoutControlItem29,
            this.layoutControlItem47,
            this.layoutControlItem46,
            this.layoutControlItem48,
            this.liGrzEdit1,
            this.liNotStandartGRZ,
            this.layoutControlItem51,
            this.layoutControlItem54,
            this.liIsReissueGRZGetMoney,
            this.layoutControlItem39,
            this.layoutControlItem38,
            this.layoutControlItem37,
            this.layoutControlItem3,
            this.layoutControlItem56,
            this.layoutControlItem42,
            this.layoutControlItem45,
            this.layoutControlItem62,
            this.emptySpaceItem6,
            this.emptySpaceItem7,
            this.emptySpaceItem8,
            this.layoutControlItem36,
            this.layoutControlItem4,
            this.layoutControlItem59,
            notStandardOsagoCheckBoxControlItem,
            this.layoutControlItem63,
            this.layoutControlItem64,
            this.layoutControlItem65,
            this.layoutControlItem60,
            this.layoutControlItem61,
            this.emptySpaceItem1,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem35,
            this.layoutControlItem34,
            this.layoutControlItem58,
            this.layoutControlItem33,
            this.layoutControlItem77,
            this.layoutControlItem80,
            this.layoutControlItem66,
            this.cgInspectorateCode,
            this.lcInspectorateCode,
            this.lcgElectronicPassport,
            this.layoutControlItem67,
            this.emptySpaceItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(830, 736);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.lookUpEdit1;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 1);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem12.Text = "Группа";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.edName;
            this.layoutControlItem1.CustomizationFormText = "Наименование";
            this.layoutControlItem1.Location = new System.Drawing.Point(527, 1);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(283, 24);
            this.layoutControlItem1.Text = "Наименование";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.layoutControlItem21,
            this.layoutControlItem73,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem50,
            this.emptySpaceItem3,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem57,
            this.layoutControlItem74,
            this.layoutControlItem75,
            this.layoutControlItem76});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 73);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(810, 169);
            this.layoutControlGroup3.Text = "Агрегаты";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.liEngineNumber});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(400, 144);
            this.layoutControlGroup4.Text = "layoutControlGroup4";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.carNumberEdit1;
            this.layoutControlItem16.CustomizationFormText = "№ доп. мостов";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(384, 42);
            this.layoutControlItem16.Text = "№ доп. мостов";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.carNumberEdit6;
            this.layoutControlItem18.CustomizationFormText = "Заводской №";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem18.Text = "Заводской №";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.carNumberEdit5;
            this.layoutControlItem19.CustomizationFormText = "№ КПП";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem19.Text = "№ КПП";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.carNumberEdit4;
            this.layoutControlItem20.CustomizationFormText = "№ моста";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem20.Text = "№ моста";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(111, 13);
            // 
            // liEngineNumber
            // 
            this.liEngineNumber.Control = this.carNumberEdit2;
            this.liEngineNumber.CustomizationFormText = "№ двигателя";
            this.liEngineNumber.Location = new System.Drawing.Point(0, 24);
            this.liEngineNumber.Name = "liEngineNumber";
            this.liEngineNumber.Size = new System.Drawing.Size(384, 24);
            this.liEngineNumber.Text = "№ двигателя";
            this.liEngineNumber.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.autoCompleteEdit1;
            this.layoutControlItem21.CustomizationFormText = "Цвет";
            this.layoutControlItem21.Location = new System.Drawing.Point(577, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 0, 2, 2);
            this.layoutControlItem21.Size = new System.Drawing.Size(227, 24);
            this.layoutControlItem21.Text = "Цвет";
            this.layoutControlItem21.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem21.TextToControlDistance = 5;
            // 
            // layoutControlItem73
            // 
            this.layoutControlItem73.Control = this.label1;
            this.layoutControlItem73.CustomizationFormText = "Двигатель";
            this.layoutControlItem73.Location = new System.Drawing.Point(400, 24);
            this.layoutControlItem73.Name = "layoutControlItem73";
            this.layoutControlItem73.Padding = new DevExpress.XtraLayout.Utils.Padding(-2, 2, 2, 2);
            this.layoutControlItem73.Size = new System.Drawing.Size(111, 24);
            this.layoutControlItem73.Text = "Двигатель";
            this.layoutControlItem73.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem73.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem73.TextToControlDistance = 0;
            this.layoutControlItem73.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.lookUpEdit4;
            this.layoutControlItem23.CustomizationFormText = "Модель";
            this.layoutControlItem23.Location = new System.Drawing.Point(400, 72);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 2, 2, 2);
            this.layoutControlItem23.Size = new System.Drawing.Size(404, 24);
            this.layoutControlItem23.Text = "Модель двигателя";
            this.layoutControlItem23.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem23.TextToControlDistance = 5;
            this.layoutControlItem23.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.calcEdit1;
            this.layoutControlItem24.CustomizationFormText = "Мощность, кВт";
            this.layoutControlItem24.Location = new System.Drawing.Point(400, 96);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 2, 2, 2);
            this.layoutControlItem24.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem24.Text = "Мощность, кВт";
            this.layoutControlItem24.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem24.TextToControlDistance = 5;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.edEnginePowerLS;
            this.layoutControlItem25.CustomizationFormText = "Мощность, л.с.";
            this.layoutControlItem25.Location = new System.Drawing.Point(642, 96);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(162, 24);
            this.layoutControlItem25.Text = "Мощность, л.с.";
            this.layoutControlItem25.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem25.TextToControlDistance = 5;
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.checkButton1;
            this.layoutControlItem50.CustomizationFormText = "layoutControlItem50";
            this.layoutControlItem50.Location = new System.Drawing.Point(600, 96);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Size = new System.Drawing.Size(42, 26);
            this.layoutControlItem50.Text = "layoutControlItem50";
            this.layoutControlItem50.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem50.TextToControlDistance = 0;
            this.layoutControlItem50.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(600, 122);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(42, 22);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.lookUpEdit5;
            this.layoutControlItem26.CustomizationFormText = "Категория";
            this.layoutControlItem26.Location = new System.Drawing.Point(400, 120);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 2, 2, 2);
            this.layoutControlItem26.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem26.Text = "Категория";
            this.layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem26.TextToControlDistance = 5;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.calcEdit3;
            this.layoutControlItem27.CustomizationFormText = "Объём, см3";
            this.layoutControlItem27.Location = new System.Drawing.Point(642, 120);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(162, 24);
            this.layoutControlItem27.Text = "Объём, см3";
            this.layoutControlItem27.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem27.TextToControlDistance = 5;
            // 
            // layoutControlItem57
            // 
            this.layoutControlItem57.Control = this.dataComboBoxEdit1;
            this.layoutControlItem57.CustomizationFormText = "Модель двигателя";
            this.layoutControlItem57.Location = new System.Drawing.Point(511, 24);
            this.layoutControlItem57.Name = "layoutControlItem57";
            this.layoutControlItem57.Size = new System.Drawing.Size(293, 24);
            this.layoutControlItem57.Text = "Модель двигателя";
            this.layoutControlItem57.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem57.TextSize = new System.Drawing.Size(95, 20);
            this.layoutControlItem57.TextToControlDistance = 5;
            // 
            // layoutControlItem74
            // 
            this.layoutControlItem74.Control = this.dataLookUpEdit1;
            this.layoutControlItem74.CustomizationFormText = "Тип двигателя";
            this.layoutControlItem74.Location = new System.Drawing.Point(400, 48);
            this.layoutControlItem74.Name = "layoutControlItem74";
            this.layoutControlItem74.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 2, 2, 2);
            this.layoutControlItem74.Size = new System.Drawing.Size(294, 24);
            this.layoutControlItem74.Text = "Тип двигателя";
            this.layoutControlItem74.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem74.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem74.TextToControlDistance = 5;
            // 
            // layoutControlItem75
            // 
            this.layoutControlItem75.Control = this.spinEdit4;
            this.layoutControlItem75.CustomizationFormText = "Кол-во";
            this.layoutControlItem75.Location = new System.Drawing.Point(694, 48);
            this.layoutControlItem75.Name = "layoutControlItem75";
            this.layoutControlItem75.Size = new System.Drawing.Size(110, 24);
            this.layoutControlItem75.Text = "Кол-во";
            this.layoutControlItem75.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem75.TextSize = new System.Drawing.Size(35, 13);
            this.layoutControlItem75.TextToControlDistance = 5;
            // 
            // layoutControlItem76
            // 
            this.layoutControlItem76.Control = this.calcEdit2;
            this.layoutControlItem76.CustomizationFormText = "Макс. масса, кг";
            this.layoutControlItem76.Location = new System.Drawing.Point(400, 0);
            this.layoutControlItem76.Name = "layoutControlItem76";
            this.layoutControlItem76.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            this.layoutControlItem76.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItem76.Text = "Макс. масса, кг";
            this.layoutControlItem76.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem76.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem76.TextToControlDistance = 3;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.memoEdit2;
            this.layoutControlItem31.CustomizationFormText = "Примечание";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 642);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(584, 34);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.layoutControlItem31.Text = "Примечание";
            this.layoutControlItem31.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem31.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.dtOperationDate;
            this.layoutControlItem13.CustomizationFormText = "Дата операции";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 676);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(292, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(337, 26);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Дата операции";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.CustomizationFormText = "Предъявленные документы";
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem78, 
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem6,
            this.layoutControlItem11,
            this.layoutControlItem79,
            this.layoutControlItem22,
            this.layoutControlItem32,
            this.simpleLabelItem8,
            this.simpleLabelItem9,
            this.simpleLabelItem5,
            this.simpleLabelItem6,
            this.simpleLabelItem7,
            this.tcgDocuments, 
            this.layoutControlItem52,
            this.simpleLabelItem4,
            this.simpleLabelItem1});
            this.layoutControlGroup12.Location = new System.Drawing.Point(0, 242);
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 9, 2, 2);
            this.layoutControlGroup12.Size = new System.Drawing.Size(810, 186);
            this.layoutControlGroup12.Text = "Предъявленные документы";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.specialDocumentSerieEdit4;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(32, 17);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(54, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(144, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.specialDocumentNumberEdit4;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(176, 17);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(54, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(136, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem78 
            // 
            this.layoutControlItem78.Control = this.btnDelDiscardPsm;
            this.layoutControlItem78.CustomizationFormText = "layoutControlItem78";
            this.layoutControlItem78.Location = new System.Drawing.Point(312, 17);
            this.layoutControlItem78.MaxSize = new System.Drawing.Size(20, 26);
            this.layoutControlItem78.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem78.Name = "layoutControlItem78";
            this.layoutControlItem78.Size = new System.Drawing.Size(20, 26);
            this.layoutControlItem78.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem78.Text = "layoutControlItem78";
            this.layoutControlItem78.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem78.TextToControlDistance = 0; 
        }
    }
}
