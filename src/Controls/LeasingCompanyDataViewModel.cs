/*
 * Lists the leasing companies of the current inspectorate through the base data view model.
 * RefreshCollection refetches them all from the DAO each time. Delete deactivates the selected
 * company by Id, commits and refreshes, and shows any exception as a warning.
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
    /// Выборка лизинговых компаний
    /// </summary>
    public class LeasingCompanyDataViewModel : AbstractDataViewModel<LeasingCompany, LeasingCompanyDAO, IDataView<LeasingCompany>>
    {
        /// <summary>
        /// Конструктор LeasingCompanyDataViewModel
        /// </summary>
        /// <param name="executeType">Базовый вид формы для Execute</param>
        /// <param name="view">Представление</param>
        public LeasingCompanyDataViewModel(DataFormExecuteType executeType, IDataView<LeasingCompany> view)
            : base(executeType, view)
        {
        }

        /// <summary>
        /// Обновить коллекцию
        /// </summary>
        /// <param name="item">Вновь добавленная, объект, или текущая строка</param>
        protected override void RefreshCollection(LeasingCompany item)
        {
            // Every refresh refetches all companies for Current.Inspectorate_Id rather than
            // patching the list in place; item is only passed through to CollectionHelper.
            CollectionHelper.Refresh(DataCollection, this.Client.GetAll(Current.Inspectorate_Id), item, true);
        }

        /// <summary>
        /// Удалить
        /// </summary>
        protected override void Delete()
        {
            try
            {
                // The company is deactivated by Id rather than deleted. If this throws, the
                // refresh is skipped and only the warning appears.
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
