/*
 * Runs checkup operations for a registered car in the car data control screen. The nested view
 * model holds the selected car and that car's list of checkup operations. It can start a single
 * checkup, a duplicate checkup or a group checkup, each only after a chain of checks. Setting
 * CarView stores the owner's person id and reloads the operations, and the start methods later
 * read that list to spot a passed checkup issued this year. Each start method returns at its first
 * failed check, usually after a message, and only the end of the chain opens an edit form whose
 * callback calls OnRefreshParent.
 */
namespace IS.DaldeNia.UI.Registration.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Core.Data;
    using DAL.Common;
    using DAL.NSI;
    using DAL.Operation;
    using DAL.Registration;
    using Platform.Core.Data;
    using Platform.Core.Data.Consts;
    using Platform.Core.Data.Enum;
    using UI.Common.ViewModels;
    using UI.SpecialDocument.Helpers;
    using UI.Stealing.Infrastructure;
    using Views;
    using CheckupRegisteredCarOperation = Core.Data.CheckupRegisteredCarOperation;

    public partial class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>
    {
        public partial class CheckupRegisteredCarOperationDataViewModel : AbstractOperationDataViewModel<CheckupOperationView, CheckupRegisteredCarOperation, CheckupOperationViewDAO, ICarDataControlView>
        {
            /// <summary>
            /// Selected car whose checkups are listed. Assigning the same instance does nothing. A
            /// non-null car copies its Person_Id into _person_Id, which the start methods pass to
            /// CheckGuardControlByPerson. Assigning null keeps the previous person id.
            /// RefreshCollection runs after every real change so the list follows the car.
            /// </summary>
            public CarView CarView
            {
                get { return _carView; }
                set
                {
                    if (value == _carView)
                    {
                        return;
                    }
                    _carView = value;
                    if (_carView != null)
                    {
                        _person_Id = _carView.Person_Id;
                    }
                    RefreshCollection();
                }
            }

            /// <summary>
            /// Cars offered to the group checkup. The group start method passes on only those whose
            /// IsInStealing is not true, so cars with a null flag are included.
            /// </summary>
            public List<CarView> CarListBox { get; set; }

            /// <summary>
            /// Replaces the contents of CarListBox with the cars from the given view and keeps the
            /// same list instance. CarListBox must already be assigned, because Clear is called on
            /// it.
            /// </summary>
            public void SetCarListBox(RangeListCollectionView listCar)
            {
                CarListBox.Clear();

                foreach (CarView carView in listCar)
                {
                    CarListBox.Add(carView);
                }
            }

            /// <summary>
            /// Starts a single checkup. The checks run in a fixed order: car constraints, guard
            /// control for the person, whether an operation may be created, the person's
            /// violations, theft, and the car group. After those come the theft and
            /// special-document checkers, arrest, an overdue-checkup protocol offer, and the
            /// once-a-year warning. Any failed step returns before the edit form opens.
            /// </summary>
            private void CheckupRegisteredCarOperation()
            {
                // The constraint lookup runs only for a car that is marked as constrained and has
                // a Car_Id.
                if ((_carView != null) &&
                    (_carView.IsInConstraint.Value) &&
                    (_carView.Car_Id != null))
                {
                    // A constraint blocks the checkup in two cases. In the first, it has a
                    // non-null type equal to CarConstrainTypeConsts.Checkup and no removals. In
                    // the second, any of its linked constraint types is a Checkup entry that is
                    // not removed. One match is enough to show the message and stop.
                    if (GetDAO<CarConstraintDAO>().Get(_carView.Car_Id.Value).
                        Where(
                            x =>
                            (x.CarConstraintType != null) &&
                            (x.CarConstraintType.Id == CarConstrainTypeConsts.Checkup) &&
                             (x.CarConstraintRemoval.Count == 0) ||
                             x.CarConstraintCarConstraintType.
                                 Where(p => p.CarConstraintType.Id == CarConstrainTypeConsts.Checkup && !p.IsRemoved).
                                 ToList().Count > 0).ToList().Count > 0)
                    {
                        _view.ShowMessage("Запрещено проведение ТО.\nНа машину наложено ограничение", "Внимание", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                        return;
                    }
                }
                // Region option 169 is read once here, before the other checks. Its flag later
                // decides whether a found arrest blocks the checkup or only warns.
                var isGuardGIBDD = new RegionOptionDAO(new UnitOfWork()).Get(169L).ValueData == "1";
                // A true result means guard control stopped the operation, so the method returns
                // without its own message.
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }

                // Operation creation may be restricted. When CanCreateOperation returns false, the
                // method explains that an operation can only be created from an application on the
                // public services portal.
                if (!GetDAO<OperationDAO>().CanCreateOperation())
                {
                    _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                    return;
                }

                // A false result from CheckPersonViolations ends the start without a message here.
                if (!CheckPersonViolations())
                {
                    return;
                }


                // A car already flagged as stolen skips every remaining step and gets the
                // stolen-car message at the end of the method.
                if (!_carView.IsInStealing.Value)
                {
                    // Cars marked IsNotCheckUp belong to a group that does not take checkups. They
                    // receive the message in the else branch.
                    if (!_carView.IsNotCheckUp)
                    {
                        var stealingChecker = new StealingCarChecker();
                        stealingChecker.CheckCar(_carView);
                        // The true argument is passed to the checker's display call. A false
                        // return stops the checkup.
                        if (!stealingChecker.ShowStealingIfFound(true))
                        {
                            return;
                        }

                        // Special documents of the car are checked next. A false result stops the
                        // checkup.
                        if (!new UI.Stealing.Infrastructure.StealingSpecialDocumentChecker().CheckDocuments(_carView, true))
                        {
                            return;
                        }

                        // When isGuardGIBDD is false, an arrest shows a stop-style message and the
                        // edit form is never reached. When the flag is true, the arrest only
                        // produces the warning below and the flow continues. HasArrest can
                        // therefore be evaluated twice.
                        if (!isGuardGIBDD && new UI.Registration.Infrastructure.ConstraintCarChecker().HasArrest(_carView))
                        {
                            UI.Common.MdiManager.ShowMessage("На машину наложен арест.", "Внимание!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        }
                        else
                        {
                            if (isGuardGIBDD && new UI.Registration.Infrastructure.ConstraintCarChecker().HasArrest(_carView))
                            {
                                UI.Common.MdiManager.ShowMessage("На машину наложен арест.", "Внимание!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                            }
                            #region Просрочено ТО

                            // Only offered when the client option is on and NextCheckupDate is
                            // already past. Declining skips the protocol and continues to the
                            // yearly check.
                            if (UI.Common.ClientOptionManager.MessageOverdueTO)
                            {
                                if (_carView.NextCheckupDate < DateTime.Now)
                                {
                                    if (UI.Common.MdiManager.ShowMessage(string.Format("ТО просрочено. Выписать протокол о нарушении прохождения ТО?"),
                                   "Внимание!", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                                    {
                                        var person = GetDAO<PersonViewDAO>().GetCommonByIdFromPersonCommon(_carView.Person_Id.Value);
                                        // The person's group picks the last argument for the
                                        // violation form. Group 2 passes 2L, and group 1 asks
                                        // whether the individual is an official, passing 3L for
                                        // yes and 1L for no. Any other group opens no form.
                                        if (person.PersonGroup_Id == 2)
                                        {
                                            _view.AdministrativeViolationEditForm.Execute(ExecuteType.Add, null, null, GetDAO<PersonViewDAO>().GetById(_carView.Person_Id.Value), 2L);
                                        }

                                        if (person.PersonGroup_Id == 1)
                                        {
                                            if (UI.Common.MdiManager.ShowMessage(string.Format("Физическое лицо является должностным?"),
                                                           "", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                                            {
                                                _view.AdministrativeViolationEditForm.Execute(ExecuteType.Add, null, null, GetDAO<PersonViewDAO>().GetById(_carView.Person_Id.Value), 3L);
                                            }
                                            else
                                            {
                                                _view.AdministrativeViolationEditForm.Execute(ExecuteType.Add, null, null, GetDAO<PersonViewDAO>().GetById(_carView.Person_Id.Value), 1L);
                                            }
                                        }
                                    }
                                }
                            }

                            #endregion


                            // The list is scanned for a Passed result dated this calendar year.
                            // With none found, the short-circuit skips the prompt and the form
                            // opens. With one found, the user is asked to continue, where Yes
                            // opens the form and No ends the method. The edit form receives the
                            // CheckupOperation type, the person id, the car id and the car.
                            if ((!((List<CheckupOperationView>)DataCollection.SourceCollection).Any(x => x.OperationDate.Value.Year == DateTime.Now.Year && x.CheckupResultId == Consts.CheckupResultConsts.Passed)
                                || _view.ShowMessage("В этом году уже выдавался талон-допуск! Продолжить?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == System.Windows.MessageBoxResult.Yes
                                || ((List<CheckupOperationView>)DataCollection.SourceCollection).Where(x => x.OperationDate.Value.Year == DateTime.Now.Year && x.CheckupResultId == Consts.CheckupResultConsts.Passed).Count() == 0)
                                )
                            {
                                ((IDataView<CheckupRegisteredCarOperation>)_view).EditForm.Execute(ExecuteType.Add, null, item => OnRefreshParent(), Consts.PlatformOperationTypeConsts.CheckupOperation, _carView.Person_Id.Value, _carView.Id, _carView);
                            }
                        }
                    }
                    else
                    {
                        _view.ShowMessage("Техника этой группы не проходит ТО!",
                              System.Windows.MessageBoxButton.OK,
                              System.Windows.MessageBoxImage.Exclamation);
                    }
                }
                else
                {
                    _view.ShowMessage("Машина в угоне!",
                               System.Windows.MessageBoxButton.OK,
                               System.Windows.MessageBoxImage.Exclamation);
                }
            }

            /// <summary>
            /// Duplicate checkup. It runs the guard, violations, theft, car-group, overdue-checkup
            /// and yearly steps in the same order as the single checkup. It skips the constraint
            /// lookup, the CanCreateOperation check, the theft and special-document checkers and
            /// the arrest check. The form opens with the CheckupDuplicateOperation type.
            /// </summary>
            private void CheckupRegisteredCarDuplicateOperation()
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }

                if (!CheckPersonViolations())
                {
                    return;
                }


                if (!_carView.IsInStealing.Value)
                {
                    if (!_carView.IsNotCheckUp)
                    {
                        #region Просрочено ТО

                        if (UI.Common.ClientOptionManager.MessageOverdueTO)
                        {
                            if (_carView.NextCheckupDate < DateTime.Now)
                            {
                                if (UI.Common.MdiManager.ShowMessage(string.Format("ТО просрочено. Выписать протокол о нарушении прохождения ТО?"),
                                   "Внимание!", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                                {
                                    var person = GetDAO<PersonViewDAO>().GetCommonByIdFromPersonCommon(_carView.Person_Id.Value);
                                    if (person.PersonGroup_Id == 2)
                                    {
                                        _view.AdministrativeViolationEditForm.Execute(ExecuteType.Add, null, null, GetDAO<PersonViewDAO>().GetById(_carView.Person_Id.Value), 2L);
                                    }

                                    if (person.PersonGroup_Id == 1)
                                    {
                                        if (UI.Common.MdiManager.ShowMessage(string.Format("Физическое лицо является должностным?"),
                                                       "", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                                        {
                                            _view.AdministrativeViolationEditForm.Execute(ExecuteType.Add, null, null, GetDAO<PersonViewDAO>().GetById(_carView.Person_Id.Value), 3L);
                                        }
                                        else
                                        {
                                            _view.AdministrativeViolationEditForm.Execute(ExecuteType.Add, null, null, GetDAO<PersonViewDAO>().GetById(_carView.Person_Id.Value), 1L);
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        if ((!((List<CheckupOperationView>)DataCollection.SourceCollection).Any(x => x.OperationDate.Value.Year == DateTime.Now.Year && x.CheckupResultId == Consts.CheckupResultConsts.Passed)
                                || _view.ShowMessage("В этом году уже выдавался талон-допуск! Продолжить?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == System.Windows.MessageBoxResult.Yes
                                || ((List<CheckupOperationView>)DataCollection.SourceCollection).Where(x => x.OperationDate.Value.Year == DateTime.Now.Year && x.CheckupResultId == Consts.CheckupResultConsts.Passed).Count() == 0)
                                )
                        {
                            ((IDataView<CheckupRegisteredCarOperation>)_view).EditForm.Execute(ExecuteType.Add, null, item => OnRefreshParent(), Consts.PlatformOperationTypeConsts.CheckupDuplicateOperation,
                                _carView.Person_Id.Value,
                                _carView.Id,
                                _carView);
                        }
                    }
                    else
                    {
                        _view.ShowMessage("Техника этой группы не проходит ТО!",
                        System.Windows.MessageBoxButton.OK,
                         System.Windows.MessageBoxImage.Exclamation);
                    }

                }
                else
                {
                    _view.ShowMessage("Машина в угоне!",
                         System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Exclamation);
                }
            }

            /// <summary>
            /// Loads the checkups by car id together with registration plate, work number, person
            /// number and registration dates. CollectionHelper.Refresh receives the given item.
            /// Without a selected car the list is simply emptied.
            /// </summary>
            protected override void RefreshCollection(CheckupOperationView item)
            {
                if (_carView != null)
                {
                    CollectionHelper.Refresh(DataCollection, Client.GetByCarIdOrGRZ(
                        _carView.Car_Id.Value, _carView.IssuedGrz, _carView.WorkNumber, _carView.PersonNumber, _carView.RegistrationDate, _carView.DeregistrationDate), item);
                }
                else
                {
                    DataCollection.Clear();
                }

            }

            /// <summary>
            /// Group checkup. After the guard and CanCreateOperation checks, a successful violation
            /// check opens the group form for the owner and the cars from CarListBox not flagged as
            /// stolen. No theft, arrest or yearly checks run here.
            /// </summary>
            private void CheckupRegisteredCarOnGroupOperation()
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }

                if (!GetDAO<OperationDAO>().CanCreateOperation())
                {
                    _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                    return;
                }

                if (CheckPersonViolations())
                {
                    _view.CheckupOnGroupEditForm.Execute(ExecuteType.Add, null, item => OnRefreshParent()
                        , Consts.PlatformOperationTypeConsts.CheckupOperation
                        , _carView.Person_Id.Value
                        , CarListBox.Where(x => x.IsInStealing != true).ToList());
                }
            }

            /// <summary>
            /// Deletes the selected checkup only when the payment-document check and the GIS GMP
            /// charge-reference check both pass. Any exception is shown as a message.
            /// OnRefreshParent then runs, except on the early return below.
            /// </summary>
            protected override void Delete()
            {
                try
                {
                    if (CheckCanDeletePaymentDocument())
                    {
                        if (CheckGISGMPChargeReference())
                        {
                            try
                            {
                                // The stocked special documents are retrieved first. A false
                                // result returns from Delete at once, so nothing is deleted and
                                // the parent is not refreshed.
                                if (!StockedSpecialDocumentsHelper.PerformProductionRetrieve(SelectedItem.Id, _view))
                                {
                                    return;
                                }
                                // Deletes and commits the selected item, then reloads the list so
                                // it no longer shows it.
                                Client.DeleteAndCommitByType(SelectedItem);
                                RefreshCollection();
                            }
                            catch (DocumentsWrittenOffException ex)
                            {
                                _view.ShowMessage(ex.Message, System.Windows.MessageBoxButton.OK,
                                System.Windows.MessageBoxImage.Exclamation);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _view.ShowMessage(ex.Message, System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Exclamation);
                }
                OnRefreshParent();
            }

            /// <summary>
            /// The group, delete and edit commands are visible only while IsEditing is true.
            /// OnToolbarCreated is called after they are set so the toolbar reflects the new state.
            /// </summary>
            protected override void ChangeToolbarVisibility()
            {
                OperationGroupCommand.IsVisible = IsEditing;
                DeleteCommand.IsVisible = IsEditing;
                EditCommand.IsVisible = IsEditing;
                OnToolbarCreated();
            }
        }
    }
}
