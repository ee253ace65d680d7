/*
 * A view model for a table of temporary registration operations of the "checkup through another
 * inspectorate" kind. It loads rows for the current Inspectorate and StartDate–EndDate range with
 * Client.Get and shows them sorted by GRZNumber. It restores the selection after each reload.
 * Edit, show, print, delete and show-person actions all work on SelectedItem or the loaded rows.
 * Edit, delete and show-person reload the table afterwards.
 */
using System.Windows;
using System.Linq;
using System.Collections.Generic;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.Diagnostics;
using System.ComponentModel;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.DAL.NSI;
namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Вью модель таблицы доп. проверок через другие структуры
    /// </summary> 
    public class RegisterCheckupOtherInspectorateDataViewModel
        : AbstractRegisterDataViewModel<TempRegistrationView,
                                        TempRegistrationOperation,
                                        CheckupOtherInspectorateViewDAO,
                                        ITempRegistrationOperationDataView>
    {

        public RegisterCheckupOtherInspectorateDataViewModel(DataFormExecuteType executeType,
                                                             ITempRegistrationOperationDataView view)
            : base(executeType, view)
        {
            // The sort is added once here, so every reload of DataCollection is shown in ascending
            // GRZNumber order.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName(x => x.GRZNumber),
                                                                    ListSortDirection.Ascending));
        }

        /// <summary>
        /// Возвращает вид операции
        /// </summary>
        protected override PersonOperationPage OperationType
        {
            get
            {
                // This page kind is also passed to the show-person callback.
                return PersonOperationPage.CheckupOtherInspectorate;
            }
        }

        protected override void RefreshCollection(TempRegistrationView item)
        {
            // No query runs until _initialized is set.
            if (!_initialized) return;

            // This replaces the rows with those for the current Inspectorate and date range.
            CollectionHelper.Refresh(DataCollection, Client.Get(Inspectorate, StartDate, EndDate), null);
            // With no item to keep, the first row becomes current; an empty table leaves the
            // position unchanged.
            if (item == null)
            {
                if (DataCollection.Count > 0)
                {
                    DataCollection.MoveCurrentToPosition(0);
                }
            }
            else
            {
                // The row is matched by Id in the reloaded list. If no row has that Id, null is
                // passed and nothing is current.
                DataCollection.MoveCurrentTo(
                    ((List<TempRegistrationView>)DataCollection.SourceCollection)
                    .Where(x => x.Id == item.Id)
                    .FirstOrDefault());
            }
        }
        protected override void ShowPerson()
        {
            if (SelectedItem != null)
            {
                // Person_Id.Value is read below, so a row without a person fails the assertion
                // first.
                Trace.Assert(SelectedItem.Person_Id.HasValue);
                ShowPersonCallback.CallbackEventHandler(
                    GetDAO<PersonViewDAO>().GetById(SelectedItem.Person_Id.Value),
                OperationType);
            }
            // The table reloads even when nothing was selected.
            RefreshCollection();
        }
        /// <summary>
        /// Only the Id is sent to the edit form, in Update mode. Its callback reloads the table
        /// when the form finishes.
        /// </summary>
        protected override void Edit()
        {


            ((IDataView<TempRegistrationOperation>)_view).EditForm.Execute(ExecuteType.Update, new TempRegistrationOperation
                {
                    Id = this.SelectedItem.Id
                },
                               item => RefreshCollection(), null
                );



        }

        /// <summary>
        /// Read mode has no callback, so the table is not reloaded.
        /// </summary>
        protected override void Show()
        {
            ((IDataView<TempRegistrationOperation>)_view).EditForm.Execute(ExecuteType.Read, new TempRegistrationOperation
            {
                Id = this.SelectedItem.Id
            },
                        null, null);
        }

        protected override void Print()
        {
            CarReportManager.PrintCheckupOtherInspectorate(StartDate, EndDate, ClientOptionManager.TemplatesType, DataCollection, null, null);
        }

        protected override void Delete()
        {
            // The row is deleted and committed by Id, then the table is reloaded without it.
            GetDAO<TempRegistrationOperationDAO>()
                .DeleteAndCommitForOtherInsp
                (SelectedItem.Id);
            RefreshCollection();
        }


        private void RefreshAfterExecute(TempRegistrationOperation item)
        {
            RefreshCollection();
        }
    }

}
