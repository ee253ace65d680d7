#region Using Directives

using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.NSI;
using IS.DaldeNia.UI.Payment.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using IS.DaldeNia.UI.SpecialDocument.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using IS.DaldeNia.UI.Common;

#endregion

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarRegistrationOperationEditWinForm : FakeCarRegistrationOperationEditWinForm, ICarRegistrationOperationEditView, IEditView, IView, IEditOperationView
    {
        /// <summary>
        /// Wires the editors into layoutControl1 and the print menu into barManager1. Enabled
        /// bindings tie editors to view-model flags such as IsNotTrailer, HasOsago and
        /// UtilizationTax; OnPropertyChanged bindings push a checkbox change at once, so dependent
        /// editors enable or disable without the user leaving the field.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.layoutControl1.Controls.Add(this.issuedSpecialDocumentSvr);
            this.layoutControl1.Controls.Add(this.cbOsago);
            this.layoutControl1.Controls.Add(this.osagoSerieEdit1);
            this.layoutControl1.Controls.Add(this.osagoNumberEdit1);
            this.layoutControl1.Controls.Add(this.currentDateEdit2);
            this.layoutControl1.Controls.Add(this.currentDateEdit5);
            this.layoutControl1.Controls.Add(this.elementHost1);
            this.layoutControl1.Controls.Add(this.insuranceCompanyControl1);
            this.layoutControl1.Controls.Add(this.dtRegistrationEndDate);
            this.layoutControl1.Controls.Add(this.currentDateEdit1);
            this.layoutControl1.Controls.Add(this.currentDateEdit8);
            this.layoutControl1.Controls.Add(this.autoCompleteEdit4);
            this.layoutControl1.Controls.Add(this.specialDocumentSerieEdit3);
            this.layoutControl1.Controls.Add(this.specialDocumentNumberEdit3);
            this.layoutControl1.Controls.Add(this.autoCompleteEdit5);
            this.layoutControl1.Controls.Add(this.dtOperationDate);
            this.layoutControl1.Controls.Add(this.specialDocumentNumberEdit4);
            this.layoutControl1.Controls.Add(this.specialDocumentSerieEdit4);
            this.layoutControl1.Controls.Add(this.carNumberEdit3);
            this.layoutControl1.Controls.Add(this.spinEdit2);
            this.layoutControl1.Controls.Add(this.seCarIssueYear);
            this.layoutControl1.Controls.Add(this.memoEdit2);
            this.layoutControl1.Controls.Add(this.cbCarSpecialNote);
            this.layoutControl1.Controls.Add(this.edSvrNotes);
            this.layoutControl1.Controls.Add(this.memoEdit1);
            this.layoutControl1.Controls.Add(this.calcEdit3);
            this.layoutControl1.Controls.Add(this.lookUpEdit5);
            this.layoutControl1.Controls.Add(this.edEnginePowerLS);
            this.layoutControl1.Controls.Add(this.calcEdit1);
            this.layoutControl1.Controls.Add(this.lookUpEdit4);
            this.layoutControl1.Controls.Add(this.carNumberEdit2);
            this.layoutControl1.Controls.Add(this.autoCompleteEdit1);
            this.layoutControl1.Controls.Add(this.carNumberEdit4);
            this.layoutControl1.Controls.Add(this.carNumberEdit5);
            this.layoutControl1.Controls.Add(this.carNumberEdit6);
            this.layoutControl1.Controls.Add(this.carNumberEdit1);
            this.layoutControl1.Controls.Add(this.lookUpEdit3);
            this.layoutControl1.Controls.Add(this.lookUpEdit2);
            this.layoutControl1.Controls.Add(this.lookUpEdit1);
            this.layoutControl1.Controls.Add(this.edName);
            this.layoutControl1.Controls.Add(this.btnDelDiscardPsm);
            this.layoutControl1.Controls.Add(this.btnDelDiscardSvr);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(278, 63, 657, 746);
            this.layoutControl1.OptionsFocus.AllowFocusControlOnActivatedTabPage = true;
            this.layoutControl1.OptionsFocus.AllowFocusControlOnLabelClick = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(847, 591);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            barManager1.DockControls.Add(this.barDockControlTop);
            barManager1.DockControls.Add(this.barDockControlBottom);
            barManager1.DockControls.Add(this.barDockControlLeft);
            barManager1.DockControls.Add(this.barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnPrintStatement2,
            this.btnPrintPsm,
            this.barSubItem1,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.biPrintStatement1,
            this.biPsm,
            this.btnPrintPsm1,
            this.btnPrintPsm2,
            this.btnPrintPsm3,
            this.btnPrintPsm4,
            this.btnPrintPsm5,
            this.btnPrintPsm6,
            this.biPrintSvr,
            this.biPrintSvrNew,
            this.biSubPrintSvr,
            this.biPrintPsm,
            this.btnPrintCard,
            this.btnPrintCardMsWord,
            this.biPrintDeregStatement1,
            this.biPrintStatement2,
            this.barToolbarsListItem1,
            this.biPsm_Aug2015,
            this.biPrintPsm_Aug2015,
            this.biPrintPsm1_Aug2015,
            this.biPrintPsm2_Aug2015,
            this.biPrintPsm3_Aug2015,
            this.biPrintPsm4_Aug2015,
            this.biPrintDeregStatement2,
            this.biPrintFinal,
            this.biPrintStatement3,
            this.biPrintStatementBelgorod,             
            this.biPrintDeregStatement3,            
            this.biPrintStatement4,
            this.biPrintDeregStatement4,
            this.biPrintStatementRB,
            this.biPrintStatementNewReglament});
            barManager1.MaxItemId = 44;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(853, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 655);
            this.barDockControlBottom.Size = new System.Drawing.Size(853, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 655);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(853, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 655);
            // 
            // btnPrintStatement2
            // 
            this.btnPrintStatement2.Caption = "Печать заявления";
            this.btnPrintStatement2.Id = 1;
            this.btnPrintStatement2.Name = "btnPrintStatement2";
            // 
            // btnPrintPsm
            // 
            this.btnPrintPsm.Caption = "Печать ПСМ";
            this.btnPrintPsm.Id = 2;
            this.btnPrintPsm.Name = "btnPrintPsm";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Печать ПСМ";
            this.barSubItem1.Id = 3;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Запись №1";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Запись №2";
            this.barButtonItem2.Id = 5;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Запись №3";
            this.barButtonItem3.Id = 6;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Запись №4";
            this.barButtonItem4.Id = 7;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Запись №5";
            this.barButtonItem5.Id = 8;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Запись №6";
            this.barButtonItem6.Id = 9;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // biPrintStatement1
            // 
            this.biPrintStatement1.Caption = "Печать заявления";
            this.biPrintStatement1.Id = 10;
            this.biPrintStatement1.Name = "biPrintStatement1";
            this.biPrintStatement1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintStatement_Click);
            // 
            // biPsm
            // 
            this.biPsm.Caption = "Печать ПСМ";
            this.biPsm.Id = 11;
            this.biPsm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm2),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm3),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm4),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm5),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPsm6)});
            this.biPsm.Name = "biPsm";
            // 
            // biSubPrintSvr
            // 
            this.biSubPrintSvr.Caption = "Печать СВР";
            this.biSubPrintSvr.Id = 45;
            this.biSubPrintSvr.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintSvr),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintSvrNew)});
            this.biSubPrintSvr.Name = "biSubPrintSvr";
            // 
            // biPrintPsm
            // 
            this.biPrintPsm.Caption = "Новый";
            this.biPrintPsm.Id = 19;
            this.biPrintPsm.Name = "biPrintPsm";
            this.biPrintPsm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintPsm_ItemClick);
            // 
            // btnPrintPsm1
            // 
            this.btnPrintPsm1.Caption = "Запись №1";
            this.btnPrintPsm1.Id = 12;
            this.btnPrintPsm1.Name = "btnPrintPsm1";
            this.btnPrintPsm1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm1_Click);
            // 
            // btnPrintPsm2
            // 
            this.btnPrintPsm2.Caption = "Запись №2";
            this.btnPrintPsm2.Id = 13;
            this.btnPrintPsm2.Name = "btnPrintPsm2";
            this.btnPrintPsm2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm2_Click);
            // 
            // btnPrintPsm3
            // 
            this.btnPrintPsm3.Caption = "Запись №3";
            this.btnPrintPsm3.Id = 14;
            this.btnPrintPsm3.Name = "btnPrintPsm3";
            this.btnPrintPsm3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm3_Click);
            // 
            // btnPrintPsm4
            // 
            this.btnPrintPsm4.Caption = "Запись №4";
            this.btnPrintPsm4.Id = 15;
            this.btnPrintPsm4.Name = "btnPrintPsm4";
            this.btnPrintPsm4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm4_Click);
            // 
            // btnPrintPsm5
            // 
            this.btnPrintPsm5.Caption = "Запись №5";
            this.btnPrintPsm5.Id = 16;
            this.btnPrintPsm5.Name = "btnPrintPsm5";
            this.btnPrintPsm5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm5_Click);
            // 
            // btnPrintPsm6
            // 
            this.btnPrintPsm6.Caption = "Запись №6";
            this.btnPrintPsm6.Id = 17;
            this.btnPrintPsm6.Name = "btnPrintPsm6";
            this.btnPrintPsm6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintPsm6_Click);
            // 
            // biPrintSvr
            // 
            this.biPrintSvr.Caption = "Печать СВР";
            this.biPrintSvr.Id = 18;
            this.biPrintSvr.Name = "biPrintSvr";            
            this.biPrintSvr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintSvr_ItemClick);
            // 
            // biPrintSvrNew
            // 
            this.biPrintSvrNew.Caption = "Печать СВР (новый бланк)";
            this.biPrintSvrNew.Id = 18;
            this.biPrintSvrNew.Name = "biPrintSvrNew";            
            this.biPrintSvrNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintSvrNew_ItemClick);
            // 
            // biSubPrintSvr
            // 
            this.biSubPrintSvr.Caption = "Печать СВР";
            this.biSubPrintSvr.Id = 45;
            this.biSubPrintSvr.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintSvr),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintSvrNew)});
            this.biSubPrintSvr.Name = "biSubPrintSvr";
            // 
            // btnPrintCard
            // 
            this.btnPrintCard.Caption = "Печать карточки (снимок экрана)";
            this.btnPrintCard.Id = 20;
            this.btnPrintCard.Name = "btnPrintCard";
            this.btnPrintCard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintCard_ItemClick);
            // 
            // btnPrintCardMsWord
            // 
            this.btnPrintCardMsWord.Caption = "Печать карточки (вариант 2)";
            this.btnPrintCardMsWord.Id = 22;
            this.btnPrintCardMsWord.Name = "btnPrintCardMsWord";
            this.btnPrintCardMsWord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintCardMsWord_ItemClick);
            // 
            // biPrintDeregStatement1
            // 
            this.biPrintDeregStatement1.Caption = "Печать заявления на Снятие с учёта";
            this.biPrintDeregStatement1.Id = 19;
            this.biPrintDeregStatement1.Name = "biPrintDeregStatement1";
            this.biPrintDeregStatement1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintDeregistration_Click);
            // 
            // biPrintStatement2
            // 
            this.biPrintStatement2.Caption = "Печать заявления (вариант 2)";
            this.biPrintStatement2.Id = 21;
            this.biPrintStatement2.Name = "biPrintStatement2";
            this.biPrintStatement2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barToolbarsListItem1
            // 
            this.barToolbarsListItem1.Caption = "Печать ПСМ (бланк от 18.08.2015)";
            this.barToolbarsListItem1.Id = 26;
            this.barToolbarsListItem1.Name = "barToolbarsListItem1";
            // 
            // biPsm_Aug2015
            // 
            this.biPsm_Aug2015.Caption = "Печать ПСМ (бланк от 18.08.2015)";
            this.biPsm_Aug2015.Id = 27;
            this.biPsm_Aug2015.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm_Aug2015),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm1_Aug2015),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm2_Aug2015),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm3_Aug2015),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintPsm4_Aug2015)});
            this.biPsm_Aug2015.Name = "biPsm_Aug2015";
            // 
            // biPrintPsm_Aug2015
            // 
            this.biPrintPsm_Aug2015.Caption = "Новый";
            this.biPrintPsm_Aug2015.Id = 28;
            this.biPrintPsm_Aug2015.Name = "biPrintPsm_Aug2015";
            this.biPrintPsm_Aug2015.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintPsm_Aug2015_ItemClick);
            // 
            // biPrintPsm1_Aug2015
            // 
            this.biPrintPsm1_Aug2015.Caption = "Запись №1";
            this.biPrintPsm1_Aug2015.Id = 29;
            this.biPrintPsm1_Aug2015.Name = "biPrintPsm1_Aug2015";
            this.biPrintPsm1_Aug2015.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintPsm1_Aug2015_ItemClick);
            // 
            // biPrintPsm2_Aug2015
            // 
            this.biPrintPsm2_Aug2015.Caption = "Запись №2";
            this.biPrintPsm2_Aug2015.Id = 30;
            this.biPrintPsm2_Aug2015.Name = "biPrintPsm2_Aug2015";
            this.biPrintPsm2_Aug2015.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintPsm2_Aug2015_ItemClick);
            // 
            // biPrintPsm3_Aug2015
            // 
            this.biPrintPsm3_Aug2015.Caption = "Запись №3";
            this.biPrintPsm3_Aug2015.Id = 31;
            this.biPrintPsm3_Aug2015.Name = "biPrintPsm3_Aug2015";
            this.biPrintPsm3_Aug2015.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintPsm3_Aug2015_ItemClick);
            // 
            // biPrintPsm4_Aug2015
            // 
            this.biPrintPsm4_Aug2015.Caption = "Запись №4";
            this.biPrintPsm4_Aug2015.Id = 32;
            this.biPrintPsm4_Aug2015.Name = "biPrintPsm4_Aug2015";
            this.biPrintPsm4_Aug2015.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintPsm4_Aug2015_ItemClick);
            // 
            // biPrintDeregStatement2
            // 
            this.biPrintDeregStatement2.Caption = "Печать заявления на Снятие с учёта (вариант 2)";
            this.biPrintDeregStatement2.Id = 33;
            this.biPrintDeregStatement2.Name = "biPrintDeregStatement2";
            this.biPrintDeregStatement2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            // 
            // biPrintFinal
            // 
            this.biPrintFinal.Caption = "Печать заявления - заключение";
            this.biPrintFinal.Id = 34;
            this.biPrintFinal.Name = "biPrintFinal";
            this.biPrintFinal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintFinal_ItemClick);
            // 
            // biPrintStatement3
            // 
            this.biPrintStatement3.Caption = "Печать заявления (вариант 3)";
            this.biPrintStatement3.Id = 35;
            this.biPrintStatement3.Name = "biPrintStatement3";
            this.biPrintStatement3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemThird_ItemClick);
            // 
            // biPrintStatementBelgorod
            // 
            this.biPrintStatementBelgorod.Caption = "Печать заявления (Белгород)";
            this.biPrintStatementBelgorod.Id = 35;
            this.biPrintStatementBelgorod.Name = "biPrintStatementBelgorod";
            this.biPrintStatementBelgorod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBelgorod_ItemClick);
            // 
            // biPrintDeregStatement3
            // 
            this.biPrintDeregStatement3.Caption = "Печать заявления на Снятие с учёта (вариант 3)";
            this.biPrintDeregStatement3.Id = 36;
            this.biPrintDeregStatement3.Name = "biPrintDeregStatement3";
            this.biPrintDeregStatement3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            // 
            // biPrintStatement4
            // 
            this.biPrintStatement4.Caption = "Печать заявления (вариант 4)";
            this.biPrintStatement4.Id = 37;
            this.biPrintStatement4.Name = "biPrintStatement4";
            this.biPrintStatement4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintStatement4_ItemClick);

            // 
            // biPrintDeregStatement4
            // 
            this.biPrintDeregStatement4.Caption = "Печать заявления на Снятие с учёта (вариант 4)";
            this.biPrintDeregStatement4.Id = 39;
            this.biPrintDeregStatement4.Name = "biPrintDeregStatement4";
            this.biPrintDeregStatement4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintDeregStatement4_ItemClick);
            // 
            // biPrintStatementRB
            //             
            this.biPrintStatementRB.Caption = "Печать заявления (Республика Башкортостан)";
            this.biPrintStatementRB.Id = 40;
            this.biPrintStatementRB.Name = "biPrintStatementRB";
            this.biPrintStatementRB.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.biPrintStatementRB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintStatementRB_ItemClick);            
            // biPrintStatementNewReglament
            // 
            this.biPrintStatementNewReglament.Caption = "Печать заявления (новый регламент)";
            this.biPrintStatementNewReglament.Id = 43;
            this.biPrintStatementNewReglament.Name = "biPrintStatementNewReglament";
            this.biPrintStatementNewReglament.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintStatementNewReglament_ItemClick);


            // 
            // ceElectronicPassport
            // 
            this.ceElectronicPassport.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "IsElectronicPassportUsed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ceElectronicPassport.Location = new System.Drawing.Point(14, 485);
            this.ceElectronicPassport.MenuManager = this.barManager1;
            this.ceElectronicPassport.Name = "ceElectronicPassport";
            this.ceElectronicPassport.Properties.Caption = "";
            this.ceElectronicPassport.Size = new System.Drawing.Size(21, 19);
            this.ceElectronicPassport.StyleController = layoutControl1;
            this.ceElectronicPassport.TabIndex = 58;
            // 
            // teElectronicPassportNUmber
            // 
            this.teElectronicPassportNUmber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "ElectronicPassportNumber", true));
            this.teElectronicPassportNUmber.Location = new System.Drawing.Point(157, 485);
            this.teElectronicPassportNUmber.MenuManager = this.barManager1;
            this.teElectronicPassportNUmber.Name = "teElectronicPassportNUmber";
            this.teElectronicPassportNUmber.Properties.Mask.EditMask = "\\w{15}";
            this.teElectronicPassportNUmber.Properties.Mask.MaskType = MaskType.RegEx;
            this.teElectronicPassportNUmber.Size = new System.Drawing.Size(173, 20);
            this.teElectronicPassportNUmber.StyleController = layoutControl1;
            this.teElectronicPassportNUmber.TabIndex = 59;
            this.teElectronicPassportNUmber.Visible = false;
            // 
            // teInspectorateCode
            // 
            this.teInspectorateCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "InspectorateCode", true));
            this.teInspectorateCode.Enabled = false;
            this.teInspectorateCode.Location = new System.Drawing.Point(674, 649);
            this.teInspectorateCode.Name = "teInspectorateCode";            
            this.teInspectorateCode.Size = new System.Drawing.Size(144, 20);
            this.teInspectorateCode.StyleController = layoutControl1;
            this.teInspectorateCode.TabIndex = 14;
            // 
            // cbUtilizationTaxInfo
            // 
            this.cbUtilizationTaxInfo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "AddUtilizationTaxToSpecialMarks", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbUtilizationTaxInfo.Location = new System.Drawing.Point(793, 575);
            this.cbUtilizationTaxInfo.Name = "cbUtilizationTaxInfo";
            this.cbUtilizationTaxInfo.Properties.Caption = "";
            this.cbUtilizationTaxInfo.Size = new System.Drawing.Size(25, 19);
            this.cbUtilizationTaxInfo.StyleController = layoutControl1;
            this.cbUtilizationTaxInfo.TabIndex = 8;
            // 
            // checkEdit3
            // 
            this.checkEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "WithoutRecourseLimitation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEdit3.Location = new System.Drawing.Point(126, 575);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "";
            this.checkEdit3.Size = new System.Drawing.Size(64, 19);
            this.checkEdit3.StyleController = layoutControl1;
            this.checkEdit3.TabIndex = 39;
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);
            // 
            // calcEdit2
            // 
            this.calcEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "MaxAdmissibleMass", true));
            this.calcEdit2.Location = new System.Drawing.Point(502, 102);
            this.calcEdit2.Name = "calcEdit2";
            this.calcEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEdit2.Size = new System.Drawing.Size(86, 20);
            this.calcEdit2.StyleController = this.layoutControl1;
            this.calcEdit2.TabIndex = 22;
            // 
            // spinEdit4
            // 
            this.spinEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "EngineCount", true));
            this.spinEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", viewModelBindingSource, "IsNotTrailer", true));
            this.spinEdit4.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit4.Location = new System.Drawing.Point(749, 150);
            this.spinEdit4.Name = "spinEdit4";
            this.spinEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.spinEdit4.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spinEdit4.Size = new System.Drawing.Size(66, 20);
            this.spinEdit4.StyleController = this.layoutControl1;
            this.spinEdit4.TabIndex = 30;
            this.spinEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.spinEdit4_ButtonClick);
            // 
            // dataLookUpEdit1
            // 
            this.dataLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", viewModelBindingSource, "IsNotTrailer", true));
            this.dataLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "EngineType_Id", true));
            this.dataLookUpEdit1.Location = new System.Drawing.Point(521, 150);
            this.dataLookUpEdit1.Name = "dataLookUpEdit1";
            this.dataLookUpEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dataLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dataLookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование")});
            this.dataLookUpEdit1.Properties.DataSource = this.engineTypeBindingSource;
            this.dataLookUpEdit1.Properties.DisplayMember = "Name";
            this.dataLookUpEdit1.Properties.ShowHeader = false;
            this.dataLookUpEdit1.Properties.ValueMember = "Id";
            this.dataLookUpEdit1.Size = new System.Drawing.Size(184, 20);
            this.dataLookUpEdit1.StyleController = this.layoutControl1;
            this.dataLookUpEdit1.TabIndex = 35;
            this.dataLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dataLookUpEdit1_ButtonClick);
            // 
            // engineTypeBindingSource
            // 
            this.engineTypeBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.EngineType);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(411, 126);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 0);
            this.label1.Size = new System.Drawing.Size(111, 20);
            this.label1.TabIndex = 56;
            this.label1.Text = "Двигатель";
            // 
            // spinEdit3
            // 
            this.spinEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", carBindingSource, "DiscardTransitCode", true));
            this.spinEdit3.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit3.Location = new System.Drawing.Point(409, 363);
            this.spinEdit3.Name = "spinEdit3";
            this.spinEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.spinEdit3.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spinEdit3.Size = new System.Drawing.Size(80, 20);
            this.spinEdit3.StyleController = this.layoutControl1;
            this.spinEdit3.TabIndex = 30;
            this.spinEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.spinEdit3_ButtonClick);
            // 
            // carBindingSource
            // 
            this.carBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.Car);
            // 
            // currentDateEdit6
            // 
            this.currentDateEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", carBindingSource, "DiscardTransitIssueDate", true));
            this.currentDateEdit6.EditValue = null;
            this.currentDateEdit6.Location = new System.Drawing.Point(647, 363);
            this.currentDateEdit6.Name = "currentDateEdit6";
            this.currentDateEdit6.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit6.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit6.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit6.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit6.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit6.Size = new System.Drawing.Size(152, 20);
            this.currentDateEdit6.StyleController = this.layoutControl1;
            this.currentDateEdit6.TabIndex = 29;
            // 
            // autoCompleteEdit2
            // 
            this.autoCompleteEdit2.AutoCompleteTypeCode = "TransitIssued";
            this.autoCompleteEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", carBindingSource, "DiscardTransitIssued", true));
            this.autoCompleteEdit2.Location = new System.Drawing.Point(493, 363);
            this.autoCompleteEdit2.Name = "autoCompleteEdit2";
            this.autoCompleteEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.autoCompleteEdit2.Properties.Sorted = true;
            this.autoCompleteEdit2.Size = new System.Drawing.Size(150, 20);
            this.autoCompleteEdit2.StyleController = this.layoutControl1;
            this.autoCompleteEdit2.TabIndex = 28;
            // 
            // specialDocumentNumberEdit1
            // 
            this.specialDocumentNumberEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", carBindingSource, "DiscardTransitNumber", true));
            this.specialDocumentNumberEdit1.Location = new System.Drawing.Point(253, 363);
            this.specialDocumentNumberEdit1.Name = "specialDocumentNumberEdit1";
            this.specialDocumentNumberEdit1.Properties.Mask.EditMask = "000000";
            this.specialDocumentNumberEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.specialDocumentNumberEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.specialDocumentNumberEdit1.Size = new System.Drawing.Size(152, 20);
            this.specialDocumentNumberEdit1.StyleController = this.layoutControl1;
            this.specialDocumentNumberEdit1.TabIndex = 27;
            // 
            // specialDocumentSerieEdit1
            // 
            this.specialDocumentSerieEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", carBindingSource, "DiscardTransitSerie", true));
            this.specialDocumentSerieEdit1.Location = new System.Drawing.Point(97, 363);
            this.specialDocumentSerieEdit1.Name = "specialDocumentSerieEdit1";
            this.specialDocumentSerieEdit1.Properties.Mask.EditMask = "([А-Я]{1,2})|([A-Z]{2} [А-Я]{2})";
            this.specialDocumentSerieEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.specialDocumentSerieEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.specialDocumentSerieEdit1.Size = new System.Drawing.Size(152, 20);
            this.specialDocumentSerieEdit1.StyleController = this.layoutControl1;
            this.specialDocumentSerieEdit1.TabIndex = 26;
            // 
            // llHelp
            // 
            this.llHelp.Location = new System.Drawing.Point(524, 397);
            this.llHelp.Name = "llHelp";
            this.llHelp.Size = new System.Drawing.Size(50, 22);
            this.llHelp.TabIndex = 40;
            this.llHelp.TabStop = true;
            this.llHelp.Text = "Справка";
            this.llHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llHelp_LinkClicked);            
            
            // 
            // btnAddToPsmNotes
            // 
            this.btnAddToPsmNotes.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", viewModelBindingSource, "UtilizationTax", true));
            this.btnAddToPsmNotes.Location = new System.Drawing.Point(618, 575);
            this.btnAddToPsmNotes.Name = "btnAddToPsmNotes";
            this.btnAddToPsmNotes.Size = new System.Drawing.Size(146, 22);
            this.btnAddToPsmNotes.StyleController = this.layoutControl1;
            this.btnAddToPsmNotes.TabIndex = 21;
            this.btnAddToPsmNotes.Text = "Добавить в отметки ПСМ";
            this.btnAddToPsmNotes.Click += new System.EventHandler(this.btnAddToPsmNotes_Click);
            // 
            // utTaxNumberEdit
            // 
            this.utTaxNumberEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "UtilizationTaxNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.utTaxNumberEdit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", viewModelBindingSource, "ShowUtilizationTaxNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.utTaxNumberEdit.Location = new System.Drawing.Point(531, 575);
            this.utTaxNumberEdit.Name = "utTaxNumberEdit";
            this.utTaxNumberEdit.Size = new System.Drawing.Size(83, 20);
            this.utTaxNumberEdit.StyleController = this.layoutControl1;
            this.utTaxNumberEdit.TabIndex = 15;
            // 
            // utTaxTypeEdit
            // 
            this.utTaxTypeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "UtilizationTaxType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.utTaxTypeEdit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", viewModelBindingSource, "UtilizationTax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.utTaxTypeEdit.Location = new System.Drawing.Point(284, 575);
            this.utTaxTypeEdit.MenuManager = this.barManager1;
            this.utTaxTypeEdit.Name = "utTaxTypeEdit";
            this.utTaxTypeEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.utTaxTypeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.utTaxTypeEdit.Properties.DataSource = this.utilizationTypesBindingSource;
            this.utTaxTypeEdit.Properties.DisplayMember = "Name";
            this.utTaxTypeEdit.Properties.ShowHeader = false;
            this.utTaxTypeEdit.Size = new System.Drawing.Size(201, 20);
            this.utTaxTypeEdit.StyleController = this.layoutControl1;
            this.utTaxTypeEdit.TabIndex = 55;
            // 
            // utilizationTypesBindingSource
            // 
            this.utilizationTypesBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.ViewModels.UtilizationTaxType);
            // 
            // utTaxEdit
            // 
            this.utTaxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "UtilizationTax", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.utTaxEdit.Location = new System.Drawing.Point(254, 575);
            this.utTaxEdit.Name = "utTaxEdit";
            this.utTaxEdit.Properties.Caption = "";
            this.utTaxEdit.Size = new System.Drawing.Size(26, 19);
            this.utTaxEdit.StyleController = this.layoutControl1;
            this.utTaxEdit.TabIndex = 38;
            // 
            // notStandardOsagoNumberEdit
            // 
            this.notStandardOsagoNumberEdit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", viewModelBindingSource, "NotStandardPolicy", true));
            this.notStandardOsagoNumberEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "OsagoNotStandardNumber", true));
            this.notStandardOsagoNumberEdit.Location = new System.Drawing.Point(625, 435);
            this.notStandardOsagoNumberEdit.Name = "notStandardOsagoNumberEdit";
            this.notStandardOsagoNumberEdit.Size = new System.Drawing.Size(193, 20);
            this.notStandardOsagoNumberEdit.StyleController = this.layoutControl1;
            this.notStandardOsagoNumberEdit.TabIndex = 14;
            // 
            // notStandardOsagoCheckEdit
            // 
            this.notStandardOsagoCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", viewModelBindingSource, "HasOsago", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.notStandardOsagoCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "NotStandardPolicy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.notStandardOsagoCheckEdit.Location = new System.Drawing.Point(549, 435);
            this.notStandardOsagoCheckEdit.Name = "notStandardOsagoCheckEdit";
            this.notStandardOsagoCheckEdit.Properties.Caption = "";
            this.notStandardOsagoCheckEdit.Size = new System.Drawing.Size(36, 19);
            this.notStandardOsagoCheckEdit.StyleController = this.layoutControl1;
            this.notStandardOsagoCheckEdit.TabIndex = 34;
            // 
            // ceIsGetGostaxByPSM
            // 
            this.ceIsGetGostaxByPSM.Location = new System.Drawing.Point(503, 517);
            this.ceIsGetGostaxByPSM.MenuManager = this.barManager1;
            this.ceIsGetGostaxByPSM.Name = "ceIsGetGostaxByPSM";
            this.ceIsGetGostaxByPSM.Properties.Caption = " ";
            this.ceIsGetGostaxByPSM.Size = new System.Drawing.Size(43, 19);
            this.ceIsGetGostaxByPSM.StyleController = this.layoutControl1;
            this.ceIsGetGostaxByPSM.TabIndex = 51;
            this.ceIsGetGostaxByPSM.CheckedChanged += new System.EventHandler(this.ceIsGetGostaxByPSM_EditValueChanged);
            // 
            // issuedSpecialDocumentPsm
            // 
            this.issuedSpecialDocumentPsm.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentPsm.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", viewModelBindingSource, "PsmSpecialDocument", true));
            this.issuedSpecialDocumentPsm.HideDeleteButton = false;
            this.issuedSpecialDocumentPsm.HidePrintButton = false;
            this.issuedSpecialDocumentPsm.HideRefreshButton = true;
            this.issuedSpecialDocumentPsm.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentPsm.HideSubtype = false;
            this.issuedSpecialDocumentPsm.Label = "ПСМ";
            this.issuedSpecialDocumentPsm.LabelWidth = 24;
            this.issuedSpecialDocumentPsm.Location = new System.Drawing.Point(12, 509);
            this.issuedSpecialDocumentPsm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.issuedSpecialDocumentPsm.MinimumSize = new System.Drawing.Size(0, 29);
            this.issuedSpecialDocumentPsm.Name = "issuedSpecialDocumentPsm";
            this.issuedSpecialDocumentPsm.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentPsm.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentPsm.Size = new System.Drawing.Size(329, 29);
            this.issuedSpecialDocumentPsm.TabIndex = 14;
            this.issuedSpecialDocumentPsm.ViewModel = null;
            // 
            // ceIssueGRZWithMembrane
            // 
            this.ceIssueGRZWithMembrane.Location = new System.Drawing.Point(767, 545);
            this.ceIssueGRZWithMembrane.MenuManager = this.barManager1;
            this.ceIssueGRZWithMembrane.Name = "ceIssueGRZWithMembrane";
            this.ceIssueGRZWithMembrane.Properties.Caption = " ";
            this.ceIssueGRZWithMembrane.Size = new System.Drawing.Size(40, 19);
            this.ceIssueGRZWithMembrane.StyleController = this.layoutControl1;
            this.ceIssueGRZWithMembrane.TabIndex = 54;
            this.ceIssueGRZWithMembrane.EditValueChanged += new EventHandler(ceIssueGRZWithMembrane_EditValueChanged);
            // 
            // cbCategory
            // 
            this.cbCategory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "Category", true));
            this.cbCategory.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", viewModelBindingSource, "NotCheckupTax", true));
            this.cbCategory.Location = new System.Drawing.Point(760, 517);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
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
            this.cbCategory.Size = new System.Drawing.Size(58, 20);
            this.cbCategory.StyleController = this.layoutControl1;
            this.cbCategory.TabIndex = 53;
            // 
            // ceCheckupTax
            // 
            this.ceCheckupTax.Location = new System.Drawing.Point(721, 517);
            this.ceCheckupTax.Name = "ceCheckupTax";
            this.ceCheckupTax.Properties.Caption = "";
            this.ceCheckupTax.Size = new System.Drawing.Size(35, 19);
            this.ceCheckupTax.StyleController = this.layoutControl1;
            this.ceCheckupTax.TabIndex = 37;
            this.ceCheckupTax.EditValueChanged += new System.EventHandler(this.ceCheckupTax_EditValueChanged);
            // 
            // checkEdit1
            // 
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", carBindingSource, "IsReregistration", true));
            this.checkEdit1.Location = new System.Drawing.Point(319, 56);
            this.checkEdit1.MenuManager = this.barManager1;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "";
            this.checkEdit1.Size = new System.Drawing.Size(35, 19);
            this.checkEdit1.StyleController = this.layoutControl1;
            this.checkEdit1.TabIndex = 50;
            // 
            // dataComboBoxEdit1
            // 
            this.dataComboBoxEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "EngineModelName", true));
            this.dataComboBoxEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", viewModelBindingSource, "IsNotTrailer", true));
            this.dataComboBoxEdit1.Location = new System.Drawing.Point(626, 126);
            this.dataComboBoxEdit1.MenuManager = this.barManager1;
            this.dataComboBoxEdit1.Name = "dataComboBoxEdit1";
            this.dataComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.dataComboBoxEdit1.Size = new System.Drawing.Size(189, 20);
            this.dataComboBoxEdit1.StyleController = layoutControl1;
            this.dataComboBoxEdit1.TabIndex = 52;
            this.dataComboBoxEdit1.ButtonClick += new ButtonPressedEventHandler(lookUpEdit4_ButtonClick);
            // 
            // imageControlOsago
            // 
            this.imageControlOsago.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            
            this.imageControlOsago.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", viewModelBindingSource, "HasOsago", true));
            this.imageControlOsago.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", viewModelBindingSource, "ImageControlModelOsago", true));
            this.imageControlOsago.Location = new System.Drawing.Point(415, 459);
            this.imageControlOsago.Margin = new System.Windows.Forms.Padding(0);          
            //
            // lastOperationViewControl
            //
            this.lastOperationViewControl.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.lastOperationViewControl.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "LastOperationViewModel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lastOperationViewControl.Location = new System.Drawing.Point(49, 129);
            this.lastOperationViewControl.Name = "lastOperationViewControl";
            this.lastOperationViewControl.Size = new System.Drawing.Size(190, 60);
            this.lastOperationViewControl.TabIndex = 39;
            this.lastOperationViewControl.Visible = false;
            this.lastOperationViewControl.ViewModel = null;
        }
    }
}
