using System;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarChangeOperationEditWinForm
    {
        /// <summary>
        /// Old values come from parentModelBindingSource and stay disabled; new engine editors
        /// follow IsAggregateChangedEnabledWithTrailer for Enabled.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.biPrintAggregateMainAxle.ItemClick += new ItemClickEventHandler(this.biPrintAggregateMainAxle_ItemClick);
            this.biPrintAggregateOtherAxle.Caption = "Доп. мост";
            this.biPrintAggregateOtherAxle.Id = 29;
            this.biPrintAggregateOtherAxle.Name = "biPrintAggregateOtherAxle";
            this.biPrintAggregateOtherAxle.ItemClick += new ItemClickEventHandler(this.biPrintAggregateOtherAxle_ItemClick);
            this.biSubPrintSvr.Caption = "Печать СВР";
            this.biSubPrintSvr.Id = 45;
            this.biSubPrintSvr.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.biPrintSvr),
            new LinkPersistInfo(this.biPrintSvrNew)});
            this.biSubPrintSvr.Name = "biSubPrintSvr";

            this.biPrintSvr.Caption = "Печать СВР";
            this.biPrintSvr.Id = 32;
            this.biPrintSvr.Name = "biPrintSvr";
            this.biPrintSvr.ItemClick += new ItemClickEventHandler(this.biPrintSvr_ItemClick);
            //
            // biSubPrintSvr
            //
            this.biSubPrintSvr.Caption = "Печать СВР";
            this.biSubPrintSvr.Id = 45;
            this.biSubPrintSvr.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintSvr),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintSvrNew)});
            this.biSubPrintSvr.Name = "biSubPrintSvr";
            this.biPrintSvrNew.Caption = "Печать СВР (новый бланк)";
            this.biPrintSvrNew.Id = 44;
            this.biPrintSvrNew.Name = "biPrintSvrNew";
            this.biPrintSvrNew.ItemClick += new ItemClickEventHandler(this.biPrintSvrNew_ItemClick);
            
            this.btnSt.Caption = "Печать заявления";
            this.btnSt.Id = 33;
            this.btnSt.Name = "btnSt";
            this.btnSt.ItemClick += new ItemClickEventHandler(this.barButtonItem19_ItemClick);
            //
            // btnSt2
            //
            this.btnSt2.Caption = "Печать заявления (вариант 2)";
            this.btnSt2.Id = 42;
            this.btnSt2.Name = "btnSt2";
            this.btnSt2.ItemClick += new ItemClickEventHandler(this.barButtonItemSt2_ItemClick);
            //
            // barListItem1
            //
            this.barListItem1.Caption = "barListItem1";
            this.barListItem1.Id = 34;
            this.barListItem1.Name = "barListItem1";
            //
            // biPsm_Aug2015
            //
            this.biPsm_Aug2015.Caption = "Печать ПСМ (бланк от 18.08.2015)";
            this.biPsm_Aug2015.Id = 35;
            this.biPsm_Aug2015.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.biPrintPsm_Aug2015),
            new LinkPersistInfo(this.biPrintPsm1_Aug2015),
            new LinkPersistInfo(this.biPrintPsm2_Aug2015),
            new LinkPersistInfo(this.biPrintPsm3_Aug2015),
            new LinkPersistInfo(this.biPrintPsm4_Aug2015)});
            this.biPsm_Aug2015.Name = "biPsm_Aug2015";
            //
            // biPrintPsm_Aug2015
            //
            this.biPrintPsm_Aug2015.Caption = "Новый";
            this.biPrintPsm_Aug2015.Id = 36;
            this.biPrintPsm_Aug2015.Name = "biPrintPsm_Aug2015";
            this.biPrintPsm_Aug2015.ItemClick += new ItemClickEventHandler(this.biPrintPsm_Aug2015_ItemClick);
            //
            // biPrintPsm1_Aug2015
            //
            this.biPrintPsm1_Aug2015.Caption = "Запись №1";
            this.biPrintPsm1_Aug2015.Id = 37;
            this.biPrintPsm1_Aug2015.Name = "biPrintPsm1_Aug2015";
            this.biPrintPsm1_Aug2015.ItemClick += new ItemClickEventHandler(this.biPrintPsm1_Aug2015_ItemClick);
            //
            // biPrintPsm2_Aug2015
            //
            this.biPrintPsm2_Aug2015.Caption = "Запись №2";
            this.biPrintPsm2_Aug2015.Id = 38;
            this.biPrintPsm2_Aug2015.Name = "biPrintPsm2_Aug2015";
            this.biPrintPsm2_Aug2015.ItemClick += new ItemClickEventHandler(this.biPrintPsm2_Aug2015_ItemClick);
            //
            // biPrintPsm3_Aug2015
            //
            this.biPrintPsm3_Aug2015.Caption = "Запись №3";
            this.biPrintPsm3_Aug2015.Id = 39;
            this.biPrintPsm3_Aug2015.Name = "biPrintPsm3_Aug2015";
            this.biPrintPsm3_Aug2015.ItemClick += new ItemClickEventHandler(this.biPrintPsm3_Aug2015_ItemClick);
            //
            // biPrintPsm4_Aug2015
            //
            this.biPrintPsm4_Aug2015.Caption = "Запись №4";
            this.biPrintPsm4_Aug2015.Id = 40;
            this.biPrintPsm4_Aug2015.Name = "biPrintPsm4_Aug2015";
            this.biPrintPsm4_Aug2015.ItemClick += new ItemClickEventHandler(this.biPrintPsm4_Aug2015_ItemClick);
            //
            // biPrintFinal
            //
            this.biPrintFinal.Caption = "Печать заявления - заключение";
            this.biPrintFinal.Id = 41;
            this.biPrintFinal.Name = "biPrintFinal";
            this.biPrintFinal.ItemClick += new ItemClickEventHandler(this.biPrintFinal_ItemClick);
            //
            // btnSt4
            //
            this.btnSt4.Caption = "Печать заявления (вариант 4)";
            this.btnSt4.Id = 42;
            this.btnSt4.Name = "btnSt4";
            this.btnSt4.ItemClick += new ItemClickEventHandler(this.btnSt4_ItemClick);
            //
            // btnStBelgorod
            //
            this.btnStBelgorod.Caption = "Печать заявления (Белгород)";
            this.btnStBelgorod.Id = 42;
            this.btnStBelgorod.Name = "btnStBelgorod";
            this.btnStBelgorod.ItemClick += new ItemClickEventHandler(this.btnStBelgorod_ItemClick);
            //
            // biPrintStatementNewReglament
            //
            this.biPrintStatementNewReglament.Caption = "Печать заявления (новый регламент)";
            this.biPrintStatementNewReglament.Id = 43;
            this.biPrintStatementNewReglament.Name = "biPrintStatementNewReglament";
            this.biPrintStatementNewReglament.ItemClick += new ItemClickEventHandler(this.biPrintStatementNewReglament_ItemClick);
            //
            // dtRegistrationEndDate
            //
            this.dtRegistrationEndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "RegistrationEndDate", true));
            this.dtRegistrationEndDate.EditValue = null;
            this.dtRegistrationEndDate.Location = new System.Drawing.Point(133, 595);
            this.dtRegistrationEndDate.Name = "dtRegistrationEndDate";
            this.dtRegistrationEndDate.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.dtRegistrationEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtRegistrationEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dtRegistrationEndDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtRegistrationEndDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtRegistrationEndDate.Properties.MinValue = new DateTime(1900, 1, 1);
            this.dtRegistrationEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtRegistrationEndDate.Size = new System.Drawing.Size(89, 20);
            this.dtRegistrationEndDate.StyleController = this.layoutControl1;
            this.dtRegistrationEndDate.TabIndex = 56;
            // 
            // deLeasingRemovalDate
            // 
            this.deLeasingRemovalDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.leasingRemovalBindingSource, "RemovalDate", true));
            this.deLeasingRemovalDate.EditValue = null;
            this.deLeasingRemovalDate.Location = new System.Drawing.Point(93, 459);
            this.deLeasingRemovalDate.MenuManager = this.barManager1;
            this.deLeasingRemovalDate.Name = "deLeasingRemovalDate";
            this.deLeasingRemovalDate.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.deLeasingRemovalDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.deLeasingRemovalDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.deLeasingRemovalDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.deLeasingRemovalDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deLeasingRemovalDate.Properties.MinValue = new DateTime(1900, 1, 1);
            this.deLeasingRemovalDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deLeasingRemovalDate.Size = new System.Drawing.Size(126, 20);
            this.deLeasingRemovalDate.StyleController = this.layoutControl1;
            this.deLeasingRemovalDate.TabIndex = 56;
            // 
            // teInspectorateCode
            // 
            this.teInspectorateCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "InspectorateCode", true));
            this.teInspectorateCode.Enabled = false;
            this.teInspectorateCode.Location = new System.Drawing.Point(679, 545);
            this.teInspectorateCode.Name = "teInspectorateCode";
            this.teInspectorateCode.Size = new System.Drawing.Size(123, 20);
            this.teInspectorateCode.StyleController = this.layoutControl1;
            this.teInspectorateCode.TabIndex = 15;
            // 
            // memoEdit3
            // 
            this.memoEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "ChangeReason", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.memoEdit3.Location = new System.Drawing.Point(580, 404);
            this.memoEdit3.Name = "memoEdit3";
            this.memoEdit3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.memoEdit3.Size = new System.Drawing.Size(222, 20);
            this.memoEdit3.StyleController = this.layoutControl1;
            this.memoEdit3.TabIndex = 26;
            // 
            // dleChangeReasonCollection
            // 
            this.dleChangeReasonCollection.Location = new System.Drawing.Point(476, 404);
            this.dleChangeReasonCollection.Name = "dleChangeReasonCollection";
            this.dleChangeReasonCollection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dleChangeReasonCollection.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.dleChangeReasonCollection.Properties.DataSource = this.carChangeReasonBindingSource;
            this.dleChangeReasonCollection.Properties.DisplayMember = "Name";
            this.dleChangeReasonCollection.Properties.NullText = "";
            this.dleChangeReasonCollection.Size = new System.Drawing.Size(100, 20);
            this.dleChangeReasonCollection.StyleController = this.layoutControl1;
            this.dleChangeReasonCollection.TabIndex = 27;
            this.dleChangeReasonCollection.EditValueChanged += new System.EventHandler(this.dleChangeReasonCollection_EditValueChanged);
            //
            // carChangeReasonBindingSource
            //
            this.carChangeReasonBindingSource.DataSource = typeof(CarChangeReason);
            // 
            // ceIssueGRZWithMembrane
            // 
            this.ceIssueGRZWithMembrane.Location = new System.Drawing.Point(712, 381);
            this.ceIssueGRZWithMembrane.MenuManager = this.barManager1;
            this.ceIssueGRZWithMembrane.Name = "ceIssueGRZWithMembrane";
            this.ceIssueGRZWithMembrane.Properties.Caption = " ";
            this.ceIssueGRZWithMembrane.Size = new System.Drawing.Size(90, 19);
            this.ceIssueGRZWithMembrane.StyleController = this.layoutControl1;
            this.ceIssueGRZWithMembrane.TabIndex = 55;
            this.ceIssueGRZWithMembrane.EditValueChanged += new System.EventHandler(this.ceIssueGRZWithMembrane_EditValueChanged);
            // 
            // cbCategory
            // 
            this.cbCategory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Category", true));
            this.cbCategory.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "NotCheckupTax", true));
            this.cbCategory.Location = new System.Drawing.Point(297, 404);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cbCategory.Properties.Items.AddRange(new object[] {
            "AI",
            "AII",
            "AIII",
            "AIV",
            "B",
            "C",
            "D",
            "E",
            "F",
            "ПРИЦЕП"});
            this.cbCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbCategory.Size = new System.Drawing.Size(54, 20);
            this.cbCategory.StyleController = this.layoutControl1;
            this.cbCategory.TabIndex = 54;
            // 
            // ceCheckupTax
            // 
            this.ceCheckupTax.Location = new System.Drawing.Point(12, 404);
            this.ceCheckupTax.Name = "ceCheckupTax";
            this.ceCheckupTax.Properties.Caption = "Взимать сбор за осмотр техники по категории";
            this.ceCheckupTax.Size = new System.Drawing.Size(281, 19);
            this.ceCheckupTax.StyleController = this.layoutControl1;
            this.ceCheckupTax.TabIndex = 38;
            this.ceCheckupTax.EditValueChanged += new System.EventHandler(this.ceCheckupTax_EditValueChanged);
            // 
            // cbMarkEngineModel
            // 
            this.cbMarkEngineModel.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EngineModelName", true));
            this.cbMarkEngineModel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsAggregateChangedEnabledWithTrailer", true));
            this.cbMarkEngineModel.Location = new System.Drawing.Point(523, 242);
            this.cbMarkEngineModel.MenuManager = this.barManager1;
            this.cbMarkEngineModel.Name = "cbMarkEngineModel";
            this.cbMarkEngineModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cbMarkEngineModel.Size = new System.Drawing.Size(255, 20);
            this.cbMarkEngineModel.StyleController = this.layoutControl1;
            this.cbMarkEngineModel.TabIndex = 53;
            // 
            // ceIsGetGostaxByPSM
            // 
            this.ceIsGetGostaxByPSM.Location = new System.Drawing.Point(499, 348);
            this.ceIsGetGostaxByPSM.MenuManager = this.barManager1;
            this.ceIsGetGostaxByPSM.Name = "ceIsGetGostaxByPSM";
            this.ceIsGetGostaxByPSM.Properties.Caption = " ";
            this.ceIsGetGostaxByPSM.Size = new System.Drawing.Size(303, 19);
            this.ceIsGetGostaxByPSM.StyleController = this.layoutControl1;
            this.ceIsGetGostaxByPSM.TabIndex = 49;
            this.ceIsGetGostaxByPSM.EditValueChanged += new System.EventHandler(this.ceIsGetGostaxByPSM_EditValueChanged);
            // 
            // ceIsGetMoneyOnReissueGRZ
            // 
            this.ceIsGetMoneyOnReissueGRZ.Location = new System.Drawing.Point(736, 569);
            this.ceIsGetMoneyOnReissueGRZ.MenuManager = this.barManager1;
            this.ceIsGetMoneyOnReissueGRZ.Name = "ceIsGetMoneyOnReissueGRZ";
            this.ceIsGetMoneyOnReissueGRZ.Properties.Caption = "Оплата";
            this.ceIsGetMoneyOnReissueGRZ.Size = new System.Drawing.Size(66, 19);
            this.ceIsGetMoneyOnReissueGRZ.StyleController = this.layoutControl1;
            this.ceIsGetMoneyOnReissueGRZ.TabIndex = 48;
            this.ceIsGetMoneyOnReissueGRZ.EditValueChanged += new System.EventHandler(this.ceIsGetMoneyOnReissueGRZ_EditValueChanged);
            // 
            // issuedSpecialDocumentControl1
            // 
            this.issuedSpecialDocumentControl1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentControl1.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "LaminatingBagSpecialDocument", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.issuedSpecialDocumentControl1.HideDeleteButton = false;
            this.issuedSpecialDocumentControl1.HidePrintButton = true;
            this.issuedSpecialDocumentControl1.HideRefreshButton = true;
            this.issuedSpecialDocumentControl1.HideSerieAndNumberSpecialDocument = true;
            this.issuedSpecialDocumentControl1.HideSubtype = true;
            this.issuedSpecialDocumentControl1.Label = "Лам.пак.";
            this.issuedSpecialDocumentControl1.LabelWidth = 44;
            this.issuedSpecialDocumentControl1.Location = new System.Drawing.Point(197, 371);
            this.issuedSpecialDocumentControl1.MinimumSize = new System.Drawing.Size(0, 29);
            this.issuedSpecialDocumentControl1.Name = "issuedSpecialDocumentControl1";
            this.issuedSpecialDocumentControl1.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentControl1.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentControl1.Size = new System.Drawing.Size(122, 29);
            this.issuedSpecialDocumentControl1.TabIndex = 47;
            this.issuedSpecialDocumentControl1.ViewModel = null;
            // 
            // checkButton1
            // 
            this.checkButton1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.viewModelBindingSource, "ConvertEnginePower", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkButton1.Location = new System.Drawing.Point(594, 266);
            this.checkButton1.Name = "checkButton1";
            this.checkButton1.Size = new System.Drawing.Size(34, 22);
            this.checkButton1.StyleController = this.layoutControl1;
            this.checkButton1.TabIndex = 46;
            this.checkButton1.Text = "<->";
            // 
            // ceNotStandartGRZ
            // 
            this.ceNotStandartGRZ.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "NotStandartGrz", true));
            this.ceNotStandartGRZ.Location = new System.Drawing.Point(598, 569);
            this.ceNotStandartGRZ.Name = "ceNotStandartGRZ";
            this.ceNotStandartGRZ.Properties.Caption = "Нестандартный ГРЗ";
            this.ceNotStandartGRZ.Size = new System.Drawing.Size(134, 19);
            this.ceNotStandartGRZ.StyleController = this.layoutControl1;
            this.ceNotStandartGRZ.TabIndex = 45;
            this.ceNotStandartGRZ.Visible = false;
            //
            // issuedSpecialDocumentGrz
            //
            this.issuedSpecialDocumentGrz.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.issuedSpecialDocumentGrz.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentGrz.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "GrzSpecialDocument", true));
            this.issuedSpecialDocumentGrz.HideDeleteButton = true;
            this.issuedSpecialDocumentGrz.HidePrintButton = false;
            this.issuedSpecialDocumentGrz.HideRefreshButton = true;
            this.issuedSpecialDocumentGrz.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentGrz.HideSubtype = false;
            this.issuedSpecialDocumentGrz.Label = "";
            this.issuedSpecialDocumentGrz.LabelWidth = 0;
            this.issuedSpecialDocumentGrz.Location = new System.Drawing.Point(323, 371);
            this.issuedSpecialDocumentGrz.MinimumSize = new System.Drawing.Size(0, 29);
            this.issuedSpecialDocumentGrz.Name = "issuedSpecialDocumentGrz";
            this.issuedSpecialDocumentGrz.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentGrz.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentGrz.Size = new System.Drawing.Size(264, 29);
            this.issuedSpecialDocumentGrz.TabIndex = 6;
            this.issuedSpecialDocumentGrz.ViewModel = null;
            // 
            // grzEdit1
            // 
            this.grzEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "ReissueGRZ", true));
            this.grzEdit1.Location = new System.Drawing.Point(506, 569);
            this.grzEdit1.Name = "grzEdit1";
            this.grzEdit1.Properties.Mask.EditMask = "\\d{4} [А-Я]{2} \\d{2}\\d?";
            this.grzEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.grzEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.grzEdit1.Size = new System.Drawing.Size(88, 20);
            this.grzEdit1.StyleController = this.layoutControl1;
            this.grzEdit1.TabIndex = 44;
            this.grzEdit1.Visible = false;
            // 
            // btnReissueGRZ
            // 
            this.btnReissueGRZ.Location = new System.Drawing.Point(363, 569);
            this.btnReissueGRZ.Name = "btnReissueGRZ";
            this.btnReissueGRZ.Size = new System.Drawing.Size(139, 22);
            this.btnReissueGRZ.StyleController = this.layoutControl1;
            this.btnReissueGRZ.TabIndex = 43;
            this.btnReissueGRZ.Text = "Повторная выдача ГРЗ";
            this.btnReissueGRZ.Click += new System.EventHandler(this.btnReissueGRZ_Click);
            // 
            // issuedSpecialDocumentPsm
            // 
            this.issuedSpecialDocumentPsm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.issuedSpecialDocumentPsm.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentPsm.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "PsmSpecialDocument", true));
            this.issuedSpecialDocumentPsm.HideDeleteButton = false;
            this.issuedSpecialDocumentPsm.HidePrintButton = false;
            this.issuedSpecialDocumentPsm.HideRefreshButton = true;
            this.issuedSpecialDocumentPsm.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentPsm.HideSubtype = false;
            this.issuedSpecialDocumentPsm.Label = "ПСМ";
            this.issuedSpecialDocumentPsm.LabelWidth = 24;
            this.issuedSpecialDocumentPsm.Location = new System.Drawing.Point(12, 338);
            this.issuedSpecialDocumentPsm.MinimumSize = new System.Drawing.Size(100, 29);
            this.issuedSpecialDocumentPsm.Name = "issuedSpecialDocumentPsm";
            this.issuedSpecialDocumentPsm.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentPsm.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentPsm.Size = new System.Drawing.Size(293, 29);
            this.issuedSpecialDocumentPsm.TabIndex = 4;
            this.issuedSpecialDocumentPsm.ViewModel = null;
            // 
            // issuedSpecialDocumentSvr
            // 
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
            this.issuedSpecialDocumentSvr.Location = new System.Drawing.Point(12, 371);
            this.issuedSpecialDocumentSvr.MinimumSize = new System.Drawing.Size(100, 29);
            this.issuedSpecialDocumentSvr.Name = "issuedSpecialDocumentSvr";
            this.issuedSpecialDocumentSvr.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentSvr.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentSvr.Size = new System.Drawing.Size(181, 29);
            this.issuedSpecialDocumentSvr.TabIndex = 5;
            this.issuedSpecialDocumentSvr.ViewModel = null;
            // 
            // dtOperationDate
            // 
            this.dtOperationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValueWithTime", this.modelBindingSource, "OperationDate", true));
            this.dtOperationDate.EditValueWithTime = new System.DateTime(2012, 12, 14, 9, 2, 0, 0);
            this.dtOperationDate.Location = new System.Drawing.Point(133, 569);
            this.dtOperationDate.Name = "dtOperationDate";
            this.dtOperationDate.Size = new System.Drawing.Size(226, 22);
            this.dtOperationDate.TabIndex = 32;
            // 
            // edOldColor
            // 
            this.edOldColor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parentModelBindingSource, "Color", true));
            this.edOldColor.Enabled = false;
            this.edOldColor.Location = new System.Drawing.Point(145, 187);
            this.edOldColor.Name = "edOldColor";
            this.edOldColor.Size = new System.Drawing.Size(238, 20);
            this.edOldColor.StyleController = this.layoutControl1;
            this.edOldColor.TabIndex = 11;
            //
            // parentModelBindingSource
            //
            this.parentModelBindingSource.DataSource = typeof(CarOperation);
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "ParentEngineName", true));
            this.textEdit2.Enabled = false;
            this.textEdit2.Location = new System.Drawing.Point(136, 242);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(235, 20);
            this.textEdit2.StyleController = this.layoutControl1;
            this.textEdit2.TabIndex = 10;
            // 
            // calcEdit4
            // 
            this.calcEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parentModelBindingSource, "EngineVolume", true));
            this.calcEdit4.Enabled = false;
            this.calcEdit4.Location = new System.Drawing.Point(306, 290);
            this.calcEdit4.Name = "calcEdit4";
            this.calcEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.calcEdit4.Size = new System.Drawing.Size(65, 20);
            this.calcEdit4.StyleController = this.layoutControl1;
            this.calcEdit4.TabIndex = 29;
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parentModelBindingSource, "Category", true));
            this.lookUpEdit1.Enabled = false;
            this.lookUpEdit1.Location = new System.Drawing.Point(136, 290);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "", 48, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit1.Properties.DataSource = this.categoryBindingSource;
            this.lookUpEdit1.Properties.DisplayMember = "Code";
            this.lookUpEdit1.Properties.NullText = "";
            this.lookUpEdit1.Size = new System.Drawing.Size(81, 20);
            this.lookUpEdit1.StyleController = this.layoutControl1;
            this.lookUpEdit1.TabIndex = 24;
            // 
            // categoryBindingSource
            // 
            this.categoryBindingSource.DataSource = typeof(Category);
            // 
            // edOldOtherAxleNumbers
            // 
            this.edOldOtherAxleNumbers.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parentModelBindingSource, "OtherAxleNumbers", true));
            this.edOldOtherAxleNumbers.Enabled = false;
            this.edOldOtherAxleNumbers.Location = new System.Drawing.Point(145, 163);
            this.edOldOtherAxleNumbers.Name = "edOldOtherAxleNumbers";
            this.edOldOtherAxleNumbers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) });
            this.edOldOtherAxleNumbers.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edOldOtherAxleNumbers.Properties.NullText = "Отсутствует";
            this.edOldOtherAxleNumbers.Size = new System.Drawing.Size(238, 20);
            this.edOldOtherAxleNumbers.StyleController = this.layoutControl1;
            this.edOldOtherAxleNumbers.TabIndex = 22;
            // 
            // calcEdit5
            // 
            this.calcEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parentModelBindingSource, "EnginePowerLSRounded", true));
            this.calcEdit5.Enabled = false;
            this.calcEdit5.Location = new System.Drawing.Point(306, 266);
            this.calcEdit5.Name = "calcEdit5";
            this.calcEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.calcEdit5.Size = new System.Drawing.Size(65, 20);
            this.calcEdit5.StyleController = this.layoutControl1;
            this.calcEdit5.TabIndex = 28;
            // 
            // calcEdit6
            // 
            this.calcEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parentModelBindingSource, "EnginePowerKWRounded", true));
            this.calcEdit6.Enabled = false;
            this.calcEdit6.Location = new System.Drawing.Point(136, 266);
            this.calcEdit6.Name = "calcEdit6";
            this.calcEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.calcEdit6.Size = new System.Drawing.Size(81, 20);
            this.calcEdit6.StyleController = this.layoutControl1;
            this.calcEdit6.TabIndex = 27;
            // 
            // edOldWorkNumber
            // 
            this.edOldWorkNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parentModelBindingSource, "WorkNumber", true));
            this.edOldWorkNumber.Enabled = false;
            this.edOldWorkNumber.Location = new System.Drawing.Point(145, 67);
            this.edOldWorkNumber.Name = "edOldWorkNumber";
            this.edOldWorkNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) });
            this.edOldWorkNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edOldWorkNumber.Properties.NullText = "Отсутствует";
            this.edOldWorkNumber.Size = new System.Drawing.Size(238, 20);
            this.edOldWorkNumber.StyleController = this.layoutControl1;
            this.edOldWorkNumber.TabIndex = 21;
            // 
            // edOldMainAxleNumber
            // 
            this.edOldMainAxleNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parentModelBindingSource, "MainAxleNumber", true));
            this.edOldMainAxleNumber.Enabled = false;
            this.edOldMainAxleNumber.Location = new System.Drawing.Point(145, 139);
            this.edOldMainAxleNumber.Name = "edOldMainAxleNumber";
            this.edOldMainAxleNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) });
            this.edOldMainAxleNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edOldMainAxleNumber.Properties.NullText = "Отсутствует";
            this.edOldMainAxleNumber.Size = new System.Drawing.Size(238, 20);
            this.edOldMainAxleNumber.StyleController = this.layoutControl1;
            this.edOldMainAxleNumber.TabIndex = 23;
            // 
            // edOldEngineNumber
            // 
            this.edOldEngineNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parentModelBindingSource, "EngineNumber", true));
            this.edOldEngineNumber.Enabled = false;
            this.edOldEngineNumber.Location = new System.Drawing.Point(145, 91);
            this.edOldEngineNumber.Name = "edOldEngineNumber";
            this.edOldEngineNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) });
            this.edOldEngineNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edOldEngineNumber.Properties.NullText = "Отсутствует";
            this.edOldEngineNumber.Size = new System.Drawing.Size(238, 20);
            this.edOldEngineNumber.StyleController = this.layoutControl1;
            this.edOldEngineNumber.TabIndex = 26;
            // 
            // edOldTransmissionNumber
            // 
            this.edOldTransmissionNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parentModelBindingSource, "TransmissionNumber", true));
            this.edOldTransmissionNumber.Enabled = false;
            this.edOldTransmissionNumber.Location = new System.Drawing.Point(145, 115);
            this.edOldTransmissionNumber.Name = "edOldTransmissionNumber";
            this.edOldTransmissionNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) });
            this.edOldTransmissionNumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edOldTransmissionNumber.Properties.NullText = "Отсутствует";
            this.edOldTransmissionNumber.Size = new System.Drawing.Size(238, 20);
            this.edOldTransmissionNumber.StyleController = this.layoutControl1;
            this.edOldTransmissionNumber.TabIndex = 24;
            // 
            // markControl2
            // 
            this.markControl2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.carBindingSource, "Mark", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.markControl2.Enabled = false;
            this.markControl2.Location = new System.Drawing.Point(279, 12);
            this.markControl2.MarkGroup = null;
            this.markControl2.Name = "markControl2";
            this.markControl2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) });
            this.markControl2.Size = new System.Drawing.Size(223, 20);
            this.markControl2.StyleController = this.layoutControl1;
            this.markControl2.TabIndex = 31;
            this.markControl2.Value = null;
            // 
            // carBindingSource
            // 
            this.carBindingSource.DataSource = typeof(Core.Data.Car);
            // 
            // memoEdit2
            // 
            this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Note", true));
            this.memoEdit2.Location = new System.Drawing.Point(133, 545);
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.Size = new System.Drawing.Size(461, 20);
            this.memoEdit2.StyleController = this.layoutControl1;
            this.memoEdit2.TabIndex = 27;
            // 
            // cbCarSpecialNote
            // 
            this.cbCarSpecialNote.Location = new System.Drawing.Point(133, 497);
            this.cbCarSpecialNote.Name = "cbCarSpecialNote";
            this.cbCarSpecialNote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cbCarSpecialNote.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.cbCarSpecialNote.Properties.DataSource = this.carSpecialNoteBindingSource;
            this.cbCarSpecialNote.Properties.DisplayMember = "Name";
            this.cbCarSpecialNote.Properties.NullText = "";
            this.cbCarSpecialNote.Size = new System.Drawing.Size(129, 20);
            this.cbCarSpecialNote.StyleController = this.layoutControl1;
            this.cbCarSpecialNote.TabIndex = 26;
            this.cbCarSpecialNote.EditValueChanged += new System.EventHandler(this.cbCarSpecialNote_EditValueChanged);
            // 
            // carSpecialNoteBindingSource
            // 
            this.carSpecialNoteBindingSource.DataSource = typeof(CarSpecialNote);
            // 
            // edSvrNotes
            // 
            this.edSvrNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SvrNotes", true));
            this.edSvrNotes.Location = new System.Drawing.Point(266, 497);
            this.edSvrNotes.Name = "edSvrNotes";
            this.edSvrNotes.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edSvrNotes.Size = new System.Drawing.Size(536, 20);
            this.edSvrNotes.StyleController = this.layoutControl1;
            this.edSvrNotes.TabIndex = 25;
            // 
            // memoEdit1
            // 
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SpecialNotes", true));
            this.memoEdit1.Location = new System.Drawing.Point(133, 521);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.memoEdit1.Size = new System.Drawing.Size(669, 20);
            this.memoEdit1.StyleController = this.layoutControl1;
            this.memoEdit1.TabIndex = 24;
            // 
            // calcEdit3
            // 
            this.calcEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EngineVolume", true));
            this.calcEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsAggregateChangedEnabledWithTrailer", true));
            this.calcEdit3.Location = new System.Drawing.Point(713, 290);
            this.calcEdit3.Name = "calcEdit3";
            this.calcEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.calcEdit3.Size = new System.Drawing.Size(65, 20);
            this.calcEdit3.StyleController = this.layoutControl1;
            this.calcEdit3.TabIndex = 23;
            // 
            // lookUpEdit5
            // 
            this.lookUpEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Category", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lookUpEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsAggregateChangedEnabledWithTrailer", true));
            this.lookUpEdit5.Location = new System.Drawing.Point(523, 290);
            this.lookUpEdit5.Name = "lookUpEdit5";
            this.lookUpEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.lookUpEdit5.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "", 48, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit5.Properties.DataSource = this.categoryBindingSource;
            this.lookUpEdit5.Properties.DisplayMember = "Code";
            this.lookUpEdit5.Properties.NullText = "";
            this.lookUpEdit5.Size = new System.Drawing.Size(67, 20);
            this.lookUpEdit5.StyleController = this.layoutControl1;
            this.lookUpEdit5.TabIndex = 13;
            // 
            // edEnginePowerLS
            // 
            this.edEnginePowerLS.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EnginePowerLS", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edEnginePowerLS.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsAggregateChangedEnabledWithTrailer", true));
            this.edEnginePowerLS.Location = new System.Drawing.Point(713, 266);
            this.edEnginePowerLS.Name = "edEnginePowerLS";
            this.edEnginePowerLS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.edEnginePowerLS.Size = new System.Drawing.Size(65, 20);
            this.edEnginePowerLS.StyleController = this.layoutControl1;
            this.edEnginePowerLS.TabIndex = 22;
            this.edEnginePowerLS.EditValueChanged += new System.EventHandler(this.edEnginePowerLS_EditValueChanged);
            // 
            // calcEdit1
            // 
            this.calcEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EnginePowerKW", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.calcEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsAggregateChangedEnabledWithTrailer", true));
            this.calcEdit1.Location = new System.Drawing.Point(523, 266);
            this.calcEdit1.Name = "calcEdit1";
            this.calcEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.calcEdit1.Size = new System.Drawing.Size(67, 20);
            this.calcEdit1.StyleController = this.layoutControl1;
            this.calcEdit1.TabIndex = 21;
            // 
            // edEngineNumber
            // 
            this.edEngineNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EngineNumber", true));
            this.edEngineNumber.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.viewModelBindingSource, "IsAggregateChangedEnabledWithTrailer", true));
            this.edEngineNumber.Location = new System.Drawing.Point(532, 91);
            this.edEngineNumber.Name = "edEngineNumber";
        }
    }
}
