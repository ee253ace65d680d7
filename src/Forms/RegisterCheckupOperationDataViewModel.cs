/*
 * Backs a register of car checkup operations: it loads the inspectorate's checkups for a date
 * range into a sorted collection, opens each record in a form chosen by its kind, and deletes
 * either the single selected record or every row ticked through its IsDeleted flag. Ticking is
 * shared state between the IsDeleteAll setter, GetDeleted and AskAndDelete, which picks bulk
 * deletion when any row is ticked and falls back to the selected row otherwise. Delete refuses
 * operations that still have surrendered plate documents attached.
 */
namespace IS.DaldeNia.UI.Registration.Forms
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;

    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.Core.Data.Consts;
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.DAL.NSI;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.Platform.Common;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.UI.Common;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Registration.ViewModels;
    using IS.DaldeNia.UI.Registration.Views;
    using IS.DaldeNia.UI.SpecialDocument.Helpers;

    public class RegisterCheckupOperationDataViewModel : AbstractRegisterDataViewModel<CheckupOperationView, CheckupRegisteredCarOperation, CheckupOperationRegisterViewDAO, ICheckupRegisteredCarOperation>
    {
        public RegisterCheckupOperationDataViewModel(DataFormExecuteType executeType, ICheckupRegisteredCarOperation view) : base(executeType, view)
        {
            // The inspector column is shown only when region option 145 holds exactly "1"; any
            // other value, including an empty one, hides it.
            this.ShowCheckupPerformedInspector = GetDAO<RegionOptionDAO>().Get(145L).ValueData == "1";
            this.IsAllCheckup = true;

            // Sort descriptions apply in the order added, so rows are ordered by operation date,
            // then by document series, then by document number within the same series.
            this.DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName((CheckupOperationView x) => x.OperationDate), ListSortDirection.Ascending));
            this.DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName((CheckupOperationView x) => x.SpecialDocumentSerie), ListSortDirection.Ascending));
            this.DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName((CheckupOperationView x) => x.SpecialDocumentNumber), ListSortDirection.Ascending));
        }

        public bool IsAllCheckup { get; set; }

        bool _isDeleteAll = false;
        /// <summary>
        /// Setting this ticks or unticks every row currently in the collection at once; rows loaded
        /// later keep their own IsDeleted value.
        /// </summary>
        public bool IsDeleteAll
        {
            get
            {
                return _isDeleteAll;
            }
            set
            {
                _isDeleteAll = value;
                SelectAllDelete();
            }
        }

        /// <summary>
        /// Nothing is queried until the base class marks the model initialized; the reload uses the
        /// current inspectorate, date range and IsAllCheckup filter, and passes the item on to the
        /// refresh helper.
        /// </summary>
        protected override void RefreshCollection(CheckupOperationView item)
        {
            if (_initialized)
            {
                CollectionHelper.Refresh(this.DataCollection, this.Client.Get(this.Inspectorate, this.StartDate, this.EndDate, this.IsAllCheckup), item);
            }
        }

        /// <summary>
        /// Only the selected item is deleted; AskAndDelete reaches this only after confirming that
        /// SelectedItem is set and editable.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                if (this.CheckCanDeletePaymentDocument())
                {
                    List<SurrenderedGrz> documents = new IS.DaldeNia.DAL.SpecialDocument.SurrenderedGrzDAO(this._context).RetrieveDocumentsByOperation(this.SelectedItem.Id, true);
                    // Any surrendered document tied to the operation blocks deletion: the user
                    // gets a warning built from those documents and nothing is removed.
                    if (documents.Count > 0)
                    {
                        string message = StockedSpecialDocumentsHelper.GetWrittenOffProductionMessage(documents);
                        this._view.ShowMessage(message, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    this.Client.DeleteAndCommitByType(this.SelectedItem);
                    this.RefreshCollection();
                }
            }
            catch (System.Exception ex)
            {
                this._view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        protected override void ShowPerson()
        {
            if (this.SelectedItem != null)
            {
                // A person link is expected on every selected row; the assert fires if Person_Id
                // is missing.
                Trace.Assert(this.SelectedItem.Person_Id.HasValue);

                ShowPersonCallback.CallbackEventHandler((this.GetDAO<PersonViewDAO>()).GetById(this.SelectedItem.Person_Id.Value), this.OperationType);
            }

            // The list is reloaded even when no row was selected.
            base.RefreshCollection();
        }

        protected override void Show()
        {
            // Ordinary checkups use the base form; the other two kinds open temporary-registration
            // forms instead.
            if (!SelectedItem.IsTempRegistration && !this.SelectedItem.IsCheckupForOtherInsp)
            {
                base.Show();
                return;
            }

            // Checked before IsTempRegistration, so a row flagged as both opens the
            // other-inspectorate form, keyed by TempRegistration_Id rather than by the row's own
            // Id.
            if (this.SelectedItem.IsCheckupForOtherInsp)
            {
                this._view.EditTempRegistrationOtherInspectorateForm.Execute(ExecuteType.Show, new TempRegistrationOperation() { Id = SelectedItem.TempRegistration_Id.Value }, null);
                return;
            }

            // A temporary-registration checkup is opened by the checkup's own Id.
            this._view.EditTempRegistrationForm.Execute(ExecuteType.Show,
              new CheckupTempRegistrationCarOperation
              {
                  Id = this.SelectedItem.Id
              }, null);
        }

        protected override void Edit()
        {
            // Routing mirrors Show, with the same precedence, but opens the forms for editing.
            if (!SelectedItem.IsTempRegistration && !this.SelectedItem.IsCheckupForOtherInsp)
            {
                base.Edit();
                return;
            }

            if (this.SelectedItem.IsCheckupForOtherInsp)
            {
                this._view.EditTempRegistrationOtherInspectorateForm.Execute(ExecuteType.Edit, new TempRegistrationOperation() { Id = SelectedItem.TempRegistration_Id.Value }, null);
                return;
            }

            this._view.EditTempRegistrationForm.Execute(ExecuteType.Edit,
               new CheckupTempRegistrationCarOperation
               {
                   Id = this.SelectedItem.Id
               }, null);
        }

        protected override IS.DaldeNia.Core.Data.Consts.PersonOperationPage OperationType
        {
            // Here IsTempRegistration wins over IsCheckupForOtherInsp, the reverse of the order
            // used by Show and Edit; this getter reads SelectedItem, which must not be null.
            get { return this.SelectedItem.IsTempRegistration ? PersonOperationPage.TempRegCheckup : this.SelectedItem.IsCheckupForOtherInsp ? PersonOperationPage.CheckupForOtherInsp : PersonOperationPage.Checkup; }
        }

        public bool ShowCheckupPerformedInspector
        {
            get;
            private set;
        }

        protected override void Print()
        {
            // The collection is passed with its current sorting, so the printout follows the
            // on-screen order.
            CarReportManager.PrintRegisterCheckup(StartDate, EndDate, ClientOptionManager.TemplatesType, this.DataCollection);
        }

        /// <summary>
        /// Walks the view by index so only rows the collection currently exposes are changed.
        /// </summary>
        void SelectAllDelete()
        {
            for (int i = 0; i < DataCollection.Count; i++)
            {
                ((CheckupOperationView)DataCollection.GetItemAt(i)).IsDeleted = _isDeleteAll;
            }
        }

        /// <summary>
        /// Возвращает список удаляемых документов
        /// </summary>
        /// <returns></returns>
        public List<CheckupOperationView> GetDeleted()
        {
            // Result keeps the collection's display order; an empty list means nothing is ticked.
            List<CheckupOperationView> operationViewList = new List<CheckupOperationView>();

            for (int selectedIndex = 0; selectedIndex < DataCollection.Count; selectedIndex++)
            {
                CheckupOperationView item = (CheckupOperationView)DataCollection.GetItemAt(selectedIndex);

                if (item.IsDeleted)
                {
                    operationViewList.Add(item);
                }
            }

            return operationViewList;
        }

        protected override void AskAndDelete()
        {
            List<CheckupOperationView> operationViewList = GetDeleted();

            if (operationViewList.Count > 0)
            {
                // If even one ticked row belongs to another inspectorate, the whole batch is
                // refused and nothing is deleted.
                if (operationViewList.Any(e => !(e.Inspectorate_Id == IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Id)))
                {
                    this._view.ShowMessage("Редактирование, удаление записей и открытие операций других инспекций запрещено.",
                                   MessageBoxButton.OK,
                                   MessageBoxImage.Warning);

                    return;
                }
                else
                {
                    MessageBoxResult result = this._view.ShowMessage(string.Format("Вы собираетесь удалить {0} записей." + System.Environment.NewLine + "Удаление {0} записей может занять более 10 минут." + System.Environment.NewLine + "Продолжить?", operationViewList.Count), MessageBoxButton.YesNo, MessageBoxImage.Warning);

                    if (result == MessageBoxResult.Yes)
                    {
                        try
                        {
                            MdiManager.SetWaitCursor();
                            MdiManager.ShowProgress();

                            // Each row is deleted and committed on its own, so if an
                            // ApplicationException stops the loop, rows already processed stay
                            // deleted and the refresh below is skipped.
                            foreach (CheckupOperationView item in operationViewList)
                            {
                                this.Client.DeleteAndCommitByType(item);
                                // Progress is the index of the row just deleted over the total,
                                // e.g. for 4 rows it is set to 0, 25, 50 and 75 in turn.
                                MdiManager.SetProgress((int)((float)operationViewList.IndexOf(item) / (float)operationViewList.Count * 100));
                            }

                            this.RefreshCollection();
                        }
                        catch (System.ApplicationException ex)
                        {
                            this._view.ShowMessage("Невозможно удалить запись. " + ExceptionHelper.GetFullMessage(ex),
                                                       MessageBoxButton.OK,
                                                       MessageBoxImage.Warning);
                        }
                        finally
                        {
                            // Runs after success or failure, so the progress bar and wait cursor
                            // never stay on screen.
                            MdiManager.HideProgress();
                            MdiManager.SetDefaultCursor();
                        }
                    }
                }
            }

            // The list is not changed above, so this branch runs only when nothing was ticked and
            // handles the selected row alone.
            if (operationViewList.Count == 0)
            {
                if (this.SelectedItem == null)
                {
                    return;
                }

                // CheckCanEdit decides whether the row may be changed; when it returns false,
                // nothing is deleted.
                if (!this.CheckCanEdit(this.SelectedItem))
                {
                    return;
                }

                MessageBoxResult result = this._view.ShowMessage("Вы уверены, что хотите удалить запись?", MessageBoxButton.YesNo, MessageBoxImage.Warning);

                if (result == MessageBoxResult.Yes)
                {
                    try
                    {
                        this.Delete();
                    }
                    catch (System.ApplicationException ex)
                    {
                        this._view.ShowMessage("Невозможно удалить запись. " + ExceptionHelper.GetFullMessage(ex),
                                                   MessageBoxButton.OK,
                                                   MessageBoxImage.Warning);
                    }
                }
            }
        }
    }
}
