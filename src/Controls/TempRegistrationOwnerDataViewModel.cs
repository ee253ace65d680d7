/*
 * Lists the owners used for temporary registration within the current inspectorate through the
 * base data view model. RefreshCollection refetches all of them from the DAO on every call. Delete
 * deactivates the selected owner by Id, commits and refreshes, and reports any exception to the
 * user as a warning message.
 */
namespace IS.DaldeNia.UI.Registration.Controls
{
    using System;

    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.Platform.Core.Data;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.Platform.DAL.Common;
    using IS.DaldeNia.UI.Common.ViewModels;

    /// <summary>
    /// Выборка владельцев при временной регистрации
    /// </summary>
    public class TempRegistrationOwnerDataViewModel : AbstractDataViewModel<TempRegistrationOwner, TempRegistrationOwnerDAO, IDataView<TempRegistrationOwner>>
    {
        /// <summary>
        /// Конструктор TempRegistrationOwnerDataViewModel
        /// </summary>
        /// <param name="executeType">Базовый вид формы для Execute</param>
        /// <param name="view">Представление</param>
        public TempRegistrationOwnerDataViewModel(DataFormExecuteType executeType, IDataView<TempRegistrationOwner> view)
            : base(executeType, view)
        {
        }

        /// <summary>
        /// Обновить коллекцию
        /// </summary>
        /// <param name="item">Вновь добавленная, объект, или текущая строка</param>
        protected override void RefreshCollection(TempRegistrationOwner item)
        {
            // No incremental update is done: all owners for Current.Inspectorate_Id are loaded
            // again, and item is only passed on to CollectionHelper.
            CollectionHelper.Refresh(DataCollection, this.Client.GetAll(Current.Inspectorate_Id), item, true);
        }

        /// <summary>
        /// Удалить
        /// </summary>
        protected override void Delete()
        {
            try
            {
                // The owner is deactivated by Id rather than removed. When this throws,
                // RefreshCollection does not run and the list keeps its previous contents.
                this.Client.DiactivateAndCommit(this.SelectedItem.Id);

                this.RefreshCollection();
            }
            catch (Exception e)
            {
                this._view.ShowMessage(e.Message,
                                       System.Windows.MessageBoxButton.OK,
                                       System.Windows.MessageBoxImage.Warning);
            }
        }
    }
}
