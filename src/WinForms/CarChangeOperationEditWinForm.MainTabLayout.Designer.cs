using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarChangeOperationEditWinForm : FakeCarChangeOperationEditWinForm, ICarRegistrationOperationEditView, IEditView, IView, IEditOperationView, ISpecialProductionWriteOffable
    {
        /// <summary>
        /// The new axle, gearbox, factory-number and colour editors are enabled only while
        /// IsAggregateChangeEnabled holds. The number editors' glyph buttons share
        /// CarNumberEdit_ButtonClick.
        /// </summary>
        private void InitializeComponentPart3()
        {
            SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            edEngineNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Не учитывать", null, null, true)});
            this.edEngineNumber.Properties.CharacterCasing = CharacterCasing.Upper;
            this.edEngineNumber.Properties.NullText = "Отсутствует";
            this.edEngineNumber.Size = new System.Drawing.Size(258, 20);
            this.edEngineNumber.StyleController = this.layoutControl1;
            this.edEngineNumber.TabIndex = 20;
            this.edEngineNumber.ButtonClick +=new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(CarNumberEdit_ButtonClick);
            this.edEngineNumber.TextChanged += new System.EventHandler(edEngineNumber_TextChanged);
            // 
            // edColor
            // 
            this.edColor.AutoCompleteTypeCode = "Color";
            this.edColor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Color", true));
            this.edColor.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsAggregateChangeEnabled", true));
            this.edColor.Location = new System.Drawing.Point(532, 187);
            this.edColor.Name = "edColor";
            this.edColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.edColor.Properties.Sorted = true;
            this.edColor.Size = new System.Drawing.Size(258, 20);
            this.edColor.StyleController = this.layoutControl1;
            this.edColor.TabIndex = 20;
            this.edColor.TextChanged += new System.EventHandler(this.edColor_TextChanged);
            // 
            // edMainAxleNumber
            // 
            this.edMainAxleNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MainAxleNumber", true));
            this.edMainAxleNumber.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsAggregateChangeEnabled", true));
            this.edMainAxleNumber.Location = new System.Drawing.Point(532, 139);
            this.edMainAxleNumber.Name = "edMainAxleNumber";
            this.edMainAxleNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Не учитывать", null, null, true)});
            this.edMainAxleNumber.Properties.CharacterCasing = CharacterCasing.Upper;
            this.edMainAxleNumber.Properties.NullText = "Отсутствует";
            this.edMainAxleNumber.Size = new System.Drawing.Size(258, 20);
            this.edMainAxleNumber.StyleController = this.layoutControl1;
            this.edMainAxleNumber.TabIndex = 17;
            this.edMainAxleNumber.ButtonClick +=new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(CarNumberEdit_ButtonClick);
            this.edMainAxleNumber.TextChanged += new System.EventHandler(this.edMainAxleNumber_TextChanged);
            // 
            // edTransmissionNumber
            // 
            this.edTransmissionNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "TransmissionNumber", true));
            this.edTransmissionNumber.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsAggregateChangeEnabled", true));
            this.edTransmissionNumber.Location = new System.Drawing.Point(532, 115);
            this.edTransmissionNumber.Name = "edTransmissionNumber";
            this.edTransmissionNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "Не учитывать", null, null, true)});
            this.edTransmissionNumber.Properties.CharacterCasing = CharacterCasing.Upper;
            this.edTransmissionNumber.Properties.NullText = "Отсутствует";
            this.edTransmissionNumber.Size = new System.Drawing.Size(258, 20);
            this.edTransmissionNumber.StyleController = this.layoutControl1;
            this.edTransmissionNumber.TabIndex = 18;
            this.edTransmissionNumber.ButtonClick +=new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(CarNumberEdit_ButtonClick);
            this.edTransmissionNumber.TextChanged += new System.EventHandler(this.edTransmissionNumber_TextChanged);
            // 
            // edWorkNumber
            // 
            this.edWorkNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "WorkNumber", true));
            this.edWorkNumber.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsAggregateChangeEnabled", true));
            this.edWorkNumber.Location = new System.Drawing.Point(532, 67);
            this.edWorkNumber.Name = "edWorkNumber";
            this.edWorkNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "Не учитывать", null, null, true)});
            this.edWorkNumber.Properties.CharacterCasing = CharacterCasing.Upper;
            this.edWorkNumber.Properties.NullText = "Отсутствует";
            this.edWorkNumber.Size = new System.Drawing.Size(258, 20);
            this.edWorkNumber.StyleController = this.layoutControl1;
            this.edWorkNumber.TabIndex = 19;
            this.edWorkNumber.ButtonClick +=new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(CarNumberEdit_ButtonClick);
            this.edWorkNumber.TextChanged += new System.EventHandler(this.edWorkNumber_TextChanged);
            // 
            // edOtherAxleNumbers
            // 
            this.edOtherAxleNumbers.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OtherAxleNumbers", true));
            this.edOtherAxleNumbers.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsAggregateChangeEnabled", true));
            this.edOtherAxleNumbers.Location = new System.Drawing.Point(532, 163);
            this.edOtherAxleNumbers.Name = "edOtherAxleNumbers";
            this.edOtherAxleNumbers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "Не учитывать", null, null, true)});
            this.edOtherAxleNumbers.Properties.CharacterCasing = CharacterCasing.Upper;
            this.edOtherAxleNumbers.Properties.NullText = "Отсутствует";
            this.edOtherAxleNumbers.Size = new System.Drawing.Size(258, 20);
            this.edOtherAxleNumbers.StyleController = this.layoutControl1;
            this.edOtherAxleNumbers.TabIndex = 14;
            this.edOtherAxleNumbers.ButtonClick +=new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(CarNumberEdit_ButtonClick);
            this.edOtherAxleNumbers.TextChanged += new System.EventHandler(this.edOtherAxleNumbers_TextChanged);
            // 
            // textEdit10
            // 
            this.textEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "Number", true));
            this.textEdit10.Enabled = false;
            this.textEdit10.Location = new System.Drawing.Point(92, 12);
            this.textEdit10.Name = "textEdit10";
            this.textEdit10.Size = new System.Drawing.Size(146, 20);
            this.textEdit10.StyleController = this.layoutControl1;
            this.textEdit10.TabIndex = 9;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "Name", true));
            this.textEdit1.Enabled = false;
            this.textEdit1.Location = new System.Drawing.Point(584, 12);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(218, 20);
            this.textEdit1.StyleController = this.layoutControl1;
            this.textEdit1.TabIndex = 4;
            // 
            // Root
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem31,
            this.layoutControlItem52,
            this.layoutControlItem7,
            this.layoutControlGroup4,
            this.layoutControlGroup8,
            this.layoutControlItem3,
            this.layoutControlItem30,
            this.layoutControlItem29,
            this.layoutControlItem50,
            this.layoutControlItem51,
            this.layoutControlItem53,
            this.liGrzEdit1,
            this.liNotStandartGRZ,
            this.layoutControlItem28,
            this.layoutControlItem55,
            this.liIsGetMoneyOnReissueGRZ,
            this.layoutControlItem10,
            this.layoutControlItem23,
            this.layoutControlItem47,
            this.liIsGetGostaxByPSM,
            this.layoutControlItem33,
            this.emptySpaceItem4,
            this.emptySpaceItem6,
            this.liChangeReasonCollection,
            this.liChangeReason,
            this.lcInspectorateCode,
            this.lcgLeasing,
            this.lcRegistrationEndDate,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(814, 627);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit1;
            this.layoutControlItem1.CustomizationFormText = "Наименование";
            this.layoutControlItem1.Location = new System.Drawing.Point(494, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem1.Text = "Наименование";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(73, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.memoEdit2;
            this.layoutControlItem31.CustomizationFormText = "Примечание";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 533);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(586, 24);
            this.layoutControlItem31.Text = "Примечание";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem52
            // 
            this.layoutControlItem52.Control = this.markControl2;
            this.layoutControlItem52.CustomizationFormText = "Марка";
            this.layoutControlItem52.Location = new System.Drawing.Point(230, 0);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem52.Text = "Марка";
            this.layoutControlItem52.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem52.TextSize = new System.Drawing.Size(32, 13);
            this.layoutControlItem52.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit10;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(230, 24);
            this.layoutControlItem7.Text = "№ по журналу";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(75, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlGroup2,
            this.layoutControlItem38,
            this.layoutControlItem44});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(387, 302);
            this.layoutControlGroup4.Text = "Старые агрегаты";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.edOldWorkNumber;
            this.layoutControlItem4.CustomizationFormText = "Заводской №";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(363, 24);
            this.layoutControlItem4.Text = "Заводской №";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.edOldTransmissionNumber;
            this.layoutControlItem5.CustomizationFormText = "№ КПП";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(363, 24);
            this.layoutControlItem5.Text = "№ КПП";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.edOldMainAxleNumber;
            this.layoutControlItem6.CustomizationFormText = "№ моста";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(363, 24);
            this.layoutControlItem6.Text = "№ моста";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.edOldOtherAxleNumbers;
            this.layoutControlItem8.CustomizationFormText = "№ доп. мостов";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(363, 24);
            this.layoutControlItem8.Text = "№ доп. мостов";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Двигатель";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem40,
            this.layoutControlItem41,
            this.layoutControlItem42,
            this.layoutControlItem43,
            this.layoutControlItem39});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 144);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(363, 115);
            this.layoutControlGroup2.Text = "Двигатель";
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.calcEdit6;
            this.layoutControlItem40.CustomizationFormText = "Мощность, кВт";
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItem40.Text = "Мощность, кВт";
            this.layoutControlItem40.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem40.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem40.TextToControlDistance = 5;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.calcEdit5;
            this.layoutControlItem41.CustomizationFormText = "Мощность, л.с.";
            this.layoutControlItem41.Location = new System.Drawing.Point(185, 24);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(154, 24);
            this.layoutControlItem41.Text = "Мощность, л.с.";
            this.layoutControlItem41.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem41.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem41.TextToControlDistance = 5;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.lookUpEdit1;
            this.layoutControlItem42.CustomizationFormText = "Категория";
            this.layoutControlItem42.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItem42.Text = "Категория";
            this.layoutControlItem42.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem42.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem42.TextToControlDistance = 5;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.calcEdit4;
            this.layoutControlItem43.CustomizationFormText = "Объем, см3";
            this.layoutControlItem43.Location = new System.Drawing.Point(185, 48);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(154, 24);
            this.layoutControlItem43.Text = "Объем, см3";
            this.layoutControlItem43.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem43.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem43.TextToControlDistance = 5;
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.textEdit2;
            this.layoutControlItem39.CustomizationFormText = "Модель двигателя";
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(339, 24);
            this.layoutControlItem39.Text = "Модель двигателя";
            this.layoutControlItem39.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem39.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem39.TextToControlDistance = 5;
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.edOldEngineNumber;
            this.layoutControlItem38.CustomizationFormText = "№ двигателя";
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(363, 24);
            this.layoutControlItem38.Text = "№ двигателя";
            this.layoutControlItem38.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.edOldColor;
            this.layoutControlItem44.CustomizationFormText = "Цвет";
            this.layoutControlItem44.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(363, 24);
            this.layoutControlItem44.Text = "Цвет";
            this.layoutControlItem44.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.CustomizationFormText = "Новые агрегаты";
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem20,
            this.layoutControlItem19,
            this.layoutControlItem18,
            this.layoutControlGroup5,
            this.layoutControlItem22,
            this.layoutControlItem21});
            this.layoutControlGroup8.Location = new System.Drawing.Point(387, 24);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Size = new System.Drawing.Size(407, 302);
            this.layoutControlGroup8.Text = "Новые агрегаты";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.edOtherAxleNumbers;
            this.layoutControlItem16.CustomizationFormText = "№ доп. мостов";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(383, 24);
            this.layoutControlItem16.Text = "№ доп. мостов";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.edMainAxleNumber;
            this.layoutControlItem20.CustomizationFormText = "№ моста";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(383, 24);
            this.layoutControlItem20.Text = "№ моста";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.edTransmissionNumber;
            this.layoutControlItem19.CustomizationFormText = "№ КПП";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(383, 24);
            this.layoutControlItem19.Text = "№ КПП";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.edWorkNumber;
            this.layoutControlItem18.CustomizationFormText = "Заводской №";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(383, 24);
            this.layoutControlItem18.Text = "Заводской №";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem54,
            this.emptySpaceItem1,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem56});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 144);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(383, 115);
            this.layoutControlGroup5.Text = "Двигатель";
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.calcEdit1;
            this.layoutControlItem24.CustomizationFormText = "Мощность, кВт";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(171, 24);
            this.layoutControlItem24.Text = "Мощность, кВт";
            this.layoutControlItem24.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem24.TextToControlDistance = 5;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.edEnginePowerLS;
            this.layoutControlItem25.CustomizationFormText = "Мощность, л.с.";
            this.layoutControlItem25.Location = new System.Drawing.Point(209, 24);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem25.Text = "Мощность, л.с.";
            this.layoutControlItem25.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(76, 13);
            this.layoutControlItem25.TextToControlDistance = 5;
            // 
            // layoutControlItem54
            // 
            this.layoutControlItem54.Control = this.checkButton1;
            this.layoutControlItem54.CustomizationFormText = "layoutControlItem54";
            this.layoutControlItem54.Location = new System.Drawing.Point(171, 24);
            this.layoutControlItem54.Name = "layoutControlItem54";
            this.layoutControlItem54.Size = new System.Drawing.Size(38, 26);
            this.layoutControlItem54.Text = "layoutControlItem54";
            this.layoutControlItem54.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem54.TextToControlDistance = 0;
            this.layoutControlItem54.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(171, 50);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(38, 22);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.lookUpEdit5;
            this.layoutControlItem26.CustomizationFormText = "Категория";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(171, 24);
            this.layoutControlItem26.Text = "Категория";
            this.layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem26.TextToControlDistance = 5;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.calcEdit3;
            this.layoutControlItem27.CustomizationFormText = "Объем, см3";
            this.layoutControlItem27.Location = new System.Drawing.Point(209, 48);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem27.Text = "Объем, см3";
            this.layoutControlItem27.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(76, 13);
            this.layoutControlItem27.TextToControlDistance = 5;
            // 
            // layoutControlItem56
            // 
            this.layoutControlItem56.Control = this.cbMarkEngineModel;
            this.layoutControlItem56.CustomizationFormText = "Модель двигателя";
            this.layoutControlItem56.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem56.Name = "layoutControlItem56";
            this.layoutControlItem56.Size = new System.Drawing.Size(359, 24);
            this.layoutControlItem56.Text = "Модель двигателя";
            this.layoutControlItem56.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem56.TextSize = new System.Drawing.Size(95, 13);
            this.layoutControlItem56.TextToControlDistance = 5;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.edEngineNumber;
            this.layoutControlItem22.CustomizationFormText = "№ двигателя";
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(383, 24);
            this.layoutControlItem22.Text = "№ двигателя";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.edColor;
            this.layoutControlItem21.CustomizationFormText = "Цвет";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(383, 24);
            this.layoutControlItem21.Text = "Цвет";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.dtOperationDate;
            this.layoutControlItem3.CustomizationFormText = "Дата операции";
            this.layoutControlItem3.FillControlToClientArea = false;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 557);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(351, 26);
            this.layoutControlItem3.Text = "Дата операции";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.cbCarSpecialNote;
            this.layoutControlItem30.CustomizationFormText = "layoutControlItem30";
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 485);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(254, 24);
            this.layoutControlItem30.Text = "Примечание в СВР";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.edSvrNotes;
            this.layoutControlItem29.CustomizationFormText = "layoutControlItem29";
            this.layoutControlItem29.Location = new System.Drawing.Point(254, 485);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItem29.Text = "layoutControlItem29";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextToControlDistance = 0;
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.issuedSpecialDocumentSvr;
            this.layoutControlItem50.CustomizationFormText = "layoutControlItem50";
            this.layoutControlItem50.Location = new System.Drawing.Point(0, 359);
            this.layoutControlItem50.MaxSize = new System.Drawing.Size(185, 33);
            this.layoutControlItem50.MinSize = new System.Drawing.Size(185, 33);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Size = new System.Drawing.Size(185, 33);
            this.layoutControlItem50.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem50.Text = "layoutControlItem50";
            this.layoutControlItem50.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem50.TextToControlDistance = 0;
            this.layoutControlItem50.TextVisible = false;
            // 
            // layoutControlItem51
            // 
            this.layoutControlItem51.Control = this.issuedSpecialDocumentGrz;
            this.layoutControlItem51.CustomizationFormText = "layoutControlItem51";
            this.layoutControlItem51.Location = new System.Drawing.Point(311, 359);
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Size = new System.Drawing.Size(268, 33);
            this.layoutControlItem51.Text = "layoutControlItem51";
            this.layoutControlItem51.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem51.TextToControlDistance = 0;
            this.layoutControlItem51.TextVisible = false;
            // 
            // layoutControlItem53
            // 
            this.layoutControlItem53.Control = this.btnReissueGRZ;
            this.layoutControlItem53.CustomizationFormText = "layoutControlItem53";
            this.layoutControlItem53.Location = new System.Drawing.Point(351, 557);
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Size = new System.Drawing.Size(143, 26);
            this.layoutControlItem53.Text = "layoutControlItem53";
            this.layoutControlItem53.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem53.TextToControlDistance = 0;
            this.layoutControlItem53.TextVisible = false;
            // 
            // liGrzEdit1
            // 
            this.liGrzEdit1.Control = this.grzEdit1;
            this.liGrzEdit1.CustomizationFormText = "liGrzEdit1";
            this.liGrzEdit1.Location = new System.Drawing.Point(494, 557);
            this.liGrzEdit1.Name = "liGrzEdit1";
            this.liGrzEdit1.Size = new System.Drawing.Size(92, 26);
            this.liGrzEdit1.Text = "liGrzEdit1";
            this.liGrzEdit1.TextSize = new System.Drawing.Size(0, 0);
            this.liGrzEdit1.TextToControlDistance = 0;
            this.liGrzEdit1.TextVisible = false;
            this.liGrzEdit1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // liNotStandartGRZ
            // 
            this.liNotStandartGRZ.Control = this.ceNotStandartGRZ;
            this.liNotStandartGRZ.CustomizationFormText = "liNotStandartGRZ";
            this.liNotStandartGRZ.Location = new System.Drawing.Point(586, 557);
            this.liNotStandartGRZ.Name = "liNotStandartGRZ";
            this.liNotStandartGRZ.Size = new System.Drawing.Size(138, 26);
            this.liNotStandartGRZ.Text = "liNotStandartGRZ";
            this.liNotStandartGRZ.TextSize = new System.Drawing.Size(0, 0);
            this.liNotStandartGRZ.TextToControlDistance = 0;
            this.liNotStandartGRZ.TextVisible = false;
            this.liNotStandartGRZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.memoEdit1;
            this.layoutControlItem28.CustomizationFormText = "layoutControlItem28";
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 509);
            this.layoutControlItem28.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem28.MinSize = new System.Drawing.Size(135, 24);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(794, 24);
            this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem28.Text = "Особые отметки в ПСМ";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(118, 13);
            // 
            // layoutControlItem55
            // 
            this.layoutControlItem55.Control = this.issuedSpecialDocumentControl1;
            this.layoutControlItem55.CustomizationFormText = "layoutControlItem55";
            this.layoutControlItem55.Location = new System.Drawing.Point(185, 359);
            this.layoutControlItem55.MaxSize = new System.Drawing.Size(126, 33);
            this.layoutControlItem55.MinSize = new System.Drawing.Size(126, 33);
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Size = new System.Drawing.Size(126, 33);
            this.layoutControlItem55.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem55.Text = "layoutControlItem55";
            this.layoutControlItem55.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem55.TextToControlDistance = 0;
            this.layoutControlItem55.TextVisible = false;
            // 
            // liIsGetMoneyOnReissueGRZ
            // 
            this.liIsGetMoneyOnReissueGRZ.Control = this.ceIsGetMoneyOnReissueGRZ;
            this.liIsGetMoneyOnReissueGRZ.CustomizationFormText = "liIsGetMoneyOnReissueGRZ";
            this.liIsGetMoneyOnReissueGRZ.Location = new System.Drawing.Point(724, 557);
            this.liIsGetMoneyOnReissueGRZ.Name = "liIsGetMoneyOnReissueGRZ";
            this.liIsGetMoneyOnReissueGRZ.Size = new System.Drawing.Size(70, 26);
            this.liIsGetMoneyOnReissueGRZ.Text = "liIsGetMoneyOnReissueGRZ";
            this.liIsGetMoneyOnReissueGRZ.TextSize = new System.Drawing.Size(0, 0);
            this.liIsGetMoneyOnReissueGRZ.TextToControlDistance = 0;
            this.liIsGetMoneyOnReissueGRZ.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.ceCheckupTax;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 392);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(285, 24);
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.cbCategory;
            this.layoutControlItem23.CustomizationFormText = "layoutControlItem23";
            this.layoutControlItem23.Location = new System.Drawing.Point(285, 392);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(58, 24);
            this.layoutControlItem23.Text = "layoutControlItem23";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextToControlDistance = 0;
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.issuedSpecialDocumentPsm;
            this.layoutControlItem47.CustomizationFormText = "layoutControlItem47";
            this.layoutControlItem47.Location = new System.Drawing.Point(0, 326);
            this.layoutControlItem47.MaxSize = new System.Drawing.Size(0, 33);
            this.layoutControlItem47.MinSize = new System.Drawing.Size(104, 33);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(297, 33);
            this.layoutControlItem47.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem47.Text = "layoutControlItem47";
            this.layoutControlItem47.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem47.TextToControlDistance = 0;
            this.layoutControlItem47.TextVisible = false;
            // 
            // liIsGetGostaxByPSM
            // 
            this.liIsGetGostaxByPSM.Control = this.ceIsGetGostaxByPSM;
            this.liIsGetGostaxByPSM.CustomizationFormText = "Плата за внесение изменений в ПСМ";
            this.liIsGetGostaxByPSM.Location = new System.Drawing.Point(297, 336);
            this.liIsGetGostaxByPSM.MinSize = new System.Drawing.Size(220, 23);
            this.liIsGetGostaxByPSM.Name = "liIsGetGostaxByPSM";
            this.liIsGetGostaxByPSM.Size = new System.Drawing.Size(497, 23);
            this.liIsGetGostaxByPSM.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.liIsGetGostaxByPSM.Text = "Плата за внесение изменений в ПСМ";
            this.liIsGetGostaxByPSM.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.liIsGetGostaxByPSM.TextSize = new System.Drawing.Size(185, 13);
            this.liIsGetGostaxByPSM.TextToControlDistance = 5;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.ceIssueGRZWithMembrane;
            this.layoutControlItem33.CustomizationFormText = "Выдача ГРЗ с пленкой";
            this.layoutControlItem33.Location = new System.Drawing.Point(579, 369);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(215, 23);
            this.layoutControlItem33.Text = "Выдача ГРЗ с пленкой";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(118, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(579, 359);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(215, 10);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
        }
    }
}
