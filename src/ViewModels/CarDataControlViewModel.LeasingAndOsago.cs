/*
 * Three nested view models inside CarDataControlViewModel manage a car's operations, its leasing
 * record and its OSAGO records. OperationDataViewModel.Delete picks a deletion route from the
 * selected operation's runtime type, its OperationType_Id and whether the screen is in editing or
 * archive mode. After a deregistration is deleted, it bumps person summary counters through a
 * getter/setter delegate pair. LeasingDataViewModel and OsagoDataViewModel reload their
 * collections only when the CarView setter receives a different instance, and leasing exposes the
 * first loaded item as Model. Successful changes finish with OnRefreshParent so the owning view
 * reloads.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Payment;
using IS.DaldeNia.UI.SpecialDocument.Helpers;
using IS.DaldeNia.UI.Registration.Views;
using Operation = IS.DaldeNia.Platform.Core.Data.Operation;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>
    {
        public partial class OperationDataViewModel : AbstractOperationDataViewModel<Operation, OperationDAO, ICarDataView>
        {
            /// <summary>
            /// Deletes the selected operation. Only DocumentsWrittenOffException is caught here, so
            /// the NotSupportedException for an unknown type in editing mode propagates to the
            /// caller.
            /// </summary>
            protected override void Delete()
            {
                // Nothing is deleted when no row is selected or the payment-document check
                // refuses.
                if (SelectedItem == null || !CheckCanDeletePaymentDocument())
                    return;

                try
                {
                    // A false result from the special-document step aborts before any operation is
                    // touched.
                    if (!StockedSpecialDocumentsHelper.PerformProductionRetrieve(SelectedItem.Id, _view))
                        return;

                    // In editing mode registration, change, leasing-removal and deregistration
                    // operations can be deleted, while in archive mode only two kinds are
                    // accepted.
                    if (IsEditing)
                    {
                        // Branch order matters: type 8 is tested first, so it goes to
                        // DeleteRegistrationOperation and never reaches the generic change branch
                        // below.
                        if (SelectedItem is CarOperation && SelectedItem.OperationType_Id == 8)
                        {
                            GetDAO<CarOperationDAO>().DeleteRegistrationOperation(SelectedItem as CarOperation);
                            OnRefreshParent();
                        }
                        else if (SelectedItem is CarOperation && SelectedItem.OperationType_Id != 97)
                        {
                            // Any CarOperation whose type is neither 8 nor 97 ends up here; 97 is
                            // excluded so it falls through to the leasing-removal branch.
                            GetDAO<CarOperationDAO>().DeleteChangeOperation(SelectedItem as CarOperation);
                            OnRefreshParent();
                        }
                        else if (SelectedItem is CarOperation && SelectedItem.OperationType_Id == 97)
                        {
                            // One UnitOfWork is shared by the three DAOs, so the leasing-removal
                            // record and the operation are deleted through the same context.
                            using (UnitOfWork context = new UnitOfWork(false))
                            {
                                CarOperation co = (CarOperation)SelectedItem;
                                CarOperationDAO carOperationDAO = new CarOperationDAO(context);

                                LeasingRemovalDAO leasingRemovalDao = new LeasingRemovalDAO(context);
                                LeasingDAO leasingDao = new LeasingDAO(context);
                                // Requires Car_Id to have a value and exactly one leasing for the
                                // car; Single throws when there are none or several.
                                LeasingRemoval leasingRemoval = leasingRemovalDao.GetByLeasingId(leasingDao.Get(co.Car_Id.Value).Single().Id);

                                // The removal record is deleted before the change operation that
                                // refers to the same car.
                                leasingRemovalDao.Delete(leasingRemoval);
                                carOperationDAO.DeleteChangeOperation(co);
                                OnRefreshParent();
                            }
                        }
                        else if (SelectedItem is CarDeregistrationOperation)
                        {
                            // Deregistration deletion goes through the BLL with the user's rights
                            // and reports failure in a ResultSave instead of throwing.
                            ResultSave result = new CarDeregistrationOperationBLL(
                                Current.UserRights, _context).DeleteItem(
                                    SelectedItem.Id, new BaseParamValidate(), new QueryParamDeserialize(string.Empty));

                            // On failure the result is shown and the parent is not refreshed.
                            if (!result.IsSaved)
                                HandleResultSave(result, false);
                            else
                            {
                                // Counters change only when both delegates were supplied. Example:
                                // Count 5, WithCheckup 3, WithoutGRZ 1, with HasNoCheckup false
                                // and IsGetByGRZ true, becomes 6, 4 and 2.
                                if (_getPersonViewSummury != null && _setPersonViewSummury != null)
                                {
                                    var count = _getPersonViewSummury();
                                    // HasNoCheckup.Value throws if the flag is null.
                                    if (!_carView.HasNoCheckup.Value)
                                        count.WithCheckup += 1;
                                    if (_carView.IsGetByGRZ)
                                        count.WithoutGRZ += 1;
                                    count.Count += 1;

                                    _setPersonViewSummury(count);
                                }
                                OnRefreshParent();
                            }
                        }
                        else
                            throw new NotSupportedException(string.Format("Выбранный тип операции над машинами не поддерживается: {0}",
                            SelectedItem.GetType().Name));
                    }
                    else if (!IsEditing)
                    {
                        // In archive mode a CarOperation is deletable only when its type is
                        // CarAggregateWithoutPsmOperation; every other type gets the refusal
                        // message below.
                        if (SelectedItem is CarOperation && SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation)
                        {
                            GetDAO<CarOperationDAO>().DeleteChangeOperation(SelectedItem as CarOperation);
                            OnRefreshParent();
                        }
                        else if (SelectedItem is CarDeregistrationOperation)
                        {
                            ResultSave result = new CarDeregistrationOperationBLL(
                                Current.UserRights, _context).DeleteItem(
                                    SelectedItem.Id, new BaseParamValidate(), new QueryParamDeserialize(string.Empty));

                            if (!result.IsSaved)
                                HandleResultSave(result, false);
                            else
                            {
                                // Same counter update as in the editing branch, so both modes
                                // adjust the summary identically after a deregistration is
                                // removed.
                                if (_getPersonViewSummury != null && _setPersonViewSummury != null)
                                {
                                    var count = _getPersonViewSummury();
                                    if (!_carView.HasNoCheckup.Value)
                                        count.WithCheckup += 1;
                                    if (_carView.IsGetByGRZ)
                                        count.WithoutGRZ += 1;
                                    count.Count += 1;

                                    _setPersonViewSummury(count);
                                }
                                OnRefreshParent();
                            }
                        }
                        else
                            _view.ShowMessage("Удаление этой операции из архива запрещено.", MessageBoxButton.OK, MessageBoxImage.Exclamation);

                    }
                }
                catch (DocumentsWrittenOffException ex)
                {
                    // Written-off documents block deletion; the exception text is shown as a
                    // warning and nothing is refreshed.
                    _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }

        /// <summary>
        /// Shows the single leasing record of the selected car and offers a toolbar command that
        /// adds or cancels the leasing removal.
        /// </summary>
        public class LeasingDataViewModel : AbstractDataViewModel<Leasing, LeasingDAO, ICarDataControlView>
        {
            private CarView _carView;
            private MyCommand _leasingRemovalCommand;

            /// <summary>
            /// Commands are created before the toolbar, because CreateToolBar adds
            /// LeasingRemovalCommand and sets its visibility.
            /// </summary>
            public LeasingDataViewModel(ICarDataControlView view, PersonView person) : base(view, person)
            {
                RefreshCommandsWithoutShowAndRefresh();
                CreateToolBar();
            }

            public LeasingDataViewModel(ICarDataControlView view) : base(view)
            {
                RefreshCommandsWithoutShowAndRefresh();
                CreateToolBar();
            }

            /// <summary>
            /// Replaced in the CarView setter on every car change; this property raises no change
            /// notification itself.
            /// </summary>
            public ImageControlViewModel ImageControlModelLeasing { get; set; }

            public CarView CarView
            {
                set
                {
                    // Reference comparison: assigning the same CarView instance again reloads
                    // nothing.
                    if (value != _carView)
                    {
                        _carView = value;
                        // With photocopies enabled, the image control is bound under the "Leasing"
                        // key to the car's first leasing id, or to -1 when the car has none.
                        if (value != null && ClientOptionManager.UsePhotocopy)
                            ImageControlModelLeasing = new ImageControlViewModel("Leasing", GetDAO<LeasingDAO>().Get(value.Car_Id.Value).FirstOrDefault() != null ? GetDAO<LeasingDAO>().Get(value.Car_Id.Value).FirstOrDefault().Id : -1, true, null);
                        else
                            ImageControlModelLeasing = new ImageControlViewModel(true);
                        // The collection is reloaded before toolbar visibility is recalculated.
                        RefreshCollection();
                        ChangeToolbarVisibility();
                    }
                }
            }

            public bool HasLeasing => Model != null;

            /// <summary>
            /// True as soon as the LeasingRemoval collection exists, even when it is empty;
            /// LeasingRemoval() separately tests Count to choose between adding and cancelling.
            /// </summary>
            public bool HasRemoval => Model != null && Model.LeasingRemoval != null;

            public Leasing Model
            {
                get
                {
                    // An empty collection yields null, and only the first item of the collection
                    // is treated as the car's leasing.
                    if (DataCollection.Count == 0)
                        return null;

                    return (Leasing)DataCollection.GetItemAt(0);
                }
            }

            protected override void RefreshCommandsWithoutShowAndRefresh()
            {
                base.RefreshCommandsWithoutShowAndRefresh();
                // The command is enabled only with the "DL" right; creating it here means the lazy
                // LeasingRemovalCommand getter reuses this instance.
                _leasingRemovalCommand = new MyCommand(LeasingRemoval, UserHasRights(@"DL"))
                {
                    LargeGlyph = BarIconHelper.GetGlyph(@"/Images/Icons32/document_error_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph(@"/Images/Icons16/document_error_16.png"),
                    Caption = "Снятие лизинга"
                };
            }

            protected override void RefreshCollection(Leasing item)
            {
                // Without a car the list is cleared instead of queried.
                if (_carView != null)
                    CollectionHelper.Refresh(
                        DataCollection,
                        GetDAO<LeasingDAO>().GetAsStored(_carView.Car_Id.Value),
                        item);
                else
                    DataCollection.Clear();

                // Model, HasRemoval and HasLeasing are derived from the collection, so the view is
                // notified after every reload, also when _carView is null and the list is emptied.
                OnPropertyChanged(() => Model);
                OnPropertyChanged(() => HasRemoval);
                OnPropertyChanged(() => HasLeasing);
            }

            #region Команды

            /// <summary>
            /// Builds the command only if the field is still null, e.g. when the toolbar is
            /// requested before RefreshCommandsWithoutShowAndRefresh has run.
            /// </summary>
            private MyCommand LeasingRemovalCommand =>
                _leasingRemovalCommand ?? (_leasingRemovalCommand = new MyCommand(LeasingRemoval, UserHasRights(@"DL"))
                {
                    LargeGlyph = BarIconHelper.GetGlyph(@"/Images/Icons32/document_error_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph(@"/Images/Icons16/document_error_16.png"),
                    Caption = "Снятие лизинга",
                });

            #endregion

            #region Методы

            /// <summary>
            /// Обработка снятия лизинга
            /// </summary>
            private void LeasingRemoval()
            {
                // A true result from the guard check for the car's person stops the action.
                if (CheckGuardControlByPerson(_carView.Person_Id.Value))
                    return;

                // Requires IsInStealing to have a value; a stolen car only gets a warning.
                if (!_carView.IsInStealing.Value)
                {
                    // Acts only when a leasing exists and Current.IsMain is false. No removal yet
                    // opens the add form; a removal by another inspectorate is refused; the user's
                    // own removal can be cancelled after confirmation.
                    if (Model != null && !Current.IsMain)
                        if (Model.LeasingRemoval.Count == 0)

                            _view.LeasingRemovalEditForm.Execute(Platform.Core.Data.Enum.ExecuteType.Add, null,
                            (item) =>
                            {
                                // Runs once the form reports a saved item, so the parent reloads
                                // leasing state.
                                OnRefreshParent();
                            }, Model);
                        else if (LeasingDAO.GetCurrentRemoval(Model).Inspectorate_Id != Current.Inspectorate_Id)
                        {
                            _view.ShowMessage(
                              "Редактирование и удаление записей других инспекций запрещено.",
                              MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        else if (_view.ShowMessage("Отменить снятие лизинга?",
                            MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            using (UnitOfWork context = new UnitOfWork(false))
                            {
                                // The current removal is deleted in its own UnitOfWork, separate
                                // from the view model's context.
                                new LeasingRemovalDAO(context).DeleteAndCommit(LeasingDAO.GetCurrentRemoval(Model).Id);
                                context.SaveChanges();
                            }
                            OnRefreshParent();
                        }

                }
                else
                {
                    _view.ShowMessage("Машина в угоне!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }

            protected override void ChangeToolbarVisibility()
            {
                // The removal command is shown only while editing.
                LeasingRemovalCommand.IsVisible = IsEditing;
                OnToolbarCreated();
            }

            /// <summary>
            ///     Формирует панеь инструментов
            /// </summary>
            protected override void CreateToolBar()
            {
                // Existing bars are cleared so repeated calls do not stack duplicate toolbars.
                Bars.Clear();

                BarModel toolBar = new BarModel();
                Bars.Add(toolBar);
                toolBar.Commands.Add(LeasingRemovalCommand);

                ChangeToolbarVisibility();
            }

            #endregion
        }

        /// <summary>
        /// Lists the selected car's OSAGO records, newest start date first, and blocks adding a
        /// record for a car marked as stolen.
        /// </summary>
        public class OsagoDataViewModel : AbstractDataViewModel<Core.Data.Osago, OsagoDAO, ICarDataControlView>
        {
            private CarView _carView;

            public OsagoDataViewModel(ICarDataControlView view, PersonView person) : base(view, person)
            {
                // The sort is on the collection view, so reloads keep descending StartDate order
                // without sorting the data again.
                DataCollection.SortDescriptions.Add(
                    new SortDescription(
                        GetPropertyName<DateTime?>(x => x.StartDate),
                        ListSortDirection.Descending));

                RefreshCommandsWithoutShowAndRefresh();
                CreateToolBar();
            }

            /// <summary>
            /// Passes a null person to the base, unlike the leasing view model's single-argument
            /// constructor.
            /// </summary>
            public OsagoDataViewModel(ICarDataControlView view) : base(view, null)
            {
                DataCollection.SortDescriptions.Add(
                    new SortDescription(
                        GetPropertyName<DateTime?>(x => x.StartDate),
                        ListSortDirection.Descending));

                RefreshCommandsWithoutShowAndRefresh();
                CreateToolBar();
            }

            /// <summary>
            /// The edit form receives the current car's id, so a new or edited policy is tied to
            /// that car.
            /// </summary>
            protected override object[] EditFormProperties => new object[] { _carView.Car_Id };

            public CarView CarView
            {
                set
                {
                    // Reference comparison, as in the leasing view model; only a different
                    // instance triggers a reload.
                    if (value != _carView)
                    {
                        _carView = value;
                        RefreshCollection();
                    }
                }
            }

            protected override void Add()
            {
                // With no car selected, Add does nothing and shows no message.
                if (_carView != null)
                    if (_carView.IsInStealing == false)
                    {
                        base.Add();
                    }
                    else
                    {
                        _view.ShowMessage("Машина в угоне!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
            }

            protected override void RefreshCollection(Core.Data.Osago item)
            {
                // Records are loaded through Client for the car's Car_Id, replacing the current
                // contents of DataCollection.
                if (_carView != null)
                    CollectionHelper.Refresh(
                        DataCollection,
                        Client.GetAsStored(_carView.Car_Id.Value),
                        item);
                else
                    DataCollection.Clear();
            }

            protected override void Delete()
            {
                // The parent is refreshed after the base deletion returns, whatever that deletion
                // did.
                base.Delete();
                OnRefreshParent();
            }
        }

    }
}
