/*
 * A WinForms editing screen for one vehicle checkup record, built on
 * FakeCheckupOtherInspectorateEditWinForm and exposed to the rest of the program through
 * ITempRegistrationOperationEditView. Most of the class is the designer's set of editors, layout
 * items, binding sources and print menu items. The property getters act as factories: each read
 * builds a new child form (car info, EPGU statement editors, payment and charge pickers, act and
 * stealing editors) so the view model can open it. The constructor builds the controls, marks the
 * required editors and fits the window to the primary screen. The methods switch the plate mask on
 * or off and rebind the result-note list from the shared _viewModel.
 */
using System.ComponentModel;
using System.Windows.Forms;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinControls;
using IS.DaldeNia.UI.Registration.WinForms.Checkup;

namespace IS.DaldeNia.UI.Registration.WinForms {
  /// <summary>
  /// Форма ввода данных об осмотре ТС, зарегистрированных в других подразделениях (Транзитные)
  /// </summary>
  public partial class CheckupOtherInspectorateEditWinForm : FakeCheckupOtherInspectorateEditWinForm, ITempRegistrationOperationEditView
  {
    #region Fields

    private bool _initialize;

    /// <summary>
    /// Вью-модель
    /// </summary>
    private CheckupOtherInspectorateEditViewModel _viewModel;

    /// <summary>
    /// Компонент текстовой подсказки
    /// </summary>
    private DevExpress.Utils.ToolTipController toolTip;

    private IContainer components;
    private BindingSource viewModelBindingSource;
    private BindingSource modelBindingSource;
    /// <summary>
    /// Root layout control; every editor below sits in one of the LayoutControlItem cells, and
    /// those cells are arranged by the LayoutControlGroup fields.
    /// </summary>
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private CurrentDateEdit currentDateEdit9;
    private CurrentDateEdit currentDateEdit8;
    private DataTextEdit textEdit6;
    private DataTextEdit textEdit3;
    private DataTextEdit textEdit4;
    private DataTextEdit textEdit5;
    private TempRegistrationOwnerControl tempRegistrationOwnerControl1;
    private NSI.WinControls.MarkControl edMark;
    private DevExpress.XtraEditors.SpinEdit edIssueYear;
    private DevExpress.XtraEditors.MemoEdit memoEdit2;
    private CarNumberEdit carNumberEdit2;
    private AutoCompleteEdit autoCompleteEdit1;
    private CarNumberEdit carNumberEdit4;
    private CarNumberEdit carNumberEdit5;
    private CarNumberEdit carNumberEdit6;
    private CarNumberEdit carNumberEdit1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
    private BindingSource tempRegistrationOwnerBindingSource;
    private BindingSource tempRegistrationLeasingBindingSource;
    private DevExpress.XtraEditors.CheckEdit checkEdit1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraEditors.SimpleButton btnLeasing;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    private DataTextEdit edName;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
    private DataTextEdit textEdit1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private EditFormButtonsControl editFormButtonsControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
    private OsagoSerieEdit edSerie;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
    private OsagoNumberEdit edNumber;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
    private CurrentDateEdit dtBeginDate;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
    private CurrentDateEdit dtEndDate;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
    private InsuranceCompanyControl edInsuranceCompany;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem4;
    private SpecialDocumentSerieEdit specialDocumentSerieEdit3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
    private SpecialDocumentNumberEdit specialDocumentNumberEdit3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
    private AutoCompleteEdit autoCompleteEdit4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
    private CurrentDateEdit currentDateEdit3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
    /// <summary>
    /// State plate editor; its input mask is switched at run time by SetMaskToGrz and
    /// DeleteMaskFromGrz.
    /// </summary>
    private GrzEdit edGrz;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
    /// <summary>
    /// Operation date and time; the constructor marks this editor as mandatory, together with
    /// edMark, edName and edIssueYear.
    /// </summary>
    private CurrentDateWithTimeEdit dtOperationDate;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
    private CurrentDateEdit dtNextCheckup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
    private DataLookUpEdit cbCheckupResult;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
    private DataTextEdit dataTextEdit1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
    private IssuedSpecialDocumentControl issuedSpecialDocumentControl;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
    private IssuedSpecialDocumentControl issuedSpecialDocumentControl1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
    private DevExpress.XtraEditors.CheckEdit ceIsNotTax;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
    private DevExpress.XtraEditors.CheckEdit ceCheckupTax;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
    private DataComboBoxEdit cbCategory;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
    private DevExpress.XtraEditors.CheckEdit ceIssueAct;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
    private BindingSource checkupResultBindingSource;
    private BindingSource checkupBindingSource;
    /// <summary>
    /// Print menu items live in this popup, managed by barManager1, and the btnPrint drop-down
    /// button opens it.
    /// </summary>
    private DevExpress.XtraBars.PopupMenu printPopupMenu;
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
    private DevExpress.XtraBars.BarButtonItem btnPrintStatement;
    private DevExpress.XtraBars.BarSubItem biPsm;
    private DevExpress.XtraBars.BarButtonItem biPrintPsm;
    private DevExpress.XtraBars.BarButtonItem btnPrintPsm1;
    private DevExpress.XtraBars.BarButtonItem btnPrintPsm2;
    private DevExpress.XtraBars.BarButtonItem btnPrintPsm3;
    private DevExpress.XtraBars.BarButtonItem btnPrintPsm4;
    private DevExpress.XtraBars.BarButtonItem btnPrintPsm5;
    private DevExpress.XtraBars.BarButtonItem btnPrintPsm6;
    private DevExpress.XtraBars.BarButtonItem biPrintSvr;
    private DevExpress.XtraBars.BarButtonItem btnPrintCard;
    private DevExpress.XtraBars.BarButtonItem btnPrintDeregistration;
    private DevExpress.XtraBars.BarButtonItem barButtonItem7;
    private DevExpress.XtraBars.BarButtonItem barButtonItem8;
    private DevExpress.XtraEditors.DropDownButton btnPrint;
    private DataLookUpEdit cbResultNote;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
    private DevExpress.XtraEditors.MemoEdit edSvrNotes;
    /// <summary>
    /// The one binding source whose DataSource this code replaces after construction, in
    /// RefreshCheckupNote; the others keep what the designer code sets.
    /// </summary>
    private BindingSource resultNoteBindingSource;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
    private DevExpress.XtraEditors.SpinEdit spinEdit1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraEditors.CheckEdit ceIsNotGosTax;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraEditors.CheckEdit ceConcat;
    private Label label1;
    private IssuedSpecialDocumentControl issuedSpecialDocumentControl2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
    private DevExpress.XtraBars.BarButtonItem barButtonItem9;
    private DevExpress.XtraEditors.CheckEdit ceIsNotGosTaxAct;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
    private DevExpress.XtraEditors.CheckEdit ceNewTechnic;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    private DevExpress.XtraEditors.CheckEdit ceIsNotAllTax;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraBars.BarButtonItem barButtonItem10;
    private DataLookUpEdit dataLookUpEdit2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
    private BindingSource categoryBindingSource;
    private SpecialDocumentSerieEdit stockedActSerieEdit;
    private DevExpress.XtraLayout.LayoutControlGroup cgStockedAct;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem7;
    private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem8;
    private SpecialDocumentNumberEdit stockedActNumberEdit;
    private DataLookUpEdit stockedActTypeEdit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
    private BindingSource documentTypeBindingSource;
    private DevExpress.XtraBars.BarButtonItem btnPrintCarCheckupStatementVO;
    private DevExpress.XtraBars.BarButtonItem barButtonPrintDeclarationInspectionCheckupPersonOneCar;
    private DevExpress.XtraBars.BarButtonItem barButtonPrintDeclarationInspectionCheckupPersonOneCarEmpty;
    private CurrentDateEdit dePsmIssuedDate;
    private AutoCompleteEdit acePsmIssued;
    private SpecialDocumentNumberEdit nePsmNumber;
    private SpecialDocumentSerieEdit sePsmSerie;
    private DevExpress.XtraLayout.LayoutControlItem liPsmSerie;
    private DevExpress.XtraLayout.LayoutControlItem liPsmNumber;
    private DevExpress.XtraLayout.LayoutControlItem liPsmIssued;
    private DevExpress.XtraLayout.LayoutControlItem liPsmIssuedDate;
    private DevExpress.XtraLayout.LayoutControlGroup lcgSvrPsm;
    private DevExpress.XtraLayout.SimpleLabelItem psmLabel;
    private DevExpress.XtraLayout.SimpleLabelItem svrLabel;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.SimpleLabelItem labelSerie;
    private DevExpress.XtraLayout.SimpleLabelItem labelNumber;
    private DevExpress.XtraLayout.SimpleLabelItem labelIssued;
    private DevExpress.XtraLayout.SimpleLabelItem labelIssuedDate;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;

    #endregion

    #region Properties

    /// <summary>
    /// Each read returns a new CarInfoWinForm, so callers should read the property once per use; no
    /// instance or state is kept between reads.
    /// </summary>
    public IExecutableForm<CarView> CarInfoForm {
      get { return new CarInfoWinForm(); }
    }

    /// <summary>
    /// Builds a new EPGU checkup statement editor and passes it factory lambdas rather than forms,
    /// so each child form is only created when the editor invokes its lambda. One lambda creates
    /// another CheckupOtherInspectorateEditWinForm; because it is deferred, reading this property
    /// does not recurse.
    /// </summary>
    public IExecutableForm<EPGUCarCheckupStatement> EPGUCarCheckupStatementEditForm {
      get {return new EPGU.WinForms.EPGUCarCheckupStatementEditWinForm(
        () => new Common.WinForms.InsuranceCompanyDataWinForm(),
        () => new Registration.WinForms.Checkup.PrintDeclarationOnMoreCarWinForm(),
        () => new CheckupRegisteredCarOperationEditWinForm(),
        () => new CheckupOnGroupCarDataWinForm(),
        () => new CheckupOtherInspectorateEditWinForm(),
        () => new ActCheckupOnMoreCarEditWinForm(),
        () => new CarInfoWinForm(),
        () => new UI.Stealing.WinForms.StealingEditWinForm(() => new CarInfoWinForm()),
        () => new UI.Stealing.WinForms.StealingSpecialDocumentEditWinForm(),
        () => new RegisterCheckupOperationDataWinForm(),
        () => new RegisterCheckupOtherInspectorateDataWinForm());}
    }
            
    /// <summary>
    /// Same pattern as the checkup statement property, with a smaller set of factories for the EPGU
    /// registration statement editor: insurance company, leasing company, car info and the two
    /// stealing forms.
    /// </summary>
    public IExecutableForm<EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm {
      get {return new EPGU.WinForms.EPGUCarRegistrationStatementEditWinForm(
        () => new Common.WinForms.InsuranceCompanyDataWinForm(),
        () => new UI.NSI.WinForms.LeasingCompanyDataWinForm(),
        () => new CarInfoWinForm(),
        () => new UI.Stealing.WinForms.StealingEditWinForm(() => new CarInfoWinForm()),
        () => new UI.Stealing.WinForms.StealingSpecialDocumentEditWinForm());}
    }
    
    /// <summary>
    /// Explicit interface implementation: this member can only be reached through an
    /// IEditOperationView reference, not through the form's own type. Each read gives a new payment
    /// document selection form.
    /// </summary>
    IExecutableDataForm<PersonPaymentView> Common.Views.IEditOperationView.PaymentDocumentDataSelectForm {
      get { return new Payment.WinForms.PaymentDocumentDataSelectWinForm(); }
    }

    /// <summary>
    /// Explicit implementation as well; each read returns a new editor for adding a payment
    /// document.
    /// </summary>
    IExecutableForm<PersonPaymentView> Common.Views.IEditOperationView.AddPaymentDocumentForm {
      get { return new Payment.WinForms.PaymentDocumentEditWinForm(); }
    }

    /// <summary>
    /// Explicit implementation; each read returns a new form for picking a GIS GMP charge.
    /// </summary>
    IExecutableDataForm<GISGMPChargeView> Common.Views.IEditOperationView.SelectedChargeDataForm {
      get { return new Common.WinForms.SelectedChargeDataWinForm(); }
    }

    /// <summary>
    /// Each read creates a new editor for a checkup act that covers more than one car.
    /// </summary>
    public IExecutableForm<CheckupRegisteredCarOperation> PrintActOnMoreCarEditForm {
      get { 
        return new ActCheckupOnMoreCarEditWinForm();
      }
    }

    /// <summary>
    /// The type is fully qualified because, inside this namespace, a bare Stealing resolves to the
    /// IS.DaldeNia.UI.Stealing namespace rather than the data class.
    /// </summary>
    public IExecutableForm<IS.DaldeNia.Core.Data.Stealing> StealingEditForm {
      // The stealing editor gets a factory for the car info form, so it can open car details on
      // demand without this form building one in advance.
      get {
        return new UI.Stealing.WinForms.StealingEditWinForm(() => new CarInfoWinForm());
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Sets up the controls, then marks the required fields, creates the tooltip and adjusts the
    /// window size and scrolling.
    /// </summary>
    public CheckupOtherInspectorateEditWinForm()
    {
      // Must stay first: every later line uses controls that this call creates, and each of them
      // would still be null before it runs.
      InitializeComponent();
      
      // Marks the brand, name, issue year and operation date editors as required through the
      // shared MdiManager helper.
      UI.Common.MdiManager.SetMandatory(edMark);
      UI.Common.MdiManager.SetMandatory(edName);
      UI.Common.MdiManager.SetMandatory(edIssueYear);
      UI.Common.MdiManager.SetMandatory(dtOperationDate);


      // SuperTip tooltips show up after 1000 ms, close after 5000 ms, and are placed to the lower
      // right with a pointer beak.
      toolTip = new DevExpress.Utils.ToolTipController
      {
        ToolTipType = DevExpress.Utils.ToolTipType.SuperTip,
        ToolTipStyle = DevExpress.Utils.ToolTipStyle.Default,
        ToolTipLocation = DevExpress.Utils.ToolTipLocation.RightBottom,
        AutoPopDelay = 5000,
        InitialDelay = 1000,
        Rounded = true,
        ShowBeak = true
      };

      // Scrolling is turned on before the size is clamped, so the content that no longer fits
      // after shrinking can still be reached with the vertical scroll bar.
      this.AutoScroll = true;
      this.VerticalScroll.Enabled = true;
      this.VerticalScroll.Visible = true;
      base.VScroll = true;
      // Keeps the form at least 45 pixels shorter than the primary screen. Example: a 1100-pixel
      // form on a 1080-pixel screen gives 1145 > 1080, so the height becomes 1035. A 1000-pixel
      // form gives 1045, which is not over 1080, so it stays unchanged.
      if (this.Size.Height + 45 > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
      {
        this.Size = new System.Drawing.Size(this.Size.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 45);
      }
      // Width works the same way with a 20-pixel margin. Example: a 1920-pixel-wide form on a
      // 1920-pixel screen gives 1940 > 1920, so the width becomes 1900. The height set just above
      // is kept.
      if (this.Size.Width + 20 > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width)
      {
        this.Size = new System.Drawing.Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20, this.Size.Height);
      }

      // With CausesValidation off on edMark, moving focus into the brand editor does not raise
      // validation on the control being left. The user can therefore reach the brand field even
      // while another field is invalid.
      edMark.CausesValidation = false;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Убрать маску с текстового поля гос.номера
    /// </summary>
    public void DeleteMaskFromGrz() {
      // Only the mask type is cleared, so the plate editor then accepts free text. The EditMask
      // pattern stays assigned, and SetMaskToGrz assigns it again in any case.
      edGrz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
    }
    
    /// <summary>
    /// Обновить примечание осмотра ТС, зарегистрированных в других ТСП
    /// </summary>
    public void RefreshCheckupNote() {
      // Before a view model is attached the call is a no-op, and the binding source keeps whatever
      // DataSource it already had.
      if (_viewModel != null) {
        // Replacing DataSource makes the controls bound to resultNoteBindingSource re-read their
        // list from the view model's current CheckupResultForNoteCollection.
        resultNoteBindingSource.DataSource = _viewModel.CheckupResultForNoteCollection;
      }
    }

    public void RefreshResultNote() {
       
    }
    
    /// <summary>
    /// Наложить маску на текстовое поле гос.номера
    /// </summary>
    public void SetMaskToGrz() {
      // The pattern is assigned before the mask type is switched to RegEx, so the regex mask
      // becomes active with Car.GrzMask instead of any earlier pattern.
      edGrz.Properties.Mask.EditMask = Core.Data.Car.GrzMask;
      edGrz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
    }
    #endregion

  }
}
