using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CheckupOtherInspectorateDataViewModel
    {
        /// <summary>
        /// Перерегистрация: the checkup dialog opened to reissue the selected car's checkup (a new
        /// operation made from it, which reads the stored one's checkup); the list is read again
        /// afterwards.
        /// </summary>
        private void ReRegistration()
        {
            if (SelectedItem == null)
            {
                return;
            }
            if (CheckGuardControlByPerson(_person_Id.Value))
            {
                return;
            }
            _view.EditForm.Execute(ExecuteType.Reissue, GetDAO<TempRegistrationOperationDAO>().GetById(SelectedItem.Id),
                                   RefreshAfterExecute, EditFormProperties);
        }
    }
}
