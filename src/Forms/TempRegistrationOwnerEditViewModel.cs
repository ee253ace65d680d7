/*
 * Edit view model for a temporary registration owner record, built on the generic edit base with
 * its DAO.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using System.Windows;
using IS.DaldeNia.DAL.Registration;

namespace IS.DaldeNia.UI.Registration.Forms
{
    /// <summary>
    /// Реализует модель представления формы "Владелец временной регистрации"
    /// </summary>
    public class TempRegistrationOwnerEditViewModel : AbstractEditViewModel<TempRegistrationOwner, TempRegistrationOwnerDAO, IEditView>
    {
        public TempRegistrationOwnerEditViewModel(ExecuteType executeType, TempRegistrationOwner item, IEditView view) : base(executeType, item, view)
        {
            // Only new records get defaults: they are marked active and tied to the current user's
            // inspectorate. In Update mode the stored values stay as they are.
            if (executeType == ExecuteType.Create)
            {
                Model.IsActive = true;
                Model.Inspectorate_Id = Platform.DAL.Common.Current.Inspectorate_Id;
            }
        }
    }
}
