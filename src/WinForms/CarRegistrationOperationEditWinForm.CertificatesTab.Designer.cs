using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.SpecialDocument.WinForms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class CarRegistrationOperationEditWinForm
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarRegistrationOperationEditWinForm));
            this.issuedSpecialDocumentAggregateOtherAxles.MinimumSize = new System.Drawing.Size(100, 29);
            this.issuedSpecialDocumentAggregateOtherAxles.Name = "issuedSpecialDocumentAggregateOtherAxles";
            this.issuedSpecialDocumentAggregateOtherAxles.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentAggregateOtherAxles.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentAggregateOtherAxles.Size = new System.Drawing.Size(827, 29);
            this.issuedSpecialDocumentAggregateOtherAxles.TabIndex = 7;
            this.issuedSpecialDocumentAggregateOtherAxles.ViewModel = null;
            //
            // issuedSpecialDocumentAggregateMainAxle
            //
            this.issuedSpecialDocumentAggregateMainAxle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.issuedSpecialDocumentAggregateMainAxle.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentAggregateMainAxle.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "AggregateMainAxleSpecialDocument", true));
            this.issuedSpecialDocumentAggregateMainAxle.HideDeleteButton = false;
            this.issuedSpecialDocumentAggregateMainAxle.HidePrintButton = true;
            this.issuedSpecialDocumentAggregateMainAxle.HideRefreshButton = true;
            this.issuedSpecialDocumentAggregateMainAxle.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentAggregateMainAxle.HideSubtype = false;
            this.issuedSpecialDocumentAggregateMainAxle.Label = "Основной мост";
            this.issuedSpecialDocumentAggregateMainAxle.LabelWidth = 80;
            this.issuedSpecialDocumentAggregateMainAxle.Location = new System.Drawing.Point(10, 97);
            this.issuedSpecialDocumentAggregateMainAxle.MinimumSize = new System.Drawing.Size(100, 29);
            this.issuedSpecialDocumentAggregateMainAxle.Name = "issuedSpecialDocumentAggregateMainAxle";
            this.issuedSpecialDocumentAggregateMainAxle.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentAggregateMainAxle.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentAggregateMainAxle.Size = new System.Drawing.Size(827, 29);
            this.issuedSpecialDocumentAggregateMainAxle.TabIndex = 6;
            this.issuedSpecialDocumentAggregateMainAxle.ViewModel = null;
            //
            // issuedSpecialDocumentAggregateEngine
            //
            this.issuedSpecialDocumentAggregateEngine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.issuedSpecialDocumentAggregateEngine.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentAggregateEngine.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "AggregateEngineSpecialDocument", true));
            this.issuedSpecialDocumentAggregateEngine.HideDeleteButton = false;
            this.issuedSpecialDocumentAggregateEngine.HidePrintButton = true;
            this.issuedSpecialDocumentAggregateEngine.HideRefreshButton = true;
            this.issuedSpecialDocumentAggregateEngine.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentAggregateEngine.HideSubtype = false;
            this.issuedSpecialDocumentAggregateEngine.Label = "Двигатель";
            this.issuedSpecialDocumentAggregateEngine.LabelWidth = 80;
            this.issuedSpecialDocumentAggregateEngine.Location = new System.Drawing.Point(10, 39);
            this.issuedSpecialDocumentAggregateEngine.MinimumSize = new System.Drawing.Size(100, 29);
            this.issuedSpecialDocumentAggregateEngine.Name = "issuedSpecialDocumentAggregateEngine";
            this.issuedSpecialDocumentAggregateEngine.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentAggregateEngine.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentAggregateEngine.Size = new System.Drawing.Size(827, 29);
            this.issuedSpecialDocumentAggregateEngine.TabIndex = 4;
            this.issuedSpecialDocumentAggregateEngine.ViewModel = null;
            //
            // issuedSpecialDocumentAggregateWork
            //
            this.issuedSpecialDocumentAggregateWork.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.issuedSpecialDocumentAggregateWork.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentAggregateWork.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "AggregateWorkSpecialDocument", true));
            this.issuedSpecialDocumentAggregateWork.HideDeleteButton = false;
            this.issuedSpecialDocumentAggregateWork.HidePrintButton = true;
            this.issuedSpecialDocumentAggregateWork.HideRefreshButton = true;
            this.issuedSpecialDocumentAggregateWork.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentAggregateWork.HideSubtype = false;
            this.issuedSpecialDocumentAggregateWork.Label = "Рама";
            this.issuedSpecialDocumentAggregateWork.LabelWidth = 80;
            this.issuedSpecialDocumentAggregateWork.Location = new System.Drawing.Point(10, 10);
            this.issuedSpecialDocumentAggregateWork.MinimumSize = new System.Drawing.Size(100, 29);
            this.issuedSpecialDocumentAggregateWork.Name = "issuedSpecialDocumentAggregateWork";
            this.issuedSpecialDocumentAggregateWork.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentAggregateWork.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentAggregateWork.Size = new System.Drawing.Size(827, 29);
            this.issuedSpecialDocumentAggregateWork.TabIndex = 3;
            this.issuedSpecialDocumentAggregateWork.ViewModel = null;
            //
            // issuedSpecialDocumentAggregateTransmission
            //
            this.issuedSpecialDocumentAggregateTransmission.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.issuedSpecialDocumentAggregateTransmission.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.issuedSpecialDocumentAggregateTransmission.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "AggregateTransmissionSpecialDocument", true));
            this.issuedSpecialDocumentAggregateTransmission.HideDeleteButton = false;
            this.issuedSpecialDocumentAggregateTransmission.HidePrintButton = true;
            this.issuedSpecialDocumentAggregateTransmission.HideRefreshButton = true;
            this.issuedSpecialDocumentAggregateTransmission.HideSerieAndNumberSpecialDocument = false;
            this.issuedSpecialDocumentAggregateTransmission.HideSubtype = false;
            this.issuedSpecialDocumentAggregateTransmission.Label = "КПП";
            this.issuedSpecialDocumentAggregateTransmission.LabelWidth = 80;
            this.issuedSpecialDocumentAggregateTransmission.Location = new System.Drawing.Point(10, 68);
            this.issuedSpecialDocumentAggregateTransmission.MinimumSize = new System.Drawing.Size(100, 29);
            this.issuedSpecialDocumentAggregateTransmission.Name = "issuedSpecialDocumentAggregateTransmission";
            this.issuedSpecialDocumentAggregateTransmission.ShowSmallDeleteButton = true;
            this.issuedSpecialDocumentAggregateTransmission.ShowSmallPrintButton = true;
            this.issuedSpecialDocumentAggregateTransmission.Size = new System.Drawing.Size(827, 29);
            this.issuedSpecialDocumentAggregateTransmission.TabIndex = 5;
            this.issuedSpecialDocumentAggregateTransmission.ViewModel = null;
            //
            // layoutControlGroup_Aggregate
            //
            this.layoutControlGroup_Aggregate.CustomizationFormText = "layoutControlGroup_Aggregate";
            this.layoutControlGroup_Aggregate.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup_Aggregate.GroupBordersVisible = false;
            this.layoutControlGroup_Aggregate.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_AggregateOtherAxles,
            this.layoutControlItem_AggregateWork,
            this.layoutControlItem_AggregateEngine,
            this.layoutControlItem_AggregateTransmission,
            this.layoutControlItem_AggregateMainAxle,
            this.emptySpaceItem_Aggregate,
            this.layoutControlItem_AggregateOthers});
            this.layoutControlGroup_Aggregate.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Aggregate.Name = "Root";
            this.layoutControlGroup_Aggregate.Size = new System.Drawing.Size(847, 591);
            this.layoutControlGroup_Aggregate.Text = "Root";
            this.layoutControlGroup_Aggregate.TextVisible = false;
            //
            // layoutControlItem_AggregateOtherAxles
            //
            this.layoutControlItem_AggregateOtherAxles.Control = this.issuedSpecialDocumentAggregateOtherAxles;
            this.layoutControlItem_AggregateOtherAxles.CustomizationFormText = "layoutControlItem_OtherAxles";
            this.layoutControlItem_AggregateOtherAxles.Location = new System.Drawing.Point(0, 116);
            this.layoutControlItem_AggregateOtherAxles.MaxSize = new System.Drawing.Size(0, 29);
            this.layoutControlItem_AggregateOtherAxles.MinSize = new System.Drawing.Size(100, 29);
            this.layoutControlItem_AggregateOtherAxles.Name = "layoutControlItem_AggregateOtherAxles";
            this.layoutControlItem_AggregateOtherAxles.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_AggregateOtherAxles.Size = new System.Drawing.Size(827, 29);
            this.layoutControlItem_AggregateOtherAxles.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_AggregateOtherAxles.Text = "layoutControlItem_AggregateOtherAxles";
            this.layoutControlItem_AggregateOtherAxles.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_AggregateOtherAxles.TextToControlDistance = 0;
            this.layoutControlItem_AggregateOtherAxles.TextVisible = false;
            //
            // layoutControlItem_AggregateWork
            //
            this.layoutControlItem_AggregateWork.Control = this.issuedSpecialDocumentAggregateWork;
            this.layoutControlItem_AggregateWork.CustomizationFormText = "layoutControlItem_AggregateWork";
            this.layoutControlItem_AggregateWork.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_AggregateWork.MaxSize = new System.Drawing.Size(0, 29);
            this.layoutControlItem_AggregateWork.MinSize = new System.Drawing.Size(100, 29);
            this.layoutControlItem_AggregateWork.Name = "layoutControlItem_AggregateWork";
            this.layoutControlItem_AggregateWork.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_AggregateWork.Size = new System.Drawing.Size(827, 29);
            this.layoutControlItem_AggregateWork.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_AggregateWork.Text = "layoutControlItem_AggregateWork";
            this.layoutControlItem_AggregateWork.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_AggregateWork.TextToControlDistance = 0;
            this.layoutControlItem_AggregateWork.TextVisible = false;
            //
            // layoutControlItem_AggregateEngine
            //
            this.layoutControlItem_AggregateEngine.Control = this.issuedSpecialDocumentAggregateEngine;
            this.layoutControlItem_AggregateEngine.CustomizationFormText = "layoutControlItem_AggregateEngine";
            this.layoutControlItem_AggregateEngine.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItem_AggregateEngine.MaxSize = new System.Drawing.Size(0, 29);
            this.layoutControlItem_AggregateEngine.MinSize = new System.Drawing.Size(100, 29);
            this.layoutControlItem_AggregateEngine.Name = "layoutControlItem_AggregateEngine";
            this.layoutControlItem_AggregateEngine.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_AggregateEngine.Size = new System.Drawing.Size(827, 29);
            this.layoutControlItem_AggregateEngine.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_AggregateEngine.Text = "layoutControlItem_AggregateEngine";
            this.layoutControlItem_AggregateEngine.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_AggregateEngine.TextToControlDistance = 0;
            this.layoutControlItem_AggregateEngine.TextVisible = false;
            //
            // layoutControlItem_AggregateTransmission
            //
            this.layoutControlItem_AggregateTransmission.Control = this.issuedSpecialDocumentAggregateTransmission;
            this.layoutControlItem_AggregateTransmission.CustomizationFormText = "layoutControlItem_AggregateTransmission";
            this.layoutControlItem_AggregateTransmission.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem_AggregateTransmission.MaxSize = new System.Drawing.Size(0, 29);
            this.layoutControlItem_AggregateTransmission.MinSize = new System.Drawing.Size(100, 29);
            this.layoutControlItem_AggregateTransmission.Name = "layoutControlItem_AggregateTransmission";
            this.layoutControlItem_AggregateTransmission.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_AggregateTransmission.Size = new System.Drawing.Size(827, 29);
            this.layoutControlItem_AggregateTransmission.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_AggregateTransmission.Text = "layoutControlItem_AggregateTransmission";
            this.layoutControlItem_AggregateTransmission.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_AggregateTransmission.TextToControlDistance = 0;
            this.layoutControlItem_AggregateTransmission.TextVisible = false;
            //
            // layoutControlItem_AggregateMainAxle
            //
            this.layoutControlItem_AggregateMainAxle.Control = this.issuedSpecialDocumentAggregateMainAxle;
            this.layoutControlItem_AggregateMainAxle.CustomizationFormText = "layoutControlItem_AggregateMainAxle";
            this.layoutControlItem_AggregateMainAxle.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem_AggregateMainAxle.MaxSize = new System.Drawing.Size(0, 29);
            this.layoutControlItem_AggregateMainAxle.MinSize = new System.Drawing.Size(100, 29);
            this.layoutControlItem_AggregateMainAxle.Name = "layoutControlItem_AggregateMainAxle";
            this.layoutControlItem_AggregateMainAxle.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_AggregateMainAxle.Size = new System.Drawing.Size(827, 29);
            this.layoutControlItem_AggregateMainAxle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_AggregateMainAxle.Text = "layoutControlItem_AggregateMainAxle";
            this.layoutControlItem_AggregateMainAxle.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_AggregateMainAxle.TextToControlDistance = 0;
            this.layoutControlItem_AggregateMainAxle.TextVisible = false;
            //
            // emptySpaceItem_Aggregate
            //
            this.emptySpaceItem_Aggregate.AllowHotTrack = false;
            this.emptySpaceItem_Aggregate.CustomizationFormText = "emptySpaceItem_Aggregate";
            this.emptySpaceItem_Aggregate.Location = new System.Drawing.Point(0, 178);
            this.emptySpaceItem_Aggregate.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem_Aggregate.Name = "emptySpaceItem_Aggregate";
            this.emptySpaceItem_Aggregate.Size = new System.Drawing.Size(827, 393);
            this.emptySpaceItem_Aggregate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem_Aggregate.Text = "emptySpaceItem_Aggregate";
            this.emptySpaceItem_Aggregate.TextSize = new System.Drawing.Size(0, 0);
            //
            // layoutControlItem_AggregateOthers
            //
            this.layoutControlItem_AggregateOthers.Control = this.issuedSpecialDocumentAggregateOthers;
            this.layoutControlItem_AggregateOthers.CustomizationFormText = "layoutControlItem_AggregateOthers";
            this.layoutControlItem_AggregateOthers.Location = new System.Drawing.Point(0, 145);
            this.layoutControlItem_AggregateOthers.Name = "layoutControlItem_AggregateOthers";
            this.layoutControlItem_AggregateOthers.Size = new System.Drawing.Size(827, 33);
            this.layoutControlItem_AggregateOthers.Text = "layoutControlItem_AggregateOthers";
            this.layoutControlItem_AggregateOthers.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_AggregateOthers.TextToControlDistance = 0;
            this.layoutControlItem_AggregateOthers.TextVisible = false;
            //
            // markBindingSource
            //
            this.markBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.Mark);
            //
            // layoutControlItem2
            //
            this.layoutControlItem2.Control = this.edName;
            this.layoutControlItem2.CustomizationFormText = "Наименование";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem1";
            this.layoutControlItem2.Size = new System.Drawing.Size(758, 528);
            this.layoutControlItem2.Text = "Наименование";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(73, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            //
            // layoutControlItem17
            //
            this.layoutControlItem17.Control = this.carNumberEdit1;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem16";
            this.layoutControlItem17.Size = new System.Drawing.Size(164, 30);
            this.layoutControlItem17.Text = "layoutControlItem16";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(99, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            //
            // editFormButtonsControl1
            //
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Location = new System.Drawing.Point(0, 619);
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(853, 36);
            this.editFormButtonsControl1.TabIndex = 3;
            //
            // dropDownButton1
            //
            this.dropDownButton1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.dropDownButton1.DropDownControl = this.printPopupMenu;
            this.dropDownButton1.Location = new System.Drawing.Point(600, 625);
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.ShowArrowButton = false;
            this.dropDownButton1.Size = new System.Drawing.Size(74, 24);
            this.dropDownButton1.TabIndex = 4;
            this.dropDownButton1.Text = "Печать";
            //
            // printPopupMenu
            //
            this.printPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintStatement1),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintStatement2),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintStatement3),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintStatementBelgorod),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintStatement4),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintStatementNewReglament),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintStatementRB),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintCard),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintCardMsWord),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPsm),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPsm_Aug2015),
            new DevExpress.XtraBars.LinkPersistInfo(this.biSubPrintSvr),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintDeregStatement1),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintDeregStatement2),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintDeregStatement3),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintDeregStatement4),
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintFinal)}
            );
            this.printPopupMenu.Manager = this.barManager1;
            this.printPopupMenu.Name = "printPopupMenu";
            //
            // statementButton
            //
            this.statementButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.statementButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.statementButton.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.viewModelBindingSource, "HasEPGUStatement", true));
            this.statementButton.Image = ((System.Drawing.Image)(resources.GetObject("statementButton.Image")));
            this.statementButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.statementButton.Location = new System.Drawing.Point(568, 625);
            this.statementButton.Name = "statementButton";
            this.statementButton.Size = new System.Drawing.Size(23, 23);
            this.statementButton.TabIndex = 9;
            this.statementButton.Click += new System.EventHandler(this.statementButton_Click);
            //
            // emptySpaceItem4
            //
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem4.Location = new System.Drawing.Point(569, 542);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 2);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(104, 2);
            this.emptySpaceItem4.Name = "emptySpaceItem7";
            this.emptySpaceItem4.Size = new System.Drawing.Size(148, 7);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "emptySpaceItem7";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            //
            // CarRegistrationOperationEditWinForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(853, 655);
            this.Controls.Add(this.statementButton);
            this.Controls.Add(this.dropDownButton1);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CarRegistrationOperationEditWinForm";
            this.Text = "Регистрация ТС";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CarRegistrationOperationEditWinForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teElectronicPassportNUmber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceElectronicPassport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInspectorateCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUtilizationTaxInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.engineTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit6.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specialDocumentNumberEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specialDocumentSerieEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utTaxNumberEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utTaxTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utilizationTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utTaxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notStandardOsagoNumberEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notStandardOsagoCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsGetGostaxByPSM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIssueGRZWithMembrane.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCheckupTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceGetMoneyOnReissueGRZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLeasing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLeasingIsMortgagee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leasingBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit4.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leasingCompanyControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit3.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNotStandartGRZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grzEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOsago.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.osagoSerieEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.osagoNumberEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit2.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit5.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insuranceCompanyControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRegistrationEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRegistrationEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit8.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specialDocumentSerieEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specialDocumentNumberEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specialDocumentNumberEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specialDocumentSerieEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCarIssueYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCarSpecialNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carSpecialNoteBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSvrNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEnginePowerLS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.markEngineModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.markOriginFactoryCertificateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.markOriginFactoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.markGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEngineNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lgLeasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLeasingCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lgTransit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liGrzEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liNotStandartGRZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liIsReissueGRZGetMoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notStandardOsagoCheckBoxControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cgInspectorateCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcInspectorateCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgElectronicPassport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcElectronicPassport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcElectronicPassportNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemElPasEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grEmpoweredPerson)).EndInit();
            this.grEmpoweredPerson.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meDocument.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliIssueDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deliIssueDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpowDocIssuedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmpoweredDocNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEmpoweredDocType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.identityDocumentTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpoweredMiddlename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpoweredFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acEmpoweredSurname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lgEmpoweredPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredSurname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredMiddlename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredDocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpoweredDocNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liEmpowDocIssuedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liIssueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grzEdit2.Properties)).EndInit();
            this.xtraTabPage_certificatesForAggregates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_certificatesForAggregates)).EndInit();
            this.layoutControl_certificatesForAggregates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Aggregate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AggregateOtherAxles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AggregateWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AggregateEngine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AggregateTransmission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AggregateMainAxle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Aggregate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AggregateOthers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.markBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
