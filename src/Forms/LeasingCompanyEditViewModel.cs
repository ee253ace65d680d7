/*
 * Sets up the edit form for a leasing company record on top of the base edit view model. New
 * records get default values in the constructor. Saving is refused until an address is entered;
 * otherwise control passes to the base save.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using System.Windows;

namespace IS.DaldeNia.UI.Registration.Forms
{
    public class LeasingCompanyEditViewModel : AbstractEditViewModel<LeasingCompany, LeasingCompanyDAO, IEditView>
    {
        public LeasingCompanyEditViewModel(ExecuteType executeType, LeasingCompany item, IEditView view)
            : base(executeType, item, view)
        {
            // Defaults apply only to new records, so editing keeps the stored active flag and
            // inspectorate.
            if (executeType == ExecuteType.Insert)
            {
                Model.IsActive = true;
                Model.Inspectorate_Id = IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate_Id;
            }
        }

        protected override void SaveAndExit()
        {
            // A null or empty address shows an error and returns before the base save runs.
            if (string.IsNullOrEmpty(Model.Address))
            {
                _view.ShowMessage("Не заполнено поле адрес", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            base.SaveAndExit();
        }
    }
}
