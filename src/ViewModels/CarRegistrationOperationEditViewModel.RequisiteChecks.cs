/*
 * Checks vehicle details typed into a registration operation form in the background and shows each
 * result as a tooltip on the view. Property-change handlers on the car and on the operation filter
 * the fields of interest, set a busy flag and pass the event to ExecuteMyAsynCar or
 * ExecuteMyAsynModel. These start the stored check delegate asynchronously unless flagRegistration
 * is set, and show a loading tooltip at once; completion callbacks end the call and report
 * exceptions through ShowCheckFailure. CheckCarProperty looks up the VIN, discard PSM and SVR
 * through CheckCar, and may find the PSM in the archive and offer to switch the form into
 * re-registration. The other methods append leasing contract text to the notes and keep the
 * category and empowered-person document fields in step with the model.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Payment.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.DAL.NSI;
using System.Windows.Forms;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.GISGMP;
using IS.DaldeNia.DAL.EPGU;
using System.Threading;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// view-model для редактирования операции постановки на учёт транспортного средства
    /// </summary>
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        #region Проверка реквизитов машины
        /// <summary>
        /// Called from Car_PropertyChanged for the VIN, PSM and SVR fields. While flagRegistration
        /// is true no background check is started, but the loading tooltip below is still shown.
        /// The names here are compared with string literals, while the caller derives them with
        /// GetPropertyName, so a tooltip appears only when those literals match the names the
        /// caller passes on.
        /// </summary>
        private void ExecuteMyAsynCar(PropertyChangedEventArgs e)
        {
            if (!flagRegistration)
            { 
                // BeginInvoke runs the delegate on a thread-pool thread and returns at once;
                // CallbackMyAsyncCarPropertyChanged is called when it ends. So the tooltip below
                // is set while the check may still be running, and the result tooltip later
                // replaces it.
                _myAsyncCarPropertyChanged.BeginInvoke(e, CallbackMyAsyncCarPropertyChanged, null);
            }

            string loading = "Загрузка...";

            if (e.PropertyName == "VIN")
            {
                // The loading tooltip appears only when Car.IsNotAggregateNumber returns false for
                // the VIN, the same test CheckCarProperty applies before it shows a result.
                if (!Car.IsNotAggregateNumber(Model.Car.VIN))
                {
                    _view.ShowAggregateToolTip(loading, AggregateTypeConsts.VIN);
                }
            }
            else if (e.PropertyName == "DiscardPsmSerie" || e.PropertyName == "DiscardPsmNumber")
            {
                // Both parts of the PSM must be filled. ToString() on a null nullable number gives
                // an empty string, so a missing number fails IsNullOrWhiteSpace; for example a
                // filled series with a null number shows no tooltip.
                if (!string.IsNullOrWhiteSpace(Model.Car.DiscardPsmSerie) && !string.IsNullOrWhiteSpace(Model.Car.DiscardPsmNumber.ToString()))
                {
                    _view.ShowSpecialDocumentToolTip(loading, PlatformSpecialDocumentTypeConsts.Psm);
                }
            }
            else if (e.PropertyName == "DiscardSvrSerie" || e.PropertyName == "DiscardSvrNumber")
            {
                // The SVR follows the same two-part rule as the PSM.
                if (!string.IsNullOrWhiteSpace(Model.Car.DiscardSvrSerie) && !string.IsNullOrWhiteSpace(Model.Car.DiscardSvrNumber.ToString()))
                {
                    _view.ShowSpecialDocumentToolTip(loading, PlatformSpecialDocumentTypeConsts.Svr);
                }
            }
        }

        private void CallbackMyAsyncCarPropertyChanged(IAsyncResult result)
        {
            try
            {
                // EndInvoke rethrows any exception raised by the check on the worker thread, which
                // is how failures reach the catch block. This callback runs on that worker thread,
                // so ShowCheckFailure is given uiContext instead of the view being touched
                // directly.
                _myAsyncCarPropertyChanged.EndInvoke(result);
                // An exception from the check is shown to the user below, and
                // flagExecuteMyAsynCar is cleared in that case too.
                flagExecuteMyAsynCar = false;
            }
            catch (Exception ex)
            {
                flagExecuteMyAsynCar = false;
                ShowCheckFailure(uiContext, ex);
            }
        }

        void Car_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these five car fields start a check; changes to any other car property are
            // ignored here.
            if (e.PropertyName == GetPropertyName<Car>(x => x.VIN) ||
                e.PropertyName == GetPropertyName<Car>(x => x.DiscardPsmSerie) ||
                e.PropertyName == GetPropertyName<Car, int?>(x => x.DiscardPsmNumber) ||
                e.PropertyName == GetPropertyName<Car>(x => x.DiscardSvrSerie) ||
                e.PropertyName == GetPropertyName<Car, int?>(x => x.DiscardSvrNumber))
            {
                // The flag is set before the check starts and cleared by the completion callback
                // on success or failure, so it is true while a car check is in flight.
                if (flagExecuteMyAsynCar == false) { flagExecuteMyAsynCar = true; }

                ExecuteMyAsynCar(e);
            }
        }

        /// <summary>
        /// Runs the lookup for one changed car field and turns its result into a tooltip. CheckCar
        /// fills toolTip with the text to show and clearTextInTextBox with whether the entered
        /// value is to be erased. A PSM change may then go on to the archive lookup, which can
        /// switch the form into re-registration. Dialogs go through uiContext.Send and model
        /// updates through Dispatcher.Invoke, so the method can run on a worker thread.
        /// </summary>
        private void CheckCarProperty(PropertyChangedEventArgs e)
        {
            string toolTip;
            bool clearTextInTextBox;
            // When CheckCar returns true, the result tooltip is shown only if
            // Options.CheckRegistrationOrChange is on; when it returns false, the "Ничего не
            // найдено" tooltip is shown whatever that option is.
            if (CheckCar(e.PropertyName, out toolTip, out clearTextInTextBox))
            {
                if (e.PropertyName == GetPropertyName<Car>(x => x.VIN) && !Car.IsNotAggregateNumber(Model.Car.VIN))//проверка ВИН номера
                {
                    if (Options.CheckRegistrationOrChange && _view != null)
                    {
                        _view.ShowAggregateToolTip(toolTip, AggregateTypeConsts.VIN);
                        if (Model != null && clearTextInTextBox)
                        {
                            // The VIN is erased only after its tooltip is shown, so the user still
                            // sees the reason.
                            Model.Car.VIN = null;
                        }
                    }
                }
                else if (e.PropertyName == GetPropertyName<Car>(x => x.DiscardPsmSerie) || e.PropertyName == GetPropertyName<Car, int?>(x => x.DiscardPsmNumber))
                {
                    // Set before the option test, so a positive PSM result skips the archive
                    // lookup below even when no tooltip is shown.
                    isDiscardPSMFoundInStealing = true;
                    if (Options.CheckRegistrationOrChange && _view != null && Model != null)
                    {
                        _view.ShowSpecialDocumentToolTip(toolTip, PlatformSpecialDocumentTypeConsts.Psm);
                        if (Model != null && clearTextInTextBox)
                        {
                            // Series and number are cleared together so no half-filled PSM is
                            // left.
                            Model.Car.DiscardPsmNumber = null;
                            Model.Car.DiscardPsmSerie = null;
                        }
                    }
                }
                else if (e.PropertyName == GetPropertyName<Car>(x => x.DiscardSvrSerie) || e.PropertyName == GetPropertyName<Car, int?>(x => x.DiscardSvrNumber))
                {
                    if (Options.CheckRegistrationOrChange && _view != null && Model != null)
                    {
                        _view.ShowSpecialDocumentToolTip(toolTip, PlatformSpecialDocumentTypeConsts.Svr);
                        if (Model != null && clearTextInTextBox)
                        {
                            Model.Car.DiscardSvrSerie = null;
                            Model.Car.DiscardSvrNumber = null;
                        }
                    }
                }
            }
            else
            {
                if (_view != null && Model != null)
                {
                    if (e.PropertyName == GetPropertyName<Car>(x => x.VIN) && !Car.IsNotAggregateNumber(Model.Car.VIN))
                    {
                        _view.ShowAggregateToolTip("Ничего не найдено", AggregateTypeConsts.VIN);
                    }
                    else if (e.PropertyName == GetPropertyName<Car>(x => x.DiscardPsmSerie) || e.PropertyName == GetPropertyName<Car, int?>(x => x.DiscardPsmNumber))
                    {
                        // When nothing is found, the flag is reset only once both series and
                        // number are filled; with one part missing it keeps its value from the
                        // previous check and no tooltip is shown.
                        if (!string.IsNullOrWhiteSpace(Model.Car.DiscardPsmSerie) && Model.Car.DiscardPsmNumber != null)
                        {
                            isDiscardPSMFoundInStealing = false;
                            _view.ShowSpecialDocumentToolTip("Ничего не найдено", PlatformSpecialDocumentTypeConsts.Psm);
                        }
                    }
                    else if (e.PropertyName == GetPropertyName<Car>(x => x.DiscardSvrSerie) || e.PropertyName == GetPropertyName<Car, int?>(x => x.DiscardSvrNumber))
                    {
                        if (!string.IsNullOrWhiteSpace(Model.Car.DiscardSvrSerie) && Model.Car.DiscardSvrNumber != null)
                        {
                            _view.ShowSpecialDocumentToolTip("Ничего не найдено", PlatformSpecialDocumentTypeConsts.Svr);
                        }
                    }
                }
            }

            //проверка ПСМ по архиву
            if (!isDiscardPSMFoundInStealing && !_reregistration)
            {
                // The archive lookup runs only for PSM fields, only when the check above did not
                // set isDiscardPSMFoundInStealing, and not at all once _reregistration is set, so
                // after the user accepts re-registration later PSM edits no longer query the
                // archive.
                if (e.PropertyName == GetPropertyName<Car>(x => x.DiscardPsmSerie) ||
                    e.PropertyName == GetPropertyName<Car, int?>(x => x.DiscardPsmNumber))
                {
                    if (Model != null && executeType != ExecuteType.Reregistration)
                    {
                        // A match whose Id equals the current operation's Id counts as no match:
                        // for example, if the archive returns a car with Id equal to Model.Id, no
                        // dialog appears and the "Ничего не найдено" branch below runs instead.
                        var car = Client.CheckPsmOnArchive(Model.Car.DiscardPsmSerie, Model.Car.DiscardPsmNumber);
                        if (Model != null && car != null && (car as CarView).Id != Model.Id && _view != null)
                        {
                            MessageBoxResult mbResult = MessageBoxResult.No;
                            // uiContext.Send is synchronous, so the dialog runs on the UI thread
                            // and mbResult holds the user's answer before the next line reads it.
                            uiContext.Send(x => mbResult = _view.ShowMessage("Машина с таким ПСМ найдена в архиве. Выполнить перерегистрацию?", MessageBoxButton.YesNo, MessageBoxImage.Exclamation), null);
                            if (mbResult == MessageBoxResult.Yes)
                            {
                                if (car is CarView)
                                {
                                    //указываем что открываем снятую машину для перерегистрации
                                    _reregistration = true;
                                    // flagRegistration makes ExecuteMyAsynCar and
                                    // ExecuteMyAsynModel skip starting new background checks, so
                                    // field changes made while the found operation is loaded into
                                    // the model do not start fresh checks.
                                    flagRegistration = true;

                                    //Открываем информационную часть для просмотра
                                    uiContext.Send(x => _view.CarInfoForm.Execute(ExecuteType.View, (CarView)car, null, null), null);

                                    //Заполняем данные по найденной операции в текущей модели для открытия режима перерегистрации
                                    FillModelOnCarOperationId(((CarView)car).Id);

                                    //регистрируем как перерегистрацию
                                    this.Dispatcher.Invoke(new ThreadStart(() =>
                                    {
                                        // Dispatcher.Invoke waits until this block has run on the
                                        // UI thread. Mark and MarkOriginFactory are copied from
                                        // the refilled car, and flagRegistration is cleared only
                                        // here, after the refill, so checks resume once the model
                                        // holds the archived operation.
                                        if (Model != null)
                                        {
                                            Model.Car.IsReregistration = true;
                                            Mark = Model.Car.Mark;
                                            MarkOriginFactory = Model.Car.MarkOriginFactory;
                                        }
                                        flagRegistration = false;
                                    }));
                                }
                                else
                                {
                                    throw new NotSupportedException(string.Format("Неподдерживаемый тип элемента при проверке ПСМ по архиву: {0}", car.GetType().Name));
                                }
                            }
                        }
                        else if (Model != null && !string.IsNullOrWhiteSpace(Model.Car.DiscardPsmSerie) && Model.Car.DiscardPsmNumber != null)
                        {
                            // Reached when the first condition fails, for example with no archive
                            // match or with a match that is the current operation, and both PSM
                            // parts are filled.
                            if (_view != null)
                            {
                                _view.ShowSpecialDocumentToolTip("Ничего не найдено", PlatformSpecialDocumentTypeConsts.Psm);
                            }
                        }
                    }
                }
            }

        }

        #endregion
        
        #region Обработка связки таможня-лизинг

        /// <summary>
        /// Appends a leasing description to the operation's notes, joined to any existing text by
        /// ", " and never replacing it. Model.Car.Leasing is read without a null check, so it must
        /// be set. ClientOptionManager.UseOldLeasingInfo selects one of two formats, and the
        /// UnitOfWork is disposed when the method returns on either path.
        /// </summary>
        public void AddLeasingToNotes()
        {
            using (var unitOfWork = new UnitOfWork(false))
            {
                if (ClientOptionManager.UseOldLeasingInfo)
                {
                    //Старое отображение информации о лизингодателе
                    string addNoteLeasing = "";
                    // The prefix depends on IsMortgagee: SvrNotesLeasingGiver when true, otherwise
                    // SvrNotes. The company name is loaded only when LeasingCompany_Id has a
                    // value.
                    addNoteLeasing += (Model.Car.Leasing.IsMortgagee) ? ClientOptionManager.SvrNotesLeasingGiver : ClientOptionManager.SvrNotes;
                    addNoteLeasing += " ";
                    addNoteLeasing += (Model.Car.Leasing.LeasingCompany_Id != null) ? new LeasingCompanyDAO(unitOfWork).GetById(Model.Car.Leasing.LeasingCompany_Id.Value).Name : "";
                    addNoteLeasing += " ПО ДОГОВОРУ ЛИЗИНГА № ";
                    addNoteLeasing += (Model.Car.Leasing.ContractNumber != null) ? Model.Car.Leasing.ContractNumber : "";
                    addNoteLeasing += " от ";
                    // Missing parts become empty strings while the fixed words stay, so with no
                    // contract and no dates the tail reads " ПО ДОГОВОРУ ЛИЗИНГА №  от  до ".
                    // Dates use the dd.MM.yyyy pattern.
                    addNoteLeasing += (Model.Car.Leasing.StartDate != null) ? string.Format("{0:dd.MM.yyyy}", Model.Car.Leasing.StartDate) : "";
                    addNoteLeasing += " до ";
                    addNoteLeasing += (Model.Car.Leasing.EndDate != null) ? string.Format("{0:dd.MM.yyyy}", Model.Car.Leasing.EndDate) : "";

                    // The separator is added only to non-empty notes. C# concatenation treats null
                    // as empty, so null notes plus text X give just X, while notes "A" give "A,
                    // X". The same text goes into both SpecialNotes and SvrNotes.
                    Model.SpecialNotes = Model.SpecialNotes
                                         + ((Model.SpecialNotes != null) && Model.SpecialNotes != "" ? ", " : "")
                                         + addNoteLeasing;

                    Model.SvrNotes = Model.SvrNotes
                                     + ((Model.SvrNotes != null) && Model.SvrNotes != "" ? ", " : "")
                                     + addNoteLeasing;
                    // Returning here keeps the new format below from being appended as well.
                    return;
                }

                //Новое отображение информации о лизингодателе
                PersonDAO personDAO = GetDAO<PersonDAO>();
                // The executor is read through a DAO from GetDAO, not through the local unitOfWork
                // used for the leasing company. When no person is found, the name part is left
                // empty.
                Person executor = personDAO.GetById((long)Model.Person_Id);

                string executirName = executor != null ? executor.Fullname : string.Empty;
                
                // The new format builds two texts that share the contract number and dates: this
                // one starts with the leasing company name, the next with the executor's full
                // name.
                string addNoteLeasingGiverInfo = "";
                addNoteLeasingGiverInfo += (Model.Car.Leasing.LeasingCompany_Id != null) ? new LeasingCompanyDAO(unitOfWork).GetById(Model.Car.Leasing.LeasingCompany_Id.Value).Name : "";
                addNoteLeasingGiverInfo += " ПО ДОГОВОРУ ЛИЗИНГА № ";
                addNoteLeasingGiverInfo += (Model.Car.Leasing.ContractNumber != null) ? Model.Car.Leasing.ContractNumber : "";
                addNoteLeasingGiverInfo += " от ";
                addNoteLeasingGiverInfo += (Model.Car.Leasing.StartDate != null) ? string.Format("{0:dd.MM.yyyy}", Model.Car.Leasing.StartDate) : "";
                addNoteLeasingGiverInfo += " до ";
                addNoteLeasingGiverInfo += (Model.Car.Leasing.EndDate != null) ? string.Format("{0:dd.MM.yyyy}", Model.Car.Leasing.EndDate) : "";

                string addNoteExecuteInfo = "";
                addNoteExecuteInfo += executirName;
                addNoteExecuteInfo += " ПО ДОГОВОРУ ЛИЗИНГА № ";
                addNoteExecuteInfo += (Model.Car.Leasing.ContractNumber != null) ? Model.Car.Leasing.ContractNumber : "";
                addNoteExecuteInfo += " от ";
                addNoteExecuteInfo += (Model.Car.Leasing.StartDate != null) ? string.Format("{0:dd.MM.yyyy}", Model.Car.Leasing.StartDate) : "";
                addNoteExecuteInfo += " до ";
                addNoteExecuteInfo += (Model.Car.Leasing.EndDate != null) ? string.Format("{0:dd.MM.yyyy}", Model.Car.Leasing.EndDate) : "";

                // SvrNotes always get the SvrNotesLeasingGiver prefix with the company text, and
                // SpecialNotes the SvrNotes option with the executor text; IsMortgagee is not read
                // in this format.
                Model.SvrNotes = Model.SvrNotes
                                    + ((Model.SvrNotes != null) && Model.SvrNotes != "" ? ", " : "")
                                    + ClientOptionManager.SvrNotesLeasingGiver
                                    + " "
                                    + addNoteLeasingGiverInfo;

                Model.SpecialNotes = Model.SpecialNotes
                                    + ((Model.SpecialNotes != null) && Model.SpecialNotes != "" ? ", " : "")
                                    + ClientOptionManager.SvrNotes
                                    + " "
                                    + addNoteExecuteInfo;
            }
        }
        #endregion

        #region Проверка реквизитов модели машины



        /// <summary>
        /// Works like ExecuteMyAsynCar for the five aggregate numbers of the operation. While
        /// flagRegistration is set no check starts, yet the loading tooltip is still shown. Each
        /// field maps to its own AggregateTypeConsts value, so the tooltip appears next to the
        /// field that changed.
        /// </summary>
        private void ExecuteMyAsynModel(PropertyChangedEventArgs e)
        {
            if (!flagRegistration)
            {
                // BeginInvoke returns at once and CallbackMyAsyncModelPropertyChanged runs on the
                // worker thread when the check ends.
                _myAsyncModelPropertyChanged.BeginInvoke(e, CallbackMyAsyncModelPropertyChanged, null);
            }

            string workNumberProp = GetPropertyName<CarOperation>(x => x.WorkNumber);
            string transmissionNumberProp = GetPropertyName<CarOperation>(x => x.TransmissionNumber);
            string engineNumberProp = GetPropertyName<CarOperation>(x => x.EngineNumber);
            string mainAxleNumberProp = GetPropertyName<CarOperation>(x => x.MainAxleNumber);
            string otherAxleNumbersProp = GetPropertyName<CarOperation>(x => x.OtherAxleNumbers);

            string loading = "Загрузка...";

            if (e.PropertyName == workNumberProp)
            {
                _view.ShowAggregateToolTip(loading, AggregateTypeConsts.Work);
            }
            else if (e.PropertyName == transmissionNumberProp)
            {
                _view.ShowAggregateToolTip(loading, AggregateTypeConsts.Transmission);
            }
            else if (e.PropertyName == engineNumberProp)
            {
                _view.ShowAggregateToolTip(loading, AggregateTypeConsts.Engine);
            }
            else if (e.PropertyName == mainAxleNumberProp)
            {
                _view.ShowAggregateToolTip(loading, AggregateTypeConsts.MainAxle);
            }
            else if (e.PropertyName == otherAxleNumbersProp)
            {
                _view.ShowAggregateToolTip(loading, AggregateTypeConsts.OtherAxles);
            }
        }

        private void CallbackMyAsyncModelPropertyChanged(IAsyncResult result)
        {
            try
            {
                // EndInvoke rethrows any exception from the check into the catch block. The flag
                // is set only on success and is left unchanged when the check fails.
                _myAsyncModelPropertyChanged.EndInvoke(result);
                flagExecuteMyAsynModel = true;
            }
            catch (Exception ex)
            {
                ShowCheckFailure(uiContext, ex);
            }
        }
        
        /// <summary>
        /// Handles every model property change: the aggregate-number check comes first, then the
        /// empowered-document and category handlers, each of which filters by property name itself.
        /// Any exception from the three is shown in a message box and does not leave the handler.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                string workNumberProp = GetPropertyName<CarOperation>(x => x.WorkNumber);
                string transmissionNumberProp = GetPropertyName<CarOperation>(x => x.TransmissionNumber);
                string engineNumberProp = GetPropertyName<CarOperation>(x => x.EngineNumber);
                string mainAxleNumberProp = GetPropertyName<CarOperation>(x => x.MainAxleNumber);
                string otherAxleNumbersProp = GetPropertyName<CarOperation>(x => x.OtherAxleNumbers);

                // For a property that is none of the five aggregates, aggregateNumber stays empty
                // rather than null, so IfAgregateNumberChanged is still called and filters the
                // name out itself.
                string aggregateNumber = string.Empty;

                if (e.PropertyName == workNumberProp)
                {
                    aggregateNumber = Model.WorkNumber;
                }
                else if (e.PropertyName == transmissionNumberProp)
                {
                    aggregateNumber = Model.TransmissionNumber;
                }
                else if (e.PropertyName == engineNumberProp)
                {
                    aggregateNumber = Model.EngineNumber;
                }
                else if (e.PropertyName == mainAxleNumberProp)
                {
                    aggregateNumber = Model.MainAxleNumber;
                }
                else if (e.PropertyName == otherAxleNumbersProp)
                {
                    aggregateNumber = Model.OtherAxleNumbers;
                }

                // A null value, or the marker in any case and spacing, skips the check: "Не
                // учитывается" becomes "НЕ УЧИТЫВАЕТСЯ" in upper case and "НЕУЧИТЫВАЕТСЯ" once
                // spaces are removed, which matches.
                if (aggregateNumber != null && aggregateNumber.ToUpperInvariant().Replace(" ", "") != "НЕУЧИТЫВАЕТСЯ")
                {
                    IfAgregateNumberChanged(e);
                }

                // These two run on every property change, aggregate fields included.
                IfEmpoweredChanged(e);
                IfCategoryChanged(e);
            }
            catch (Exception ex)
            {
                _view.ShowMessage("Ошибка при проверке реквизитов машины. " + Environment.NewLine
                    + ExceptionHelper.GetFullMessage(ex), MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// The view-model's Category mirrors Model.Category.Code, or becomes null when the model
        /// has no category. It is refreshed only while CheckupTax is false, and OnPropertyChanged
        /// notifies the bound view after each assignment.
        /// </summary>
        private void IfCategoryChanged(PropertyChangedEventArgs e)
        {
            if ((e.PropertyName == GetPropertyName<Category>(x => x.Category) && CheckupTax == false))
            {
                if (Model.Category == null)
                {
                    Category = null;
                    OnPropertyChanged(() => Category);
                }
                if (Model.Category != null)
                {
                    Category = Model.Category.Code;
                    OnPropertyChanged(() => Category);
                }
            }
        }

        private void IfAgregateNumberChanged(PropertyChangedEventArgs e)
        {
            // While _isFound is true, aggregate changes start no check.
            if (_isFound == false)
            {
                string workNumberProp = GetPropertyName<CarOperation>(x => x.WorkNumber);
                string transmissionNumberProp = GetPropertyName<CarOperation>(x => x.TransmissionNumber);
                string engineNumberProp = GetPropertyName<CarOperation>(x => x.EngineNumber);
                string mainAxleNumberProp = GetPropertyName<CarOperation>(x => x.MainAxleNumber);
                string otherAxleNumbersProp = GetPropertyName<CarOperation>(x => x.OtherAxleNumbers);

                if (e.PropertyName == workNumberProp ||
                    e.PropertyName == transmissionNumberProp ||
                    e.PropertyName == engineNumberProp ||
                    e.PropertyName == mainAxleNumberProp ||
                    e.PropertyName == otherAxleNumbersProp)
                {
                    // The flag is set before the check starts; the model callback sets it again on
                    // success.
                    if (flagExecuteMyAsynModel == false) { flagExecuteMyAsynModel = true; }

                    ExecuteMyAsynModel(e);
                }
            }
        }

        /// <summary>
        /// A change of the empowered person's document type empties its number, issuer and issue
        /// date so values from the old type do not carry over. The view's input mask is then
        /// updated after a type change or a change to any of those three fields.
        /// </summary>
        private void IfEmpoweredChanged(PropertyChangedEventArgs e)
        {
            if (e.PropertyName == GetPropertyName<IdentityDocumentType>(x => x.EmpoweredIdentityDocumentType) && Model != null)
            {
                Model.EmpoweredIdentityDocumentNumber = string.Empty;
                Model.EmpoweredIdentityDocumentIssued = string.Empty;
                Model.EmpoweredIdentityDocumentIssueDate = null;
            }

            if (e.PropertyName == GetPropertyName<IdentityDocumentType>(x => x.EmpoweredIdentityDocumentType)
                || e.PropertyName == GetPropertyName<string>(x => x.EmpoweredIdentityDocumentIssued)
                || e.PropertyName == GetPropertyName<DateTime?>(x => x.EmpoweredIdentityDocumentIssueDate)
                || e.PropertyName == GetPropertyName<string>(x => x.EmpoweredIdentityDocumentNumber))
            {
                if (Model != null)
                {
                    // The mask is updated after the clearing above, so after a type change it
                    // applies to the emptied fields.
                    _view.UpdateMaskEmpoweredIdentityDocument();
                }
            }
        }
        
        #endregion
    }
}
