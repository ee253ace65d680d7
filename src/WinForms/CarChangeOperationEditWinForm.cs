using DevExpress.XtraEditors;
using IS.DaldeNia.UI.Common.Controls;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.NSI.WinControls;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;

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

            // The statement behind btnStBelgorod applies to one region only, so for every other
            // region code it is hidden. Never keeps the item out of the print menu whatever state
            // its menu links are in. The region code is read once, here, so a form keeps the
            // visibility it got when it was constructed.
            if (Platform.DAL.Common.Current.RegionCode != 31)
                btnStBelgorod.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }
    }
}
