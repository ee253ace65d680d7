using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinForms.Car
{
    /// <summary>
    /// Edit window of a car type with the list of its tax rates, whose check messages show under
    /// the list.
    /// </summary>
    public partial class CarTypeEditWinForm : AbstractEditWinForm<CarType>, ICarTaxView
    {
        public CarTypeEditWinForm()
        {
            InitializeComponent();
        }

        protected override IAbstractEditViewModel<CarType> CreateEditViewModel(ExecuteType executeType, CarType item, object[] properties)
        {
            var viewModel = new CarTypeEditViewModel(executeType, item, this);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;

            // The rates are changed through the toolbar's commands, which reload the list and
            // check it again; the message under the list and its colour follow each check.
            var rates = viewModel.ChildCarTaxRateDataViewModel;
            gcRates.DataCollection = rates.DataCollection;
            bmRates.ViewModel = rates;
            rates.PropertyChanged += (s, e) => ShowTaxRateMessage(rates);
            ShowTaxRateMessage(rates);
            return viewModel;
        }

        private void ShowTaxRateMessage(CarTypeEditViewModel.CarTaxRateDataViewModel rates)
        {
            lblMessage.Text = rates.Message;
            lblMessage.ForeColor = rates.Color;
        }

        public IExecutableForm<CarTaxRate> CarTaxRateEditForm
        {
            get { return new CarTaxRateEditWinForm(); }
        }

        IExecutableForm<CarTaxRate> IDataView<CarTaxRate>.EditForm
        {
            get { return CarTaxRateEditForm; }
        }
    }
}
