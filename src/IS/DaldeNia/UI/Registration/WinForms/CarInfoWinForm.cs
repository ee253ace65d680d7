using System;
using System.Drawing;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>The read-only card of a car, printed as a Word card or as a picture of the window.</summary>
    public partial class CarInfoWinForm : FakeCarInfoWinForm
    {
        public CarInfoWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the card's view model (always read-only) and binds the editors to it and its model.</summary>
        protected override IAbstractEditViewModel<CarView> CreateEditViewModel(ExecuteType executeType, CarView item, object[] properties)
        {
            var viewModel = new CarInfoViewModel(item, this);
            layoutControl1.OptionsView.IsReadOnly = DevExpress.Utils.DefaultBoolean.True;
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            viewModelBindingSource.DataSource = viewModel;
            return viewModel;
        }

        private void btnPrintCard_Click(object sender, EventArgs e)
        {
            ((CarInfoViewModel)ViewModel).PrintCardMsWordCommand.Execute(null);
        }

        private void btnPrintScreenshot_Click(object sender, EventArgs e)
        {
            var bitmap = new Bitmap(layoutControl1.Width, layoutControl1.Height);
            layoutControl1.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            // The print pastes the picture from the clipboard, as the registration dialog's card does.
            System.Windows.Forms.Clipboard.SetImage(bitmap);
            try
            {
                ((CarInfoViewModel)ViewModel).PrintCarInfoScreenshot(bitmap);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
    }
}
