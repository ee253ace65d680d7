using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using System.Windows.Media;
using IS.DaldeNia.BLL.Common;
using DevExpress.XtraGrid.Views.Grid;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Configuration;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.DXErrorProvider;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Controls;
using DevExpress.XtraGrid.Columns;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.UI.EPGU.WinForms;
using IS.DaldeNia.UI.EPGU.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarRegistrationOperationEditWinForm : FakeCarRegistrationOperationEditWinForm, Views.ICarRegistrationOperationEditView
    {
        /// <summary>
        /// Leasing and insurance editors take Enabled from HasLeasing, HasOsago or
        /// IsStandardPolicy, so those flags switch whole groups on and off. The two appearance
        /// objects are created first because the edMark and carNumberEdit3 glyph buttons use them.
        /// </summary>
        private void InitializeComponentPart3()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.imageControlOsago.MinimumSize = new System.Drawing.Size(22, 22);
            this.imageControlOsago.Name = "imageControlOsago";
            this.imageControlOsago.Size = new System.Drawing.Size(25, 22);
            this.imageControlOsago.TabIndex = 51;
            this.imageControlOsago.ViewModel = null;
            this.imageControlLeasing.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.imageControlLeasing.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "HasLeasing", true));
            this.imageControlLeasing.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "ImageControlModelLeasing", true));
            this.imageControlLeasing.Location = new System.Drawing.Point(774, 371);
            this.imageControlLeasing.Margin = new System.Windows.Forms.Padding(0);
            this.imageControlLeasing.MinimumSize = new System.Drawing.Size(22, 22);
            this.imageControlLeasing.Name = "imageControlLeasing";
            this.imageControlLeasing.Size = new System.Drawing.Size(25, 22);
            this.imageControlLeasing.TabIndex = 50;
            this.imageControlLeasing.ViewModel = null;
            this.ceGetMoneyOnReissueGRZ.Location = new System.Drawing.Point(738, 683);
            this.ceGetMoneyOnReissueGRZ.MenuManager = this.barManager1;
            this.ceGetMoneyOnReissueGRZ.Name = "ceGetMoneyOnReissueGRZ";
            this.ceGetMoneyOnReissueGRZ.Properties.Caption = "Оплатить";
            this.ceGetMoneyOnReissueGRZ.Size = new System.Drawing.Size(80, 19);
            this.ceGetMoneyOnReissueGRZ.StyleController = this.layoutControl1;
            this.ceGetMoneyOnReissueGRZ.TabIndex = 49;
            this.ceGetMoneyOnReissueGRZ.EditValueChanged += new System.EventHandler(this.ceGetMoneyOnReissueGRZ_EditValueChanged);
            this.ceGetMoneyOnReissueGRZ.Click += new System.EventHandler(this.ceGetMoneyOnReissueGRZ_Click);
            this.issuedSpecialDocumentControl1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentControl1.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "LaminatingBagSpecialDocument", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.issuedSpecialDocumentControl1.HideDeleteButton = false;
            this.issuedSpecialDocumentControl1.HidePrintButton = true;
            this.issuedSpecialDocumentControl1.HideRefreshButton = true;
            this.issuedSpecialDocumentControl1.HideSerieAndNumberSpecialDocument = true;
            this.issuedSpecialDocumentControl1.HideSubtype = true;
            this.issuedSpecialDocumentControl1.Label = "Лам.пак.";
            this.issuedSpecialDocumentControl1.LabelWidth = 44;
            this.issuedSpecialDocumentControl1.Location = new System.Drawing.Point(209, 542);
            this.issuedSpecialDocumentControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.issuedSpecialDocumentControl1.MinimumSize = new System.Drawing.Size(0, 29);
            this.issuedSpecialDocumentControl1.Name = "issuedSpecialDocumentControl1";
            this.issuedSpecialDocumentControl1.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentControl1.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentControl1.Size = new System.Drawing.Size(132, 29);
            this.issuedSpecialDocumentControl1.TabIndex = 48;
            this.issuedSpecialDocumentControl1.ViewModel = null;
            this.imageControlPsm.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.imageControlPsm.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "ImageControlModel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.imageControlPsm.Location = new System.Drawing.Point(783, 290);
            this.imageControlPsm.Margin = new System.Windows.Forms.Padding(0);
            this.imageControlPsm.MinimumSize = new System.Drawing.Size(22, 22);
            this.imageControlPsm.Name = "imageControlPsm";
            this.imageControlPsm.Size = new System.Drawing.Size(23, 22);
            this.imageControlPsm.TabIndex = 47;
            this.imageControlPsm.ViewModel = null;
            this.edMark.DataBindings.Add(new System.Windows.Forms.Binding("MarkGroup", this.viewModelBindingSource, "MarkGroup", true));
            this.edMark.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.viewModelBindingSource, "Mark", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edMark.Location = new System.Drawing.Point(327, 8);
            this.edMark.MarkGroup = null;
            this.edMark.MenuManager = this.barManager1;
            this.edMark.Name = "edMark";
            this.edMark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.edMark.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.edMark.Size = new System.Drawing.Size(208, 20);
            this.edMark.StyleController = this.layoutControl1;
            this.edMark.TabIndex = 46;
            this.edMark.Value = null;
            this.btnAddToNotes.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "HasLeasing", true));
            this.btnAddToNotes.Location = new System.Drawing.Point(578, 397);
            this.btnAddToNotes.Name = "btnAddToNotes";
            this.btnAddToNotes.Size = new System.Drawing.Size(221, 22);
            this.btnAddToNotes.StyleController = this.layoutControl1;
            this.btnAddToNotes.TabIndex = 20;
            this.btnAddToNotes.Text = "Добавить в особые отметки";
            this.btnAddToNotes.Click += new System.EventHandler(this.btnAddToNotes_Click);
            this.cbLeasing.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "HasLeasing", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbLeasing.Location = new System.Drawing.Point(165, 347);
            this.cbLeasing.Name = "cbLeasing";
            this.cbLeasing.Properties.Caption = "";
            this.cbLeasing.Size = new System.Drawing.Size(34, 19);
            this.cbLeasing.StyleController = this.layoutControl1;
            this.cbLeasing.TabIndex = 23;
            this.cbLeasing.CheckedChanged += new System.EventHandler(this.cbLeasing_CheckedChanged);
            this.cbLeasingIsMortgagee.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "HasLeasing", true));
            this.cbLeasingIsMortgagee.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", this.leasingBindingSource, "IsMortgagee", true));
            this.cbLeasingIsMortgagee.Location = new System.Drawing.Point(272, 347);
            this.cbLeasingIsMortgagee.Name = "cbLeasingIsMortgagee";
            this.cbLeasingIsMortgagee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLeasingIsMortgagee.Properties.Items.AddRange(new object[] {
            "За лизингополучателем",
            "За лизингодателем"});
            this.cbLeasingIsMortgagee.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLeasingIsMortgagee.Size = new System.Drawing.Size(129, 20);
            this.cbLeasingIsMortgagee.StyleController = this.layoutControl1;
            this.cbLeasingIsMortgagee.TabIndex = 22;
            this.cbLeasingIsMortgagee.SelectedIndexChanged += new System.EventHandler(this.cbLeasingIsMortgagee_SelectedIndexChanged);
            // 
            // leasingBindingSource
            // 
            this.leasingBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.Leasing);
            this.currentDateEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.leasingBindingSource, "EndDate", true));
            this.currentDateEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "HasLeasing", true));
            this.currentDateEdit4.EditValue = null;
            this.currentDateEdit4.Location = new System.Drawing.Point(668, 371);
            this.currentDateEdit4.Name = "currentDateEdit4";
            this.currentDateEdit4.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit4.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit4.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit4.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit4.Size = new System.Drawing.Size(102, 20);
            this.currentDateEdit4.StyleController = this.layoutControl1;
            this.currentDateEdit4.TabIndex = 20;
            this.leasingCompanyControl1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "HasLeasing", true));
            this.leasingCompanyControl1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.leasingBindingSource, "LeasingCompany_Id", true));
            this.leasingCompanyControl1.Location = new System.Drawing.Point(552, 347);
            this.leasingCompanyControl1.Name = "leasingCompanyControl1";
            this.leasingCompanyControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.leasingCompanyControl1.Size = new System.Drawing.Size(247, 20);
            this.leasingCompanyControl1.StyleController = this.layoutControl1;
            this.leasingCompanyControl1.TabIndex = 21;
            this.leasingCompanyControl1.Value = null;
            this.currentDateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.leasingBindingSource, "StartDate", true));
            this.currentDateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "HasLeasing", true));
            this.currentDateEdit3.EditValue = null;
            this.currentDateEdit3.Location = new System.Drawing.Point(480, 371);
            this.currentDateEdit3.Name = "currentDateEdit3";
            this.currentDateEdit3.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit3.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit3.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit3.Size = new System.Drawing.Size(94, 20);
            this.currentDateEdit3.StyleController = this.layoutControl1;
            this.currentDateEdit3.TabIndex = 19;
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.leasingBindingSource, "ContractNumber", true));
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "HasLeasing", true));
            this.textEdit2.Location = new System.Drawing.Point(192, 371);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(209, 20);
            this.textEdit2.StyleController = this.layoutControl1;
            this.textEdit2.TabIndex = 18;
            this.checkButton1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.viewModelBindingSource, "ConvertEnginePower", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkButton1.Location = new System.Drawing.Point(615, 198);
            this.checkButton1.Name = "checkButton1";
            this.checkButton1.Size = new System.Drawing.Size(38, 22);
            this.checkButton1.StyleController = this.layoutControl1;
            this.checkButton1.TabIndex = 45;
            this.checkButton1.Text = "<->";
            this.ceNotStandartGRZ.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NotStandartGrz", true));
            this.ceNotStandartGRZ.Location = new System.Drawing.Point(598, 683);
            this.ceNotStandartGRZ.Name = "ceNotStandartGRZ";
            this.ceNotStandartGRZ.Properties.Caption = "Нестандартный ГРЗ";
            this.ceNotStandartGRZ.Size = new System.Drawing.Size(136, 19);
            this.ceNotStandartGRZ.StyleController = this.layoutControl1;
            this.ceNotStandartGRZ.TabIndex = 42;
            this.ceNotStandartGRZ.Visible = false;
            this.issuedSpecialDocumentGrz.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.issuedSpecialDocumentGrz.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentGrz.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "GrzSpecialDocument", true));
            this.issuedSpecialDocumentGrz.HideDeleteButton = true;
            this.issuedSpecialDocumentGrz.HidePrintButton = true;
            this.issuedSpecialDocumentGrz.HideRefreshButton = true;
            this.issuedSpecialDocumentGrz.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentGrz.HideSubtype = false;
            this.issuedSpecialDocumentGrz.Label = "";
            this.issuedSpecialDocumentGrz.LabelWidth = 0;
            this.issuedSpecialDocumentGrz.Location = new System.Drawing.Point(345, 541);
            this.issuedSpecialDocumentGrz.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.issuedSpecialDocumentGrz.MinimumSize = new System.Drawing.Size(0, 29);
            this.issuedSpecialDocumentGrz.Name = "issuedSpecialDocumentGrz";
            this.issuedSpecialDocumentGrz.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentGrz.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentGrz.Size = new System.Drawing.Size(300, 30);
            this.issuedSpecialDocumentGrz.TabIndex = 8;
            this.issuedSpecialDocumentGrz.ViewModel = null;
            this.grzEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "ReissueGRZ", true));
            this.grzEdit1.Location = new System.Drawing.Point(495, 683);
            this.grzEdit1.Name = "grzEdit1";
            this.grzEdit1.Properties.Mask.EditMask = "\\d{4} [А-Я]{2} \\d{2}\\d?";
            this.grzEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.grzEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.grzEdit1.Size = new System.Drawing.Size(99, 20);
            this.grzEdit1.StyleController = this.layoutControl1;
            this.grzEdit1.TabIndex = 41;
            this.grzEdit1.Visible = false;
            this.btnReissueGRZ.Location = new System.Drawing.Point(349, 683);
            this.btnReissueGRZ.Name = "btnReissueGRZ";
            this.btnReissueGRZ.Size = new System.Drawing.Size(142, 22);
            this.btnReissueGRZ.StyleController = this.layoutControl1;
            this.btnReissueGRZ.TabIndex = 40;
            this.btnReissueGRZ.Text = "Повторная выдача ГРЗ";
            this.btnReissueGRZ.Click += new System.EventHandler(this.btnReissueGRZ_Click);
            this.issuedSpecialDocumentSvr.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.issuedSpecialDocumentSvr.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentSvr.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "SvrSpecialDocument", true));
            this.issuedSpecialDocumentSvr.HideDeleteButton = false;
            this.issuedSpecialDocumentSvr.HidePrintButton = false;
            this.issuedSpecialDocumentSvr.HideRefreshButton = true;
            this.issuedSpecialDocumentSvr.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentSvr.HideSubtype = true;
            this.issuedSpecialDocumentSvr.Label = "СВР";
            this.issuedSpecialDocumentSvr.LabelWidth = 24;
            this.issuedSpecialDocumentSvr.Location = new System.Drawing.Point(12, 542);
            this.issuedSpecialDocumentSvr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.issuedSpecialDocumentSvr.MinimumSize = new System.Drawing.Size(0, 29);
            this.issuedSpecialDocumentSvr.Name = "issuedSpecialDocumentSvr";
            this.issuedSpecialDocumentSvr.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentSvr.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentSvr.Size = new System.Drawing.Size(193, 29);
            this.issuedSpecialDocumentSvr.TabIndex = 7;
            this.issuedSpecialDocumentSvr.ViewModel = null;
            this.cbOsago.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "HasOsago", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbOsago.Location = new System.Drawing.Point(86, 435);
            this.cbOsago.Name = "cbOsago";
            this.cbOsago.Properties.Caption = "";
            this.cbOsago.Size = new System.Drawing.Size(32, 19);
            this.cbOsago.StyleController = this.layoutControl1;
            this.cbOsago.TabIndex = 33;
            this.cbOsago.CheckedChanged += new System.EventHandler(this.cbOsago_CheckedChanged);
            this.osagoSerieEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "OsagoSerie", true));
            this.osagoSerieEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsStandardPolicy", true));
            this.osagoSerieEdit1.Location = new System.Drawing.Point(158, 435);
            this.osagoSerieEdit1.Name = "osagoSerieEdit1";
            this.osagoSerieEdit1.Properties.Mask.EditMask = "[А-Я][А-Я][А-Я]";
            this.osagoSerieEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.osagoSerieEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.osagoSerieEdit1.Size = new System.Drawing.Size(59, 20);
            this.osagoSerieEdit1.StyleController = this.layoutControl1;
            this.osagoSerieEdit1.TabIndex = 12;
            this.osagoNumberEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "OsagoNumber", true));
            this.osagoNumberEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsStandardPolicy", true));
            this.osagoNumberEdit1.Location = new System.Drawing.Point(257, 435);
            this.osagoNumberEdit1.Name = "osagoNumberEdit1";
            this.osagoNumberEdit1.Properties.Mask.EditMask = "0000000000";
            this.osagoNumberEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.osagoNumberEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.osagoNumberEdit1.Size = new System.Drawing.Size(170, 20);
            this.osagoNumberEdit1.StyleController = this.layoutControl1;
            this.osagoNumberEdit1.TabIndex = 13;
            this.currentDateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "HasOsago", true));
            this.currentDateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "OsagoStartDate", true));
            this.currentDateEdit2.EditValue = null;
            this.currentDateEdit2.Location = new System.Drawing.Point(514, 459);
            this.currentDateEdit2.Name = "currentDateEdit2";
            this.currentDateEdit2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit2.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit2.Size = new System.Drawing.Size(99, 20);
            this.currentDateEdit2.StyleController = this.layoutControl1;
            this.currentDateEdit2.TabIndex = 14;
            this.currentDateEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "OsagoEndDate", true));
            this.currentDateEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "HasOsago", true));
            this.currentDateEdit5.EditValue = null;
            this.currentDateEdit5.Location = new System.Drawing.Point(705, 459);
            this.currentDateEdit5.Name = "currentDateEdit5";
            this.currentDateEdit5.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit5.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit5.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit5.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit5.Size = new System.Drawing.Size(113, 20);
            this.currentDateEdit5.StyleController = this.layoutControl1;
            this.currentDateEdit5.TabIndex = 15;
            this.elementHost1.Location = new System.Drawing.Point(97, 347);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(702, 71);
            this.elementHost1.TabIndex = 32;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.ownershipDocumentItemsControl1;
            this.insuranceCompanyControl1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "HasOsago", true));
            this.insuranceCompanyControl1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.viewModelBindingSource, "OsagoInsuranceCompany_Id", true));
            this.insuranceCompanyControl1.Location = new System.Drawing.Point(126, 459);
            this.insuranceCompanyControl1.Name = "insuranceCompanyControl1";
            this.insuranceCompanyControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.insuranceCompanyControl1.Size = new System.Drawing.Size(285, 20);
            this.insuranceCompanyControl1.StyleController = this.layoutControl1;
            this.insuranceCompanyControl1.TabIndex = 16;
            this.insuranceCompanyControl1.Value = null;
            this.dtRegistrationEndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "RegistrationEndDate", true));
            this.dtRegistrationEndDate.EditValue = null;
            this.dtRegistrationEndDate.Location = new System.Drawing.Point(157, 709);
            this.dtRegistrationEndDate.Name = "dtRegistrationEndDate";
            this.dtRegistrationEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtRegistrationEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtRegistrationEndDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtRegistrationEndDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtRegistrationEndDate.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtRegistrationEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtRegistrationEndDate.Size = new System.Drawing.Size(89, 20);
            this.dtRegistrationEndDate.StyleController = this.layoutControl1;
            this.dtRegistrationEndDate.TabIndex = 32;
            this.currentDateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "DiscardSvrIssueDate", true));
            this.currentDateEdit1.EditValue = null;
            this.currentDateEdit1.Location = new System.Drawing.Point(618, 316);
            this.currentDateEdit1.Name = "currentDateEdit1";
            this.currentDateEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit1.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit1.Size = new System.Drawing.Size(188, 20);
            this.currentDateEdit1.StyleController = this.layoutControl1;
            this.currentDateEdit1.TabIndex = 32;
            this.currentDateEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "DiscardPsmIssueDate", true));
            this.currentDateEdit8.EditValue = null;
            this.currentDateEdit8.Location = new System.Drawing.Point(618, 290);
            this.currentDateEdit8.Name = "currentDateEdit8";
            this.currentDateEdit8.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit8.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit8.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit8.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit8.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit8.Size = new System.Drawing.Size(161, 20);
            this.currentDateEdit8.StyleController = this.layoutControl1;
            this.currentDateEdit8.TabIndex = 28;
            this.autoCompleteEdit4.AutoCompleteTypeCode = "IssuedSvr";
            this.autoCompleteEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "DiscardSvrIssued", true));
            this.autoCompleteEdit4.Location = new System.Drawing.Point(356, 316);
            this.autoCompleteEdit4.Name = "autoCompleteEdit4";
            this.autoCompleteEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.autoCompleteEdit4.Properties.Sorted = true;
            this.autoCompleteEdit4.Size = new System.Drawing.Size(258, 20);
            this.autoCompleteEdit4.StyleController = this.layoutControl1;
            this.autoCompleteEdit4.TabIndex = 31;
            this.specialDocumentSerieEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "DiscardSvrSerie", true));
            this.specialDocumentSerieEdit3.Location = new System.Drawing.Point(56, 316);
            this.specialDocumentSerieEdit3.Name = "specialDocumentSerieEdit3";
            this.specialDocumentSerieEdit3.Properties.Mask.EditMask = "[А-Я][А-Я]";
            this.specialDocumentSerieEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.specialDocumentSerieEdit3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.specialDocumentSerieEdit3.Size = new System.Drawing.Size(140, 20);
            this.specialDocumentSerieEdit3.StyleController = this.layoutControl1;
            this.specialDocumentSerieEdit3.TabIndex = 29;
            this.specialDocumentNumberEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "DiscardSvrNumber", true));
            this.specialDocumentNumberEdit3.Location = new System.Drawing.Point(200, 316);
            this.specialDocumentNumberEdit3.Name = "specialDocumentNumberEdit3";
            this.specialDocumentNumberEdit3.Properties.Mask.EditMask = "000000";
            this.specialDocumentNumberEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.specialDocumentNumberEdit3.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.specialDocumentNumberEdit3.Size = new System.Drawing.Size(132, 20);
            this.specialDocumentNumberEdit3.StyleController = this.layoutControl1;
            this.specialDocumentNumberEdit3.TabIndex = 30;
            this.autoCompleteEdit5.AutoCompleteTypeCode = "IssuedPsm";
            this.autoCompleteEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "DiscardPsmIssued", true));
            this.autoCompleteEdit5.Location = new System.Drawing.Point(356, 290);
            this.autoCompleteEdit5.Name = "autoCompleteEdit5";
            this.autoCompleteEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.autoCompleteEdit5.Properties.Sorted = true;
            this.autoCompleteEdit5.Size = new System.Drawing.Size(258, 20);
            this.autoCompleteEdit5.StyleController = this.layoutControl1;
            this.autoCompleteEdit5.TabIndex = 27;
            this.dtOperationDate.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dtOperationDate.Appearance.Options.UseBackColor = true;
            this.dtOperationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValueWithTime", this.modelBindingSource, "OperationDate", true));
            this.dtOperationDate.EditValueWithTime = new System.DateTime(2012, 12, 14, 9, 4, 0, 0);
            this.dtOperationDate.Location = new System.Drawing.Point(157, 683);
            this.dtOperationDate.Name = "dtOperationDate";
            this.dtOperationDate.Size = new System.Drawing.Size(188, 22);
            this.dtOperationDate.TabIndex = 32;
            this.specialDocumentNumberEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "DiscardPsmNumber", true));
            this.specialDocumentNumberEdit4.Location = new System.Drawing.Point(200, 290);
            this.specialDocumentNumberEdit4.Name = "specialDocumentNumberEdit4";
            this.specialDocumentNumberEdit4.Properties.Mask.EditMask = "000000";
            this.specialDocumentNumberEdit4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.specialDocumentNumberEdit4.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.specialDocumentNumberEdit4.Size = new System.Drawing.Size(132, 20);
            this.specialDocumentNumberEdit4.StyleController = this.layoutControl1;
            this.specialDocumentNumberEdit4.TabIndex = 26;
            this.specialDocumentSerieEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "DiscardPsmSerie", true));
            this.specialDocumentSerieEdit4.Location = new System.Drawing.Point(56, 290);
            this.specialDocumentSerieEdit4.Name = "specialDocumentSerieEdit4";
            this.specialDocumentSerieEdit4.Properties.Mask.EditMask = "([А-Я]{1,2})|([A-Z]{2} [А-Я]{2})";
            this.specialDocumentSerieEdit4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.specialDocumentSerieEdit4.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.specialDocumentSerieEdit4.Size = new System.Drawing.Size(140, 20);
            this.specialDocumentSerieEdit4.StyleController = this.layoutControl1;
            this.specialDocumentSerieEdit4.TabIndex = 25;
            this.specialDocumentSerieEdit4.Validating += new System.ComponentModel.CancelEventHandler(this.specialDocumentSerieEdit4_Validating);
            this.carNumberEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "VIN", true));
            this.carNumberEdit3.Location = new System.Drawing.Point(620, 56);
            this.carNumberEdit3.Name = "carNumberEdit3";
            this.carNumberEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Не учитывать", null, null, true)});
            this.carNumberEdit3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit3.Properties.NullText = "Отсутствует";
            this.carNumberEdit3.Size = new System.Drawing.Size(198, 20);
            this.carNumberEdit3.StyleController = this.layoutControl1;
            this.carNumberEdit3.TabIndex = 20;
            this.carNumberEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.carNumberEdit_ButtonClick);
            this.spinEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "InUse", true));
            this.spinEdit2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit2.Location = new System.Drawing.Point(438, 56);
            this.spinEdit2.Name = "spinEdit2";
            this.spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit2.Size = new System.Drawing.Size(98, 20);
            this.spinEdit2.StyleController = this.layoutControl1;
            this.spinEdit2.TabIndex = 30;
            this.seCarIssueYear.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.carBindingSource, "IssueYear", true));
            this.seCarIssueYear.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seCarIssueYear.Location = new System.Drawing.Point(126, 56);
            this.seCarIssueYear.Name = "seCarIssueYear";
            this.seCarIssueYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.seCarIssueYear.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.seCarIssueYear.Size = new System.Drawing.Size(100, 20);
            this.seCarIssueYear.StyleController = this.layoutControl1;
            this.seCarIssueYear.TabIndex = 29;
            this.seCarIssueYear.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teYear_ButtonClick);
            this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Note", true));
            this.memoEdit2.Location = new System.Drawing.Point(157, 649);
            this.memoEdit2.MinimumSize = new System.Drawing.Size(0, 30);
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.Size = new System.Drawing.Size(435, 30);
            this.memoEdit2.StyleController = this.layoutControl1;
            this.memoEdit2.TabIndex = 27;
            this.cbCarSpecialNote.Location = new System.Drawing.Point(157, 601);
            this.cbCarSpecialNote.MinimumSize = new System.Drawing.Size(0, 20);
            this.cbCarSpecialNote.Name = "cbCarSpecialNote";
            this.cbCarSpecialNote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCarSpecialNote.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.cbCarSpecialNote.Properties.DataSource = this.carSpecialNoteBindingSource;
            this.cbCarSpecialNote.Properties.DisplayMember = "Name";
            this.cbCarSpecialNote.Properties.NullText = "";
            this.cbCarSpecialNote.Size = new System.Drawing.Size(118, 20);
            this.cbCarSpecialNote.StyleController = this.layoutControl1;
            this.cbCarSpecialNote.TabIndex = 26;
            this.cbCarSpecialNote.EditValueChanged += new System.EventHandler(this.cbCarSpecialNote_EditValueChanged);
            // 
            // carSpecialNoteBindingSource
            // 
            this.carSpecialNoteBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarSpecialNote);
            this.edSvrNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SvrNotes", true));
            this.edSvrNotes.Location = new System.Drawing.Point(279, 601);
            this.edSvrNotes.MinimumSize = new System.Drawing.Size(0, 20);
            this.edSvrNotes.Name = "edSvrNotes";
            this.edSvrNotes.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edSvrNotes.Size = new System.Drawing.Size(539, 20);
            this.edSvrNotes.StyleController = this.layoutControl1;
            this.edSvrNotes.TabIndex = 25;
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SpecialNotes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.memoEdit1.Location = new System.Drawing.Point(157, 625);
            this.memoEdit1.MinimumSize = new System.Drawing.Size(0, 20);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.memoEdit1.Size = new System.Drawing.Size(661, 20);
            this.memoEdit1.StyleController = this.layoutControl1;
            this.memoEdit1.TabIndex = 24;
            this.calcEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EngineVolume", true));
            this.calcEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsNotTrailer", true));
            this.calcEdit3.Location = new System.Drawing.Point(742, 222);
            this.calcEdit3.Name = "calcEdit3";
            this.calcEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEdit3.Size = new System.Drawing.Size(73, 20);
            this.calcEdit3.StyleController = this.layoutControl1;
        }
    }
}
