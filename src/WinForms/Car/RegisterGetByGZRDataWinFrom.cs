/*
 * Lists CarView records in a grid with an inspectorate filter above it. The constructor adds an
 * "Все" glyph button to the inspectorate lookup that runs AllInspectorateCommand, and the Refresh
 * button runs RefreshCommand. CreateDataViewModel builds the view model and hands it to the grid,
 * the bar manager and both binding sources. It must run before either button is used, since both
 * handlers read _viewModel.
 */
using System;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Registration.WinForms.Car
{
    /// <summary>
    /// Реестр изъятых ГРЗ
    /// </summary>
    public partial class RegisterGetByGZRDataWinFrom : FakeRegisterGetByGZRDataWinFrom, IGetByGRZRegistered
    {
        /// <summary>
        /// Null until CreateDataViewModel assigns it.
        /// </summary>
        private RegisterGetByGZRDataViewModel _viewModel;

        public RegisterGetByGZRDataWinFrom()
        {
            InitializeComponent();
            if (this.cbInspectorate.Properties != null)
            {
                // In a process named devenv the empty NullText set by the designer is kept;
                // anywhere else an empty selection reads "Все".
                if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv")
                {
                    this.cbInspectorate.Properties.NullText = "Все";
                }
                this.cbInspectorate.Properties.Buttons.Add(new EditorButton()
                {
                    Kind = ButtonPredefines.Glyph,
                    Caption = "Все",
                });
                // Only the added glyph button runs the command; the combo button keeps opening the
                // list.
                this.cbInspectorate.ButtonClick += (sender, e) =>
                {
                    if (e.Button.Kind == ButtonPredefines.Glyph)
                    {
                        _viewModel.AllInspectorateCommand.Execute(null);
                    }
                };
            }
        }

        protected override IAbstractDataViewModel<CarView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            // Each call replaces the view model, and the grid, the bar manager and both binding
            // sources are all repointed to the new instance.
            _viewModel = new RegisterGetByGZRDataViewModel(this);
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            inspectorateBindingSource.DataSource = _viewModel.InspectorateList;
            viewModelBindingSource.DataSource = _viewModel;
            return _viewModel;
        }

        #region Implementation of IGetByGRZRegistered
        /// <summary>
        /// Форма транспортного средства с изъятым ГРЗ
        /// </summary>
        public IExecutableForm<Core.Data.Car> GetByGRZEditForm { get { return new GetByGRZEditWinForm(); } } 
        #endregion

        #region Implementation of IDataView<CarView>

        /// <summary>
        /// Карточка транспортного средства
        /// </summary>
        public IExecutableForm<CarView> EditForm { get { return new CarInfoWinForm(); } }

        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            _viewModel.RefreshCommand.Execute(null);
        }
    }

    /// <summary>
    /// Non-generic class over AbstractDataWinForm&lt;CarView&gt; that the registry form derives
    /// from; it adds only an empty constructor.
    /// </summary>
    public class FakeRegisterGetByGZRDataWinFrom : AbstractDataWinForm<CarView>
    {
        public FakeRegisterGetByGZRDataWinFrom()
        {
        }
    }
}
