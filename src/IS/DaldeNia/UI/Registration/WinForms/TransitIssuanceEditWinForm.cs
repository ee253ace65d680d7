using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.EPGU.WinForms;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Issue of a transit plate (from the owner's cars, the deregistration window or the owner's
    /// transit list): the car as shown, its PSM and ownership document, the destination, the end
    /// date and the plate blank from stock; the plate is printed once the issue is saved.
    /// </summary>
    public partial class TransitIssuanceEditWinForm : FakeTransitIssuanceEditWinForm, ITransitDataView
    {
        private TransitIssuenceEditViewModel _viewModel;

        public TransitIssuanceEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the view model with this window as its view and binds the editors to it and its model.</summary>
        protected override IAbstractEditViewModel<TransitIssuance> CreateEditViewModel(ExecuteType executeType, TransitIssuance item, object[] properties)
        {
            _viewModel = new TransitIssuenceEditViewModel(executeType, item, this, properties);
            leMark.Properties.DataSource = _viewModel.MarkList;
            cbOwnershipDocument.Properties.Items.AddRange(_viewModel.OwnershipDocumentTypeList.Select(x => x.Name).ToArray());
            markOriginFactoryBindingSource.DataSource = _viewModel.MarkOriginFactoryCollection.SourceCollection;
            _viewModel.MarkOriginFactoryCollection.ListCollectionChanged += () => markOriginFactoryBindingSource.DataSource = _viewModel.MarkOriginFactoryCollection.SourceCollection;
            lciStatement.Visibility = _viewModel.HasEPGUStatement ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControl1.OptionsView.IsReadOnly = _viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModelBindingSource = viewModelBindingSource;
            editFormButtonsControl1.ViewModel = _viewModel;
            modelBindingSource.DataSource = _viewModel.Model;
            viewModelBindingSource.DataSource = _viewModel;
            return _viewModel;
        }

        public IExecutableForm<CarView> CarInfoForm
        {
            get { return new CarInfoWinForm { TopMost = true }; }
        }

        /// <summary>The data class is named in full: in this namespace a bare Stealing is the IS.DaldeNia.UI.Stealing namespace.</summary>
        public IExecutableForm<IS.DaldeNia.Core.Data.Stealing> StealingEditForm
        {
            get { return new UI.Stealing.WinForms.StealingEditWinForm(() => new CarInfoWinForm()) { TopMost = true }; }
        }

        public IExecutableDataForm<OriginFactory> SelectFactory
        {
            get { return new OriginFactoryDataWinForm(); }
        }

        public IExecutableForm<EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm
        {
            get
            {
                return new EPGUCarRegistrationStatementEditWinForm(() => new UI.Common.WinForms.InsuranceCompanyDataWinForm(),
                                                                    () => new LeasingCompanyDataWinForm(),
                                                                    () => new CarInfoWinForm(),
                                                                    () => new UI.Stealing.WinForms.StealingEditWinForm(() => new CarInfoWinForm()),
                                                                    () => new UI.Stealing.WinForms.StealingSpecialDocumentEditWinForm());
            }
        }

        private void leOriginFactory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
                _viewModel.SelectFactoryCommand.Execute(null);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            _viewModel.PrintTransit();
        }

        private void btnStatement_Click(object sender, EventArgs e)
        {
            _viewModel.OpenStatement();
        }
    }
}
