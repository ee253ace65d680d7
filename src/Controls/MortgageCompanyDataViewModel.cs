/*
 * Lists the mortgage holders of the current inspectorate through the base data view model.
 * RefreshCollection reloads the full set from the DAO. Delete deactivates the selected holder by
 * Id and commits, then refreshes. Any exception becomes a warning box instead of propagating.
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
    /// Выборка залогодержателей
    /// </summary>
    public class MortgageCompanyDataViewModel : AbstractDataViewModel<MortgageCompany, MortgageCompanyDAO, IDataView<MortgageCompany>>
    {
        /// <summary>
        /// Конструктор MortgageCompanyDataViewModel
        /// </summary>
        /// <param name="executeType">Базовый вид формы для Execute</param>
        /// <param name="view">Представление</param>
        public MortgageCompanyDataViewModel(DataFormExecuteType executeType, IDataView<MortgageCompany> view)
            : base(executeType, view)
        {
        }

        /// <summary>
        /// Обновить коллекцию
        /// </summary>
        /// <param name="item">Вновь добавленная, объект, или текущая строка</param>
        protected override void RefreshCollection(MortgageCompany item)
        {
            // The whole set for Current.Inspectorate_Id is fetched again on each call; item is
            // handed to CollectionHelper along with the true flag.
            CollectionHelper.Refresh(DataCollection, this.Client.GetAll(Current.Inspectorate_Id), item, true);
        }

        /// <summary>
        /// Удалить
        /// </summary>
        protected override void Delete()
        {
            try
            {
                // Deactivation goes by the selected holder's Id, so a row must be selected; a
                // failure here skips RefreshCollection.
                Client.DeactivateAndCommit(SelectedItem.Id);

                RefreshCollection();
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
