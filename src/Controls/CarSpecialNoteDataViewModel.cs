/*
 * Lets the user add, edit and delete car special notes in a list managed by the base data view
 * model. Add and Edit open the view's edit form. When the form hands back an item, the client data
 * is reloaded and the list is refreshed around that item. Delete removes the selected note,
 * commits, reloads and refreshes, and shows any exception as a warning.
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

    public class CarSpecialNoteDataViewModel : AbstractDataViewModel<CarSpecialNote, CarSpecialNoteDAO, IDataView<CarSpecialNote>>
    {
        public CarSpecialNoteDataViewModel(DataFormExecuteType executeType, IDataView<CarSpecialNote> view) : base(executeType, view)
        {
        }

        /// <summary>
        /// Добавить
        /// </summary>
        protected override void Add()
        {
            // No existing object is passed, and EditFormProperties reach the form only here, not
            // in Edit.
            this._view.EditForm.Execute(ExecuteType.Add, null, item =>
            {
                this.Client.Load();
                this.RefreshCollectionById(item);
            }, this.EditFormProperties);
        }

        /// <summary>
        /// Изменить
        /// </summary>
        protected override void Edit()
        {
            // Only the selected row's Id is copied into a new object, so the form starts from the
            // key rather than from the row instance.
            this._view.EditForm.Execute(ExecuteType.Edit, new CarSpecialNote { Id = this.SelectedItem.Id }, item =>
            {
                this.Client.Load();
                this.RefreshCollectionById(item);
            });
        }

        /// <summary>
        /// Удалить
        /// </summary>
        protected override void Delete()
        {
            try
            {
                this.Client.DeleteAndCommit(this.SelectedItem);

                this.Client.Load();
                this.RefreshCollection();
            }
            catch (Exception e)
            {
                // If DeleteAndCommit throws, Load and RefreshCollection are skipped and only the
                // message is shown.
                this._view.ShowMessage(e.Message,
                                       System.Windows.MessageBoxButton.OK,
                                       System.Windows.MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Runs the same two steps as the Add and Edit callbacks: reload the client, then refresh
        /// the list around the given item.
        /// </summary>
        private void AfterAddingHandler(CarSpecialNote item)
        {
            this.Client.Load();
            this.RefreshCollectionById(item);
        }
    }
}
