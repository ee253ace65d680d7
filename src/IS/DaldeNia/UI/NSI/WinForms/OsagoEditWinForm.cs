using System.ComponentModel;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Forms;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// Edit window of a car's OSAGO policy: a standard policy (series and number) or a
    /// non-standard one (its number alone), the period, the insurer and the photocopies.
    /// </summary>
    public partial class OsagoEditWinForm : AbstractEditWinForm<Osago>
    {
        private OsagoEditViewModel _viewModel;

        public OsagoEditWinForm()
        {
            InitializeComponent();
            editFormButtonsControl1.ViewModelBindingSource = viewModelBindingSource;
        }

        /// <summary>Builds the edit view model (properties: the car's Id on add) and binds the editors to it.</summary>
        protected override IAbstractEditViewModel<Osago> CreateEditViewModel(ExecuteType executeType, Osago item, object[] properties)
        {
            if (_viewModel != null)
                _viewModel.PropertyChanged -= ViewModelPropertyChanged;
            _viewModel = new OsagoEditViewModel(executeType, item, properties, this);
            layoutControl1.OptionsView.IsReadOnly = _viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = _viewModel;
            modelBindingSource.DataSource = _viewModel.Model;
            viewModelBindingSource.DataSource = _viewModel;
            imageControlOsago.ViewModel = _viewModel.ImageControlModelOsago;
            _viewModel.PropertyChanged += ViewModelPropertyChanged;
            RefreshPolicyEditors();
            return _viewModel;
        }

        private void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(OsagoEditViewModel.NotStandardPolicy))
                RefreshPolicyEditors();
        }

        /// <summary>Series and number are edited for a standard policy, the non-standard number otherwise.</summary>
        private void RefreshPolicyEditors()
        {
            edSerie.Enabled = _viewModel.IsStandardPolicy;
            edNumber.Enabled = _viewModel.IsStandardPolicy;
            edNotStandardNumber.Enabled = _viewModel.NotStandardPolicy;
        }
    }
}
