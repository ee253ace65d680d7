/*
 * Declares the car registration operation edit form as a subclass of
 * FakeCarRegistrationOperationEditWinForm that can also be used through
 * ICarRegistrationOperationEditView. It holds the form's controls, binding sources and menu items
 * as private fields. No methods or event handlers are declared, so these fields only name objects,
 * and each one holds null, or false for the bool fields, until it is assigned. The fields include
 * three LayoutControl fields, a tab control, a BarManager with its dock areas and print menu
 * items, ElementHost containers for WPF content, and BindingSource fields that sit between bound
 * editors and their data.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarRegistrationOperationEditWinForm : FakeCarRegistrationOperationEditWinForm, ICarRegistrationOperationEditView
    {
        /// <summary>
        /// Defaults to false like any bool field; btnReissueGRZ, ceGetMoneyOnReissueGRZ and
        /// liIsReissueGRZGetMoney share the ReissueGRZ part of its name.
        /// </summary>
        private bool isReissueGRZ;
        /// <summary>
        /// Unlike its neighbours it has an underscore prefix; any read before its first assignment
        /// sees false.
        /// </summary>
        private bool _initialize;
        /// <summary>
        /// DevExpress ToolTipController, which supplies hint text to controls whose
        /// ToolTipController property points to it; it is null until created.
        /// </summary>
        private ToolTipController toolTip;

        /// <summary>
        /// WinForms BindingSource fields act as go-betweens: editors bound through one follow its
        /// Current item, and they refresh when its DataSource is replaced or it raises ListChanged.
        /// </summary>
        private BindingSource viewModelBindingSource;
        private BindingSource modelBindingSource;
        /// <summary>
        /// DevExpress tab control that shows only the selected XtraTabPage; three XtraTabPage
        /// fields follow it.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tcMain;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_certificatesForAggregates;
        /// <summary>
        /// One of three LayoutControl fields, with layoutControl1 and layoutControl2; each
        /// LayoutControl arranges only the items of its own tree, so one layout item cannot sit in
        /// two of them.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_certificatesForAggregates;
        /// <summary>
        /// The six IssuedSpecialDocumentControl fields below are named by suffix: Others,
        /// OtherAxles, MainAxle, Engine, Work and Transmission.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateOthers;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateOtherAxles;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateMainAxle;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateEngine;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateWork;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentAggregateTransmission;
        /// <summary>
        /// A LayoutControlGroup only positions its child items and hosts no control itself.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Aggregate;
        /// <summary>
        /// There are six LayoutControlItem fields with the same suffixes as the six aggregate
        /// controls; each LayoutControlItem places one control and its caption in a layout cell.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AggregateOthers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AggregateOtherAxles;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AggregateWork;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AggregateEngine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AggregateTransmission;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AggregateMainAxle;
        /// <summary>
        /// An EmptySpaceItem fills spare layout space without a control, which keeps neighbouring
        /// items at their set size.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Aggregate;
        /// <summary>
        /// A LayoutControl positions controls through a LayoutControlGroup tree, not through
        /// absolute coordinates.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DataTextEdit edName;
        private BindingSource carBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// DataLookUpEdit comes from IS.DaldeNia.UI.Common.WinControls, not from DevExpress; its
        /// numbered fields are declared in the order 1, 3, 2.
        /// </summary>
        private DataLookUpEdit lookUpEdit1;
        private DataLookUpEdit lookUpEdit3;
        private DataLookUpEdit lookUpEdit2;
        /// <summary>
        /// Four BindingSource fields in a row, named for the mark origin factory, mark group, mark
        /// origin factory certificate and mark.
        /// </summary>
        private System.Windows.Forms.BindingSource markOriginFactoryBindingSource;
        private System.Windows.Forms.BindingSource markGroupBindingSource;
        private System.Windows.Forms.BindingSource markOriginFactoryCertificateBindingSource;
        private BindingSource markBindingSource;
        /// <summary>
        /// The CarNumberEdit fields numbered 1 to 6 are not declared in numeric order;
        /// carNumberEdit3 appears much further down, next to layoutControlItem35.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.CarNumberEdit carNumberEdit2;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit autoCompleteEdit1;
        private IS.DaldeNia.UI.Common.WinControls.CarNumberEdit carNumberEdit4;
        private IS.DaldeNia.UI.Common.WinControls.CarNumberEdit carNumberEdit5;
        private IS.DaldeNia.UI.Common.WinControls.CarNumberEdit carNumberEdit6;
        private IS.DaldeNia.UI.Common.WinControls.CarNumberEdit carNumberEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        /// <summary>
        /// One of the li-prefixed layout items, which carry descriptive names instead of a number.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem liEngineNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DataLookUpEdit lookUpEdit4;
        private System.Windows.Forms.BindingSource markEngineModelBindingSource;
        /// <summary>
        /// One of four CalcEdit fields (calcEdit1, calcEdit2, calcEdit3, edEnginePowerLS); CalcEdit
        /// is a DevExpress numeric editor with a drop-down calculator and a decimal Value, so an
        /// entry such as 1.5 keeps its fraction.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit calcEdit3;
        private DataLookUpEdit lookUpEdit5;
        private DevExpress.XtraEditors.CalcEdit edEnginePowerLS;
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private System.Windows.Forms.BindingSource categoryBindingSource;
        /// <summary>
        /// A MemoEdit accepts multi-line text, unlike the single-line TextEdit-based editors.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        /// <summary>
        /// Lookup editor whose name matches carSpecialNoteBindingSource, declared on the next line.
        /// </summary>
        private DataLookUpEdit cbCarSpecialNote;
        private System.Windows.Forms.BindingSource carSpecialNoteBindingSource;
        private DevExpress.XtraEditors.MemoEdit edSvrNotes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        /// <summary>
        /// SpinEdit is a DevExpress numeric editor with up and down buttons; each click changes
        /// Value by Properties.Increment, which is 1 by default.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        /// <summary>
        /// With the default Increment of 1, each spin click on this year editor moves the value by
        /// one, for example from 2010 to 2011.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit seCarIssueYear;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private IS.DaldeNia.UI.Common.WinControls.CarNumberEdit carNumberEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private BindingSource leasingBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
        /// <summary>
        /// Uses CurrentDateWithTimeEdit, while every other date field here uses CurrentDateEdit.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit dtOperationDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        /// <summary>
        /// ElementHost is the WinForms container for WPF content, which it shows through its Child
        /// property; this class declares three of them: elementHost1, elementHost2 and
        /// elementHost3.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit8;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit autoCompleteEdit4;
        /// <summary>
        /// Serie and number editors come in numbered pairs: 3 and 4 here, and 1 further down next
        /// to autoCompleteEdit2 and currentDateEdit6.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.SpecialDocumentSerieEdit specialDocumentSerieEdit3;
        private IS.DaldeNia.UI.Common.WinControls.SpecialDocumentNumberEdit specialDocumentNumberEdit3;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit autoCompleteEdit5;
        private IS.DaldeNia.UI.Common.WinControls.SpecialDocumentNumberEdit specialDocumentNumberEdit4;
        private IS.DaldeNia.UI.Common.WinControls.SpecialDocumentSerieEdit specialDocumentSerieEdit4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem78;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem79;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        /// <summary>
        /// A SimpleLabelItem shows caption text in the layout without hosting a control; six are
        /// declared here, numbered 8, 9, 4, 5, 6 and 7, and simpleLabelItem1 appears later.
        /// </summary>
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem8;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem9;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem4;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem5;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem6;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem7;
        /// <summary>
        /// OSAGO-named fields: a serie editor, a number editor, two dates and an
        /// InsuranceCompanyControl, followed by five layout items numbered 3, 4, 36, 37 and 38.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.OsagoSerieEdit osagoSerieEdit1;
        private IS.DaldeNia.UI.Common.WinControls.OsagoNumberEdit osagoNumberEdit1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit2;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit5;
        private IS.DaldeNia.UI.Common.WinControls.InsuranceCompanyControl insuranceCompanyControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        /// <summary>
        /// A CheckEdit exposes Checked as a bool, but its EditValue can also be null when
        /// Properties.AllowGrayed enables the third state.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbOsago;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        /// <summary>
        /// The three DocumentItemsControl fields come from IS.DaldeNia.UI.Common.Controls, a
        /// different namespace from the WinControls editors; the ownership and submitted ones are
        /// each followed by a GroupControl and an ElementHost.
        /// </summary>
        private IS.DaldeNia.UI.Common.Controls.OwnershipDocumentItemsControl ownershipDocumentItemsControl1;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.Integration.ElementHost elementHost3;
        private IS.DaldeNia.UI.Common.Controls.SubmittedDocumentItemsControl submittedDocumentItemsControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private IS.DaldeNia.UI.Common.Controls.AggregateDocumentItemsControl aggregateDocumentItemsControl1;
        /// <summary>
        /// Two more IssuedSpecialDocumentControl fields, named Grz and Svr, with
        /// layoutControlItem46 and layoutControlItem47 after them.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentGrz;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentSvr;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraEditors.CheckEdit ceNotStandartGRZ;
        /// <summary>
        /// One of two GrzEdit fields; grzEdit2 is declared later beside checkEdit2.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.GrzEdit grzEdit1;
        private DevExpress.XtraEditors.SimpleButton btnReissueGRZ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlItem liGrzEdit1;
        private DevExpress.XtraLayout.LayoutControlItem liNotStandartGRZ;
        /// <summary>
        /// A DevExpress DropDownButton opens whatever control is set as its DropDownControl, such
        /// as a PopupMenu, when its arrow is clicked.
        /// </summary>
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        /// <summary>
        /// A PopupMenu shows links to bar items, so it can display them only once its Manager
        /// refers to a BarManager.
        /// </summary>
        private PopupMenu printPopupMenu;
        /// <summary>
        /// DevExpress bar items such as the BarButtonItem and BarSubItem fields below have to
        /// belong to a BarManager before they can be shown; the four BarDockControl fields that
        /// follow are its top, bottom, left and right docking areas.
        /// </summary>
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Each BarButtonItem raises ItemClick when it is chosen, and a BarSubItem opens a nested
        /// list of item links.
        /// </summary>
        private BarButtonItem btnPrintStatement2;
        private BarButtonItem btnPrintPsm;
        private BarSubItem barSubItem1;
        /// <summary>
        /// Six generic BarButtonItem fields, barButtonItem1 through barButtonItem6.
        /// </summary>
        private BarButtonItem barButtonItem1;

        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;

        /// <summary>
        /// Statement print items are numbered 1 to 4 (biPrintStatement1 to biPrintStatement4), with
        /// matching biPrintDeregStatement1 to biPrintDeregStatement4; btnPrintStatement2 is a
        /// separate item with a btn prefix.
        /// </summary>
        private BarButtonItem biPrintStatement1;
        private BarButtonItem biPrintDeregStatement1;
        /// <summary>
        /// Sub-item named for the PSM, followed by six numbered items, btnPrintPsm1 through
        /// btnPrintPsm6.
        /// </summary>
        private BarSubItem biPsm;

        private BarButtonItem btnPrintPsm1;
        private BarButtonItem btnPrintPsm2;
        private BarButtonItem btnPrintPsm3;
        private BarButtonItem btnPrintPsm4;
        private BarButtonItem btnPrintPsm5;
        private BarButtonItem btnPrintPsm6;

        /// <summary>
        /// biPrintPsm and biPrintSvr are single items, while biSubPrintSvr is a BarSubItem that can
        /// group links to items such as biPrintSvrNew.
        /// </summary>
        private BarButtonItem biPrintPsm;
        private BarButtonItem biPrintSvr;

        private BarButtonItem biPrintSvrNew;
        private BarSubItem biSubPrintSvr;

        /// <summary>
        /// A CheckButton stays pressed: each click flips Checked, and buttons that share a nonzero
        /// GroupIndex allow only one of them to be checked at a time.
        /// </summary>
        private CheckButton checkButton1;
        /// <summary>
        /// A TabbedControlGroup shows its child groups as tabs inside the layout, and only the
        /// selected tab is visible.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tcgDocuments;
        private DevExpress.XtraLayout.LayoutControlGroup lgLeasing;
        private DevExpress.XtraLayout.LayoutControlGroup lgTransit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        /// <summary>
        /// Leasing editors: a check edit, a mortgagee combo box, two dates, a LeasingCompanyControl
        /// from IS.DaldeNia.UI.Registration.WinControls, and a DataTextEdit.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbLeasing;
        /// <summary>
        /// A ComboBoxEdit's EditValue is the chosen item, or typed text unless
        /// Properties.TextEditStyle turns typing off.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbLeasingIsMortgagee;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit4;
        private IS.DaldeNia.UI.Registration.WinControls.LeasingCompanyControl leasingCompanyControl1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit3;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        /// <summary>
        /// This layout item uses an lb prefix, not the li prefix of the other named layout items.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lbLeasingCompany;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraEditors.SimpleButton btnAddToNotes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private BarButtonItem btnPrintCard;
        /// <summary>
        /// MarkControl comes from IS.DaldeNia.UI.NSI.WinControls and is the only field type from
        /// that namespace.
        /// </summary>
        private IS.DaldeNia.UI.NSI.WinControls.MarkControl edMark;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        /// <summary>
        /// There are three ImageControl fields, for Psm, Leasing and Osago, and each is followed by
        /// its own layout item: 52, 55 and 56.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.ImageControl imageControlPsm;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraEditors.CheckEdit ceGetMoneyOnReissueGRZ;
        private DevExpress.XtraLayout.LayoutControlItem liIsReissueGRZGetMoney;
        private DevExpress.XtraEditors.SimpleButton statementButton;
        private IS.DaldeNia.UI.Common.WinControls.ImageControl imageControlLeasing;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private IS.DaldeNia.UI.Common.WinControls.ImageControl imageControlOsago;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        /// <summary>
        /// One of two DataComboBoxEdit fields; cbCategory is the other.
        /// </summary>
        private DataComboBoxEdit dataComboBoxEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private DevExpress.XtraEditors.CheckEdit ceCheckupTax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private DataComboBoxEdit cbCategory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraEditors.CheckEdit ceIssueGRZWithMembrane;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private BarButtonItem biPrintStatement2;
        private BarButtonItem btnPrintCardMsWord;
        private BarSubItem biPsm_Aug2015;
        private BarButtonItem biPrintPsm_Aug2015;
        /// <summary>
        /// A BarToolbarsListItem lists the toolbars of its BarManager and lets the user show or
        /// hide each one.
        /// </summary>
        private BarToolbarsListItem barToolbarsListItem1;
        private BarButtonItem biPrintPsm1_Aug2015;
        private BarButtonItem biPrintPsm2_Aug2015;
        private BarButtonItem biPrintPsm3_Aug2015;
        private BarButtonItem biPrintPsm4_Aug2015;
        private BarButtonItem biPrintDeregStatement2;
        private BarButtonItem biPrintFinal;
        private DevExpress.XtraEditors.CheckEdit ceIsGetGostaxByPSM;
        /// <summary>
        /// Another IssuedSpecialDocumentControl, named Psm, declared right after the
        /// ceIsGetGostaxByPSM check edit.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.IssuedSpecialDocumentControl issuedSpecialDocumentPsm;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        /// <summary>
        /// The EmptySpaceItem fields are numbered 1 to 8, plus two named ones,
        /// emptySpaceItem_Aggregate and emptySpaceItemElPasEnd; four of them are declared here in
        /// the order 6, 7, 8, 4.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckEdit notStandardOsagoCheckEdit;
        /// <summary>
        /// The name of this layout item ends in ControlItem and does not follow the li or
        /// layoutControlItem naming.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem notStandardOsagoCheckBoxControlItem;
        private DataTextEdit notStandardOsagoNumberEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private BarButtonItem biPrintStatement3;
        private BarButtonItem biPrintStatementBelgorod;
        private BarButtonItem biPrintDeregStatement3;
        /// <summary>
        /// Utilization tax fields: a check edit, a lookup whose name matches
        /// utilizationTypesBindingSource, and a number DataTextEdit, each followed by its layout
        /// item 63, 64 or 65.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit utTaxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
        private DataLookUpEdit utTaxTypeEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
        private System.Windows.Forms.BindingSource utilizationTypesBindingSource;
        private DataTextEdit utTaxNumberEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        /// <summary>
        /// btnAddToPsmNotes, btnDelDiscardPsm and btnDelDiscardSvr are SimpleButton fields, which
        /// raise Click on each press.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnAddToPsmNotes;
        private DevExpress.XtraEditors.SimpleButton btnDelDiscardPsm;
        private DevExpress.XtraEditors.SimpleButton btnDelDiscardSvr;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem66;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// A LinkLabel raises LinkClicked and does not open anything by itself; its layout item is
        /// liReference.
        /// </summary>
        private LinkLabel llHelp;
        private DevExpress.XtraLayout.LayoutControlItem liReference;

        /// <summary>
        /// GroupControl fields here are groupControl3, groupControl2, groupControl1 and
        /// grEmpoweredPerson; a GroupControl is a panel with a caption header.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private IS.DaldeNia.UI.Common.WinControls.GrzEdit grzEdit2;
        private BarButtonItem biPrintStatement4;
        private BarButtonItem biPrintDeregStatement4;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;

        /// <summary>
        /// Another group of date, autocomplete, number and serie editors, followed by layout items
        /// 68 to 71.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit6;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit autoCompleteEdit2;
        private IS.DaldeNia.UI.Common.WinControls.SpecialDocumentNumberEdit specialDocumentNumberEdit1;
        private IS.DaldeNia.UI.Common.WinControls.SpecialDocumentSerieEdit specialDocumentSerieEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem68;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem69;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem70;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem71;
        /// <summary>
        /// One of four SpinEdit fields: spinEdit2, seCarIssueYear, spinEdit3 and spinEdit4.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem72;
        /// <summary>
        /// A plain WinForms Label, not a DevExpress editor, declared together with
        /// layoutControlItem73.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem73;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DataLookUpEdit dataLookUpEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem74;
        private BindingSource engineTypeBindingSource;
        private DevExpress.XtraEditors.SpinEdit spinEdit4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem75;
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem76;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem77;
        private DevExpress.XtraEditors.CheckEdit cbUtilizationTaxInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem80;
        /// <summary>
        /// The empowered-person group comes with its own LayoutControl field, layoutControl2, and
        /// the group lgEmpoweredPerson; layoutControl2 arranges only its own items, apart from
        /// layoutControl1.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grEmpoweredPerson;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup lgEmpoweredPerson;
        /// <summary>
        /// Six numbered layout items, 12, 16, 18, 19, 14 and 15, come before the li-named items of
        /// the empowered-person fields.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        /// <summary>
        /// Surname, first name and middle name use AutoCompleteEdit, and each is followed by its
        /// own li layout item.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpoweredSurname;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredSurname;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpoweredFirstName;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredFirstName;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpoweredMiddlename;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredMiddlename;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit deEmpoweredDocType;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredDocType;
        /// <summary>
        /// A plain DevExpress TextEdit, while six other fields in this class use DataTextEdit.
        /// </summary>
        private TextEdit teEmpoweredDocNumber;

        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredDocNumber;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acEmpowDocIssuedBy;
        private DevExpress.XtraLayout.LayoutControlItem liEmpowDocIssuedBy;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deliIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem liIssueDate;
        /// <summary>
        /// A multi-line MemoEdit named for the document, with liDocument as its layout item.
        /// </summary>
        private MemoEdit meDocument;
        private DevExpress.XtraLayout.LayoutControlItem liDocument;
        /// <summary>
        /// BindingSource named for identity document types; deEmpoweredDocType shares the DocType
        /// part of its name.
        /// </summary>
        private BindingSource identityDocumentTypeBindingSource;
        /// <summary>
        /// Inspectorate code editor, with item lcInspectorateCode and group cgInspectorateCode,
        /// which use lc and cg prefixes.
        /// </summary>
        private DataTextEdit teInspectorateCode;
        private DevExpress.XtraLayout.LayoutControlItem lcInspectorateCode;

        private DevExpress.XtraLayout.LayoutControlGroup cgInspectorateCode;

        private BarButtonItem biPrintStatementRB;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Electronic passport fields: a number DataTextEdit and a check edit, with group
        /// lcgElectronicPassport, items lcElectronicPassport and lcElectronicPassportNumber, and
        /// the spacer emptySpaceItemElPasEnd.
        /// </summary>
        private DataTextEdit teElectronicPassportNUmber;
        private DevExpress.XtraEditors.CheckEdit ceElectronicPassport;
        private DevExpress.XtraLayout.LayoutControlGroup lcgElectronicPassport;
        private DevExpress.XtraLayout.LayoutControlItem lcElectronicPassport;
        private DevExpress.XtraLayout.LayoutControlItem lcElectronicPassportNumber;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemElPasEnd;
        private BarButtonItem biPrintStatementNewReglament;
        /// <summary>
        /// A CurrentDateEdit named for the registration end date, declared together with
        /// layoutControlItem67.
        /// </summary>
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtRegistrationEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem67;

        /// <summary>
        /// The last declared field; emptySpaceItem5 completes the numbered spacer set from 1 to 8.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
    }
}
