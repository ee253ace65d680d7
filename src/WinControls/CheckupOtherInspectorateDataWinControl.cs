/*
 * Shows TempRegistrationView rows in a toolbar-equipped grid and supplies an edit form for
 * TempRegistrationOperation items. A view model set through a write-only property is passed to
 * both the grid and the bar manager.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;

// не используемые using следует не удалять, а закомментировать, чтобы при правке .designer не удалялись неиспользуемые сборки

namespace IS.DaldeNia.UI.Registration.WinControls
{
    /// <summary>
    /// The empty subclass fixes the generic base to TempRegistrationView, so the partial control
    /// below inherits from a non-generic class.
    /// </summary>
    public class FakeCheckupOtherInspectorateDataWinControl : UI.Common.WinControls.AbstractDataWinControl<TempRegistrationView>
    {}

	public partial class CheckupOtherInspectorateDataWinControl : FakeCheckupOtherInspectorateDataWinControl
    , UI.Common.ViewModels.IOperationDataView<TempRegistrationOperation>
    {
        #region Поля

        private CheckupOtherInspectorateDataViewModel _viewModel;

        #endregion

        public CheckupOtherInspectorateDataWinControl()
        {
            InitializeComponent();
        }

        protected override string Text
        {
            get
            {
                return "Операции ТО для машин из другой инспекции";
            }
        }

        public UI.Registration.ViewModels.CheckupOtherInspectorateDataViewModel ViewModel
        {
            set
            {
                // Only the first non-null value is accepted; null and later assignments are
                // ignored, so the grid and bar manager keep sharing one view model.
                if (value != null && _viewModel == null)
                {
                    _viewModel = value;
                    gcData.ViewModel = value;
                    bmData.ViewModel = value;
                }
            }
        }

        UI.Common.ViewModels.IExecutableForm<TempRegistrationOperation> Common.ViewModels.IDataView<TempRegistrationOperation>.EditForm
        {
            get
            {
                // Each read of the property creates a new form instance.
                return new CheckupOtherInspectorateEditWinForm();
            }
        }
    }
}
