using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms.Car
{
    /// <summary>The seizure or return of a car's plate (ГРЗ): the reason of a seizure, OK and Cancel.</summary>
    public partial class GetByGRZEditWinForm : AbstractEditWinForm<Core.Data.Car>
    {
        public GetByGRZEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the view model on the car and shows the branch (seizure or return) it takes.</summary>
        protected override IAbstractEditViewModel<Core.Data.Car> CreateEditViewModel(ExecuteType executeType, Core.Data.Car item, object[] properties)
        {
            var viewModel = new GetByGRZEditViewModel(executeType, item, this);
            Text = viewModel.Caption;
            textReason.Text = viewModel.Reason ?? string.Empty;
            textReason.ReadOnly = viewModel.IsReturn || viewModel.IsReadOnly;
            labelInfo.Text = viewModel.IsReturn ? "ГРЗ машины изъят. Вернуть ГРЗ?" : "Причина изъятия ГРЗ:";
            textReason.TextChanged += (s, e) => viewModel.Reason = textReason.Text;
            editFormButtonsControl1.ViewModel = viewModel;
            return viewModel;
        }
    }
}
