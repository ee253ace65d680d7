using DevExpress.XtraEditors;
using IS.DaldeNia.DAL.Common.Interfaces;
using IS.DaldeNia.Platform.Core.Data.Interfaces;
using IS.DaldeNia.UI.Common.Controls;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.NSI.WinControls;
using IS.DaldeNia.UI.Registration.Helpers;
using IS.DaldeNia.UI.Registration.Helpers.PrintForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using SpecialDocumentModel = IS.DaldeNia.DAL.Operation.SpecialDocumentModel;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarChangeOperationEditWinForm : FakeCarChangeOperationEditWinForm,
        Views.ICarRegistrationOperationEditView,
        ISpecialProductionWriteOffable
    {
        private bool isReissueGRZ;
        private bool _initialize;
        private CarChangeOperationEditViewModel _viewModel;
        private DevExpress.Utils.ToolTipController toolTip;
        /// <summary>
        /// Designer-owned container; components added to it are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraTab.XtraTabControl tcMain;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DataTextEdit textEdit1;
        private System.Windows.Forms.BindingSource carBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DataTextEdit textEdit10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private CarNumberEdit edEngineNumber;
        private AutoCompleteEdit edColor;
        private CarNumberEdit edMainAxleNumber;
        private CarNumberEdit edTransmissionNumber;
        private CarNumberEdit edWorkNumber;
        private CarNumberEdit edOtherAxleNumbers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private System.Windows.Forms.BindingSource markEngineModelBindingSource;
        private CalcEdit calcEdit3;
        private DataLookUpEdit lookUpEdit5;
        private CalcEdit edEnginePowerLS;
        private CalcEdit calcEdit1;
        private System.Windows.Forms.BindingSource categoryBindingSource;
        private MemoEdit memoEdit1;
        private DataLookUpEdit cbCarSpecialNote;
        private System.Windows.Forms.BindingSource carSpecialNoteBindingSource;
        private MemoEdit edSvrNotes;
        private MemoEdit memoEdit2;
        private MarkControl markControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DataTextEdit textEdit2;
        private CalcEdit calcEdit4;
        private DataLookUpEdit lookUpEdit1;
        /// <summary>
        /// The old-value editors mirror the new-value editors one for one: engine, transmission,
        /// main axle, other axles and work number. Each change is therefore held as an old/new
        /// pair.
        /// </summary>
        private CarNumberEdit edOldOtherAxleNumbers;
        private CalcEdit calcEdit5;
        private CalcEdit calcEdit6;
        private CarNumberEdit edOldWorkNumber;
        private CarNumberEdit edOldMainAxleNumber;
        private CarNumberEdit edOldEngineNumber;
        private CarNumberEdit edOldTransmissionNumber;
        private GroupControl groupControl3;
        private System.Windows.Forms.Integration.ElementHost elementHost3;
        private SubmittedDocumentItemsControl submittedDocumentItemsControl1;
        private GroupControl groupControl2;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private AggregateDocumentItemsControl aggregateDocumentItemsControl1;
        private System.Windows.Forms.BindingSource parentModelBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DataTextEdit edOldColor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        /// <summary>
        /// There is one issued-document control per aggregate number, paired with the number
        /// editors of the same name.
        /// </summary>
        private IssuedSpecialDocumentControl issuedSpecialDocumentAggregateOtherAxles;
        private IssuedSpecialDocumentControl issuedSpecialDocumentAggregateMainAxle;
        private IssuedSpecialDocumentControl issuedSpecialDocumentAggregateTransmission;
        private IssuedSpecialDocumentControl issuedSpecialDocumentAggregateEngine;
        private IssuedSpecialDocumentControl issuedSpecialDocumentAggregateWork;
        private EditFormButtonsControl editFormButtonsControl1;
        private CurrentDateWithTimeEdit dtOperationDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private IssuedSpecialDocumentControl issuedSpecialDocumentGrz;
        private IssuedSpecialDocumentControl issuedSpecialDocumentPsm;
        private IssuedSpecialDocumentControl issuedSpecialDocumentSvr;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private CheckEdit ceNotStandartGRZ;
        private SimpleButton btnReissueGRZ;
        private GrzEdit grzEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraLayout.LayoutControlItem liGrzEdit1;
        private DevExpress.XtraLayout.LayoutControlItem liNotStandartGRZ;
        private DropDownButton btnPrint;
        private DevExpress.XtraBars.PopupMenu printPopupMenu;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem btnPrintStatement;
        private DevExpress.XtraBars.BarSubItem biPsm;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnPrintStatement2;
        private DevExpress.XtraBars.BarButtonItem btnPrintPsm;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        /// <summary>
        /// The aggregate print items follow the same pairing: work, engine, transmission, main axle
        /// and other axles.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem biPrintAggregate;
        private DevExpress.XtraBars.BarButtonItem biPrintAggregateWork;
        private DevExpress.XtraBars.BarButtonItem biPrintAggregateEngine;
        private DevExpress.XtraBars.BarButtonItem biPrintAggregateTransmission;
        private DevExpress.XtraBars.BarButtonItem biPrintAggregateMainAxle;
        private DevExpress.XtraBars.BarButtonItem biPrintAggregateOtherAxle;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm;
        private DevExpress.XtraBars.BarSubItem biSubPrintSvr;
        private DevExpress.XtraBars.BarButtonItem biPrintSvr;
        private DevExpress.XtraBars.BarButtonItem biPrintSvrNew;
        private CheckButton checkButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private IssuedSpecialDocumentControl issuedSpecialDocumentControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private CheckEdit ceIsGetMoneyOnReissueGRZ;
        private DevExpress.XtraLayout.LayoutControlItem liIsGetMoneyOnReissueGRZ;
        private SimpleButton simpleButton1;
        private CheckEdit ceIsGetGostaxByPSM;
        private DevExpress.XtraLayout.LayoutControlItem liIsGetGostaxByPSM;
        private DataComboBoxEdit cbMarkEngineModel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraBars.BarButtonItem btnSt;
        private DevExpress.XtraBars.BarButtonItem btnSt2;
        private CheckEdit ceCheckupTax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DataComboBoxEdit cbCategory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private CheckEdit ceIssueGRZWithMembrane;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraBars.BarSubItem biPsm_Aug2015;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm_Aug2015;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm1_Aug2015;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm2_Aug2015;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm3_Aug2015;
        private DevExpress.XtraBars.BarButtonItem biPrintPsm4_Aug2015;
        private DevExpress.XtraBars.BarListItem barListItem1;
        private DevExpress.XtraBars.BarButtonItem biPrintFinal;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private IssuedSpecialDocumentControl issuedSpecialDocumentAggregateOthers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraBars.BarButtonItem btnSt4;
        /// <summary>
        /// This item is visible for one region only; the constructor hides it everywhere else.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnStDaldenor;
        private MemoEdit memoEdit3;
        private DataLookUpEdit dleChangeReasonCollection;
        private DevExpress.XtraLayout.LayoutControlItem liChangeReasonCollection;
        private DevExpress.XtraLayout.LayoutControlItem liChangeReason;
        private System.Windows.Forms.BindingSource carChangeReasonBindingSource;
        /// <summary>
        /// The empowered person's name and identity document are grouped in their own layout
        /// control. They can then be shown or hidden as one block, apart from the main layout.
        /// </summary>
        private GroupControl grEmpoweredPerson;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private MemoEdit meDocument;
        private CurrentDateEdit deliIssueDate;
        private AutoCompleteEdit acEmpowDocIssuedBy;
        private TextEdit teEmpoweredDocNumber;
        private DataLookUpEdit deEmpoweredDocType;
        private AutoCompleteEdit acEmpoweredMiddlename;
        private AutoCompleteEdit acEmpoweredFirstName;
        private AutoCompleteEdit acEmpoweredSurname;
        private DevExpress.XtraLayout.LayoutControlGroup lgEmpoweredPerson;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredSurname;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredFirstName;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredMiddlename;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredDocType;
        private DevExpress.XtraLayout.LayoutControlItem liEmpoweredDocNumber;
        private DevExpress.XtraLayout.LayoutControlItem liEmpowDocIssuedBy;
        private DevExpress.XtraLayout.LayoutControlItem liIssueDate;
        private DevExpress.XtraLayout.LayoutControlItem liDocument;
        private DataTextEdit teInspectorateCode;
        private DevExpress.XtraLayout.LayoutControlItem lcInspectorateCode;
        private System.Windows.Forms.BindingSource identityDocumentTypeBindingSource;
        /// <summary>
        /// The leasing removal date, the removal reason and the notes button are bound through
        /// leasingRemovalBindingSource, not through the operation model.
        /// </summary>
        private CurrentDateEdit deLeasingRemovalDate;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLeasing;
        private DevExpress.XtraLayout.LayoutControlItem lcLeasingRemovalDate;
        private DataTextEdit teRemovalReason;
        private DevExpress.XtraLayout.LayoutControlItem lcRemovalReason;
        private SimpleButton sbAddNotes;
        private DevExpress.XtraLayout.LayoutControlItem lcBtnAddNotes;
        private System.Windows.Forms.BindingSource leasingRemovalBindingSource;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraBars.BarButtonItem biPrintStatementNewReglament;
        private CurrentDateEdit dtRegistrationEndDate;
        private DevExpress.XtraLayout.LayoutControlItem lcRegistrationEndDate;

        public CarChangeOperationEditWinForm()
        {

            // Must run first, because every control, layout item and binding source field is null
            // until it is created here.
            InitializeComponent();
            // The designer may save whichever tab was open when the form was last edited.
            // Resetting to index 0 makes every new form open on the first page. This has to follow
            // InitializeComponent, which creates tcMain.
            tcMain.SelectedTabPageIndex = 0;

            // The tooltip controller is built in code rather than by InitializeComponent, so it is
            // not added to components and its settings exist only here.
            toolTip = new DevExpress.Utils.ToolTipController();
            // Standard gives plain text tips rather than rich SuperToolTips.
            toolTip.ToolTipType = DevExpress.Utils.ToolTipType.Standard;
            toolTip.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Default;
            // TopCenter shows the tip above the control, so it does not cover the field below the
            // one being pointed at.
            toolTip.ToolTipLocation = DevExpress.Utils.ToolTipLocation.TopCenter;
            // Both delays are in milliseconds. A tip appears after the pointer rests on a control
            // for 1 s and closes by itself after 5 s.
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.Rounded = true;
            // The beak points at the control the tip belongs to, which matters on a dense layout
            // where the tip sits above its field.
            toolTip.ShowBeak = true;

            // The statement behind btnStDaldenor applies to one region only, so for every other
            // region code it is hidden. Never keeps the item out of the print menu whatever state
            // its menu links are in. The region code is read once, here, so a form keeps the
            // visibility it got when it was constructed.
            if (Platform.DAL.Common.Current.RegionCode != 31)
                btnStDaldenor.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }
    }
}
