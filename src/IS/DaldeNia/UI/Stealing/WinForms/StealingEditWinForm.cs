using System;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Stealing.ViewModels;

namespace IS.DaldeNia.UI.Stealing.WinForms
{
    /// <summary>Edit window of a car in the wanted list; it opens the card of the registered car of the same work number.</summary>
    public partial class StealingEditWinForm : AbstractEditWinForm<Core.Data.Stealing>
    {
        private readonly OpenCarInfoFormDelegate _openCarInfoForm;

        public StealingEditWinForm(OpenCarInfoFormDelegate openCarInfoForm)
        {
            InitializeComponent();
            _openCarInfoForm = openCarInfoForm;
        }

        /// <summary>Builds the edit view model and binds the editors to its model.</summary>
        protected override IAbstractEditViewModel<Core.Data.Stealing> CreateEditViewModel(ExecuteType executeType, Core.Data.Stealing item, object[] properties)
        {
            var viewModel = new StealingEditViewModel(executeType, item, this, properties);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            return viewModel;
        }

        private void btnCarInfo_Click(object sender, EventArgs e)
        {
            var car = ((StealingEditViewModel)ViewModel).FindCar();
            if (car == null)
                ShowMessage("Машина с таким заводским номером не найдена среди зарегистрированных.");
            else
                _openCarInfoForm().Execute(ExecuteType.View, car);
        }
    }
}
