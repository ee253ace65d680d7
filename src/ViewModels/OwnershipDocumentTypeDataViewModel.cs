/*
 * Backs the list form for OwnershipDocumentType records. Add and Edit open the view's edit form
 * with afterExecuteAction as the callback, while Delete commits the removal directly. Each path
 * reloads Client before refreshing the bound collection.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using System.Windows;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class OwnershipDocumentTypeDataViewModel : AbstractDataViewModel<OwnershipDocumentType, OwnershipDocumentTypeDAO, IDataView<OwnershipDocumentType>>
    {
        public OwnershipDocumentTypeDataViewModel(DataFormExecuteType executeType, IDataView<OwnershipDocumentType> view)
            : base(executeType, view)
        { }

        protected override void Add()
        {
            _view.EditForm.Execute(ExecuteType.Add, null, afterExecuteAction, EditFormProperties);
        }

        protected override void Edit()
        {
            // The form gets a new object that holds only the selected Id, not the list row itself,
            // so SelectedItem must be set here.
            _view.EditForm.Execute(ExecuteType.Edit, new OwnershipDocumentType { Id = SelectedItem.Id }, afterExecuteAction);
        }

        protected override void Delete()
        {
            try
            {
                // Load and RefreshCollection run only if the commit succeeds; any exception skips
                // them and its message is shown in the view.
                Client.DeleteAndCommit(SelectedItem);
                Client.Load();
                RefreshCollection();
            }
            catch (Exception e)
            {
                _view.ShowMessage(e.Message);
            }
        }

        /// <summary>
        /// Runs after the edit form finishes: Client is reloaded first so the refresh by the
        /// returned item sees the stored data.
        /// </summary>
        private void afterExecuteAction(OwnershipDocumentType item)
        {
            Client.Load();
            RefreshCollectionById(item);
        }
    }
}
