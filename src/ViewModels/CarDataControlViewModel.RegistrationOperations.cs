/*
 * Handles registration actions for the current person's cars: taking away plates (GRZ),
 * registration, re-registration, the leasing change, normal deregistration and deregistration of
 * stolen cars. Each action runs its checks in a fixed order: selection, guard control, the
 * portal-only operation rule, person liquidation or violations, and car restrictions. A failed
 * check shows a message and returns before any form opens. Edit forms are opened through `_view`,
 * and their callbacks pass the changed item to RefreshCollectionById. That method reloads the row,
 * recomputes the person summary counts and notifies the parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>
    {
        /// <summary>
        /// Plate removal is allowed only in the inspectorate of the car's latest operation. After
        /// the form closes, the row is refreshed and WithoutGRZ is recounted here, even in archive
        /// mode where RefreshCollectionById skips the summary.
        /// </summary>
        private void IsGetByGRZ()
        {
            if(SelectedItem != null)
            {

                // `_person_Id.Value` throws InvalidOperationException if `_person_Id` has no
                // value, so a person must be loaded before this runs.
                if (CheckGuardControlByPerson(_person_Id.Value))
                    return;

                var operationDao = GetDAO<CarOperationDAO>();

                   // OrderBy sorts by date ascending and is stable, so LastOrDefault takes the
                   // latest operation; among equal dates it takes the one returned last. An empty
                   // list gives null.
                   Operation t =operationDao.GetCarOperations(this.SelectedItem.Car_Id.Value)
                        .OrderBy(x => x.OperationDate).LastOrDefault();//получим последнюю операцию

                       // With no operations at all, t is null and removal proceeds in any
                       // inspectorate.
                       if (t != null && t.Inspectorate_Id != Platform.DAL.Common.Current.Inspectorate_Id)
                        {
                            _view.ShowMessage("Изъятие ГРЗ машины разрешено в инспекции, в которой была произведена последняя операция ТС.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }           
                        else
                        {
                            this._view.GetByGRZEditForm.Execute(ExecuteType.Update, new Car { Id = SelectedItem.Car_Id.Value }, null, null);
                            RefreshCollectionById(SelectedItem);

                            // The cast assumes DataCollection is a CollectionView over a
                            // `List<CarView>`; any other source throws InvalidCastException.
                            var collection = (List<CarView>)((System.Windows.Data.CollectionView)this.DataCollection).SourceCollection;
                            PersonSummuryView pType = this._getPersonViewSummury();
                            pType.WithoutGRZ = collection.Where(x => x.IsGetByGRZ).Count();
                            this._setPersonViewSummury(pType);
                        }


                }

            else
            {
                this._view.ShowMessage("Машина не выбрана.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

        } 

        /// <summary>
        /// The checks run in this order: liquidation, guard control, the portal-only rule, then
        /// person violations. Each failure stops before the form opens.
        /// </summary>
        private void CarRegistrationOperation()
        {
            //2013-09-12 поменяли прверку, чтобы была не возможна регистрация техники для ликвидированного лица
            if (!CheckPersonLiquidation(_person_Id.Value))
            {
                _view.ShowMessage("Данное лицо ликвидировано!\nРегистрация новой техники запрещена.", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            var operationDao = GetDAO<OperationDAO>();
            if (!operationDao.CanCreateOperation())
            {
                this._view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            if (CheckPersonViolations())
            {
                this._view.CarRegistrationOperationEditForm.Execute(ExecuteType.Insert, null, item =>
                {
                    this.RefreshCollectionById(item);
                    // When the form returns a saved item and the client option is on, the method
                    // calls itself. All checks run again and the form reopens for the next car. A
                    // null item ends this loop.
                    if (item != null && IS.DaldeNia.UI.Common.ClientOptionManager.OpenRegistrationFormAfterRegistration)//2013-06-18 Если ЛП произвело регистрацию и не закрыло форму, то форму не нужно закрывать, а вызвать снова стартовый метод для регистрации
                        CarRegistrationOperation();
                }
                , new object[] { 8L, this._currentPerson, null }
                );
            }

        }
        /// <summary>
        /// Violations are checked for the person picked in the selection dialog, not the current
        /// person. The form opens in Reregistration mode with the car operation loaded by
        /// `SelectedItem.Id`, which is read when the callback runs.
        /// </summary>
        private void ReregistrationOperation()
        {
            if (SelectedItem != null)
            {

                if (CheckGuardControlByPerson(_person_Id.Value))
                    return;


                this._view.SelectPersonDataForm.Execute(DataFormExecuteType.SelectItem, item =>
                {
                    if (CheckPersonViolations(item.Id))
                        this._view.CarRegistrationOperationEditForm.Execute(ExecuteType.Reregistration,
                            GetDAO<CarOperationDAO>().GetById(SelectedItem.Id), null, new object[] { 8L, item, null }
                            );
                }, null);
            }
        }
        /// <summary>
        /// isLeasingOperation is true only while CarChangeOperation runs, so that call sees leasing
        /// mode and later calls do not.
        /// </summary>
        private void CarChangeLeasingOperation()
        {
            if (SelectedItem == null)
                return;

            isLeasingOperation = true;
            CarChangeOperation();
            isLeasingOperation = false;
        }


        /// <summary>
        /// Returns true when any of the car's constraints without a CarConstraintType has a
        /// non-removed link to constraintType_id. Constraints with a type set are skipped, and a
        /// null car id gives false.
        /// </summary>
        private bool HasSubConstraint(long? car_id, long constraintType_id)
        {
            if (car_id == null)
                return false;

            var list = GetDAO<CarConstraintDAO>().GetByCarId(car_id.Value);
            foreach (var c in list)
            {
                if (c.CarConstraintType == null)
                {
                    var st = GetDAO<CarConstraintCarConstraintTypeDAO>().GetByConstraintAndType(c.Id, constraintType_id);
                    if (st.Where(x => !x.IsRemoved).Count() > 0)
                        return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Reasons that block deregistration are collected in msg, and null means none were found.
        /// Appending to a null string yields only the appended text, so a first reason other than
        /// stealing starts with a line break.
        /// </summary>
        private void CarDeregistrationOperation()
        {
            if (SelectedItem != null)
            {
                var operationDao = GetDAO<OperationDAO>();
                if (!operationDao.CanCreateOperation())
                {
                    this._view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                string msg = null;
                if (SelectedItem.IsInStealing == true)
                {
                    msg = "Машина в угоне.";
                }

                if (SelectedItem.IsInMortgage == true)
                {
                    // A pledge blocks deregistration only when no mortgage removal date is set and
                    // the user answers No. Answering Yes lets the car pass this check.
                    if (!SelectedItem.MortgageCarRemovalDate.HasValue && this._view.ShowMessage("Машина в залоге! Снять с учёта?", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                        msg += "\nМашина в залоге.";
                }
                if (SelectedItem.IsInLeasing == true)
                {
                    msg += "\nМашина в лизинге.";
                }

                // `IsInConstraint.Value` throws if the flag is null. When it is true, the car's
                // constraint list is searched for the two type ids; when it is false, the register
                // is asked whether a constraint is in force at server time.
                if (SelectedItem.IsInConstraint.Value)
                {
                    if (SelectedItem.Car_Id != null)
                    {
                        var constraintList = GetDAO<CarConstraintDAO>().Get(SelectedItem.Car_Id.Value, null);
                        // Each id that matches appends its own line, so both can appear in one
                        // message.
                        if (constraintList.Where(x => x.IdCarConstraint2 == 20064).ToList().Count > 0)
                        {
                            msg += "\nНа машину наложено ограничение (Запрет на Снятие с учёта).";
                        }
                        if (constraintList.Where(x => x.IdCarConstraint2 == 20063).ToList().Count > 0)
                        {
                            msg += "\nНа машину наложено ограничение (Арест).";
                        }
                    }
                }
                else
                    if (GetDAO<CarConstraintRegisterDAO>().IsCarOnConstraint(SelectedItem, Current.ServerDateTime))
                    {
                        msg += "\nНа машину наложено ограничение.";
                    }

                if (msg != null)
                {
                    this._view.ShowMessage("Снятие с учёта запрещено. " + msg, "Внимание", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    // After the blocking reasons, CheckCorrectDeregistration and the stealing
                    // checker run. ShowStealingIfFound(true) returning false aborts without
                    // opening the form.
                    if (CheckCorrectDeregistration())
                    {
                        var checker = new Stealing.Infrastructure.StealingCarChecker();
                        checker.CheckCar(SelectedItem);

                        if (!checker.ShowStealingIfFound(true))
                        {
                            return;
                        }                      

                        this._view.CarDeregistrationOperationEditForm.Execute(ExecuteType.Insert, null, item =>
                            {
                                RefreshCollectionById(item);
                            }
                            , new object[] { 14L, _currentPerson, SelectedItem.Car_Id, GetDAO<CarViewDAO>().GetByCarId(SelectedItem.Car_Id.Value), null }
                            );
                    }//if (CheckCorrectDeregistration())
                }

            }
        }

        /// <summary>
        /// Returns false after showing its own message, or after a check that shows its own. The
        /// order is guard control, engine power fields, person violations, then special documents.
        /// msg starts empty and only the power check fills it.
        /// </summary>
        private bool CheckCorrectDeregistration()
        {
            string msg = string.Empty;

            if (CheckGuardControlByPerson(_person_Id.Value))
                return false;

            // Example: with the ban setting on, a non-trailer car with EnginePowerKW 0 and
            // EnginePowerLS null gets the plural text listing both fields joined by " и ".
            if (IsBanDeregistrationWithoutPower && !isTrailer())
            {
                var msgList = new List<string>();

                if (SelectedItem.EnginePowerKW == null || SelectedItem.EnginePowerKW == 0)
                    msgList.Add("\"Мощность ТС в кВт\"");

                if (SelectedItem.EnginePowerLS == null || SelectedItem.EnginePowerLS == 0)
                    msgList.Add("\"Мощность ТС в ЛС\"");

                if (msgList.Count > 0)
                    msg += "Не " + (msgList.Count > 1 ? "заполнены поля" : "заполнено поле") + " " + String.Join(" и ", msgList);
            }

            if (!string.IsNullOrEmpty(msg))
            {
                this._view.ShowMessage("Снятие с учёта запрещено. " + msg, "Внимание", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            if (!CheckPersonViolations())
                return false;
            if (!new Stealing.Infrastructure.StealingSpecialDocumentChecker().CheckDocuments(SelectedItem, true))
                return false;

            return true;
        }

        /// <summary>
        /// Unlike normal deregistration, this path has no stealing, pledge or constraint block. It
        /// still requires CheckCorrectDeregistration and opens the same form with different
        /// arguments.
        /// </summary>
        private void StolenCarDeregistrationOperation()
        {
            if (SelectedItem != null && CheckCorrectDeregistration())
            {
                var checker = new Stealing.Infrastructure.StealingCarChecker();
                checker.CheckCar(SelectedItem);

                // If ShowStealingIfFound(false) returns true while IsInStealing is explicitly
                // false, the operation is refused. A null IsInStealing passes this check.
                if (checker.ShowStealingIfFound(false))
                {
                    if (SelectedItem.IsInStealing == false)
                    {
                        this._view.ShowMessage("Снятие с учёта запрещено. Машина не в угоне.", "Внимание", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }

                this._view.CarDeregistrationOperationEditForm.Execute(ExecuteType.Insert, null, item =>
                        {
                            RefreshCollectionById(item);
                        }
                        , new object[] { 98L, _currentPerson, SelectedItem.Car_Id, GetDAO<CarViewDAO>().GetByCarId(SelectedItem.Car_Id.Value), null }
                );
            }//if SelectedItem != null
        }

        /// <summary>
        /// A null item is ignored entirely, including the parent notification. Otherwise the row is
        /// replaced with a fresh copy fetched by id.
        /// </summary>
        protected override void RefreshCollectionById(DomainObject item)
        {
            if (item != null)
            {
                CollectionHelper.RefreshCarItem(DataCollection, this.Client.GetById(item.Id));
                if (!_isArchive)
                {
                    // Count, WithCheckup and WithoutGRZ are recomputed over the whole list, not
                    // adjusted by one. `HasNoCheckup.Value` throws if any row has null there.
                    var collection = (List<CarView>)((System.Windows.Data.CollectionView)this.DataCollection).SourceCollection;
                    PersonSummuryView pType = this._getPersonViewSummury();
                    pType.Count = collection.Count();
                    pType.WithCheckup = collection.Where(x => !x.HasNoCheckup.Value).Count();
                    pType.WithoutGRZ = collection.Where(x => x.IsGetByGRZ).Count();
                    this._setPersonViewSummury(pType);
                }
                // The parent is notified in archive mode too, even though the summary update above
                // is skipped.
                OnRefreshParent();
            }

        }
    }
}
