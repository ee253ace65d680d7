/*
 * Checks the aggregate number fields of a car operation (work, transmission, engine, main axle and
 * other axles) against stored records and reacts in the view by asking the user, opening the
 * matching edit form or showing a tooltip. It also fills the mark-dependent reference lists,
 * switches paid actions, tests the trailer and electric-motor cases and validates the presented
 * SVR document. CheckResultCar first calls CheckCarOperation, which runs the lookup in its own
 * UnitOfWork. Only when that lookup finds nothing does CheckResultCar try the archive
 * re-registration path or show a "nothing found" tooltip. Dialogs and form openings go through the
 * synchronous uiContext.Send, and model updates after re-registration go through
 * Dispatcher.Invoke.
 */
namespace IS.DaldeNia.UI.Registration.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Data;

    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.Core.Data.Consts;
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.DAL.NSI;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.Platform.DAL.Common;
    using IS.DaldeNia.Platform.Core.Data;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Registration.Views;
    using IS.DaldeNia.Platform.Common;

    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        /// <summary>
        /// Handles a change to one aggregate number property, using e.PropertyName to decide which
        /// field and which tooltip target apply. It has three exclusive outcomes: a record was
        /// matched, the archive check for the work number, or the "nothing found" tooltip. The
        /// archive check and the tooltip branch are reached only when CheckCarOperation returns
        /// null.
        /// </summary>
        private void CheckResultCar(System.ComponentModel.PropertyChangedEventArgs e)
        {
            string workNumberProperty = GetPropertyName((CarOperation x) => x.WorkNumber);
            string transmissionNumberProperty = GetPropertyName((CarOperation x) => x.TransmissionNumber);
            string engineNumberProperty = GetPropertyName((CarOperation x) => x.EngineNumber);
            string mainAxleNumberProperty = GetPropertyName((CarOperation x) => x.MainAxleNumber);
            string otherAxleNumbersProperty = GetPropertyName((CarOperation x) => x.OtherAxleNumbers);
            // One text is shared by the archive path and the not-found branch, so both show the
            // same tooltip.
            string messageSearchPattern = "Ничего не найдено";

            // CheckCarOperation may already have shown a Yes/No dialog and opened a form before
            // this returns. A non-null result means a matching record exists.
            var model = CheckCarOperation(e.PropertyName);
            if (model != null)
            {
                // A match leads to further action here only when this option is on and the match
                // is a Stealing record. Any other match, or the option being off, ends the method
                // with no tooltip, because the else-if branches below are skipped whenever model
                // is non-null.
                if (Platform.DAL.Common.Options.CheckRegistrationOrChange)
                    if (model is Stealing)
                    {
                        // Each comparison also needs _view. If no listed property matches, no
                        // tooltip is shown, but the field below is still cleared.
                        if (e.PropertyName == workNumberProperty && _view != null)
                            _view.ShowAggregateToolTip(
                                String.Format("Машина с заводским номером {0} числится в угоне",
                                              Model.WorkNumber), AggregateTypeConsts.Work);
                        else if (e.PropertyName == transmissionNumberProperty && _view != null)
                            _view.ShowAggregateToolTip(
                                String.Format("Машина с номером КПП {0} числится в угоне", Model.TransmissionNumber),
                                AggregateTypeConsts.Transmission);
                        else if (e.PropertyName == engineNumberProperty && _view != null)
                            _view.ShowAggregateToolTip(
                                String.Format("Машина с номером двигателя {0} числится в угоне",
                                              Model.EngineNumber), AggregateTypeConsts.Engine);
                        else if (e.PropertyName == mainAxleNumberProperty && _view != null)
                            _view.ShowAggregateToolTip(
                                String.Format("Машина с номером осн. моста {0} числится в угоне",
                                              Model.MainAxleNumber), AggregateTypeConsts.MainAxle);
                        else if (e.PropertyName == otherAxleNumbersProperty && _view != null)
                            _view.ShowAggregateToolTip(
                                String.Format("Машина с номером доп. моста {0} числится в угоне",
                                              Model.OtherAxleNumbers), AggregateTypeConsts.OtherAxles);
                        // _isFound is true only for the moment the matched field is cleared to
                        // null through reflection, and it is reset before returning. Other code
                        // reading the flag therefore sees true only during that set.
                        _isFound = true;
                        if (Model != null)
                            Model.GetType().GetProperty(e.PropertyName).SetValue(Model, null, null);
                        _isFound = false;
                        return;
                    }
            }
            else if (!_reregistration && e.PropertyName == workNumberProperty &&
                     executeType != ExecuteType.Registration)
            {
                // The archive lookup runs only for the work number, outside registration mode, and
                // only until a re-registration has started. Any exception thrown inside it is
                // caught below and shown to the user.
                try
                {
                    object o = null;
                    if (Model != null)
                    {
                        using (UnitOfWork uow = new UnitOfWork(false))
                        {
                            // A separate UnitOfWork(false) is opened and disposed around this
                            // single query. The result is then used after that scope has closed.
                            o = new CarOperationDAO(uow).CheckWorkNumberOnArchive(Model.WorkNumber);
                        }
                        // Проверяем если найденная машина, не текущая

                        if (Model != null && o != null && ((o as CarView).Id != Model.Id) && _view != null)
                        {
                            // mbResult starts as No. SynchronizationContext.Send blocks until the
                            // dialog returns, so the value is read only after the user has
                            // answered.
                            System.Windows.MessageBoxResult mbResult = System.Windows.MessageBoxResult.No;
                            uiContext.Send(
                                _ =>
                                mbResult =
                                _view.ShowMessage(
                                    "Машина с таким заводским номером найдена в архиве. Выполнить перерегистрацию?",
                                    System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning), null);
                            if (mbResult == System.Windows.MessageBoxResult.Yes)
                            {
                                if (o is CarView)
                                {
                                    // Setting _reregistration stops this archive branch from
                                    // running again on later edits. flagRegistration stays true
                                    // until the dispatcher callback below clears it.
                                    _reregistration = true;
                                    flagRegistration = true;
                                    uiContext.Send(
                                        _ =>
                                        _view.CarInfoForm.Execute(ExecuteType.Update, o as CarView, null, null),
                                        null);
                                    // _isFound stays true while FillModelOnCarOperationId loads
                                    // the archived car's operation. It is cleared inside the
                                    // dispatcher callback, and only if Model is then non-null.
                                    _isFound = true;
                                    FillModelOnCarOperationId((o as CarView).Id);
                                    // Dispatcher.Invoke runs synchronously on the dispatcher
                                    // thread. It copies Mark and MarkOriginFactory from the loaded
                                    // car into the view model's own properties and marks the car
                                    // as a re-registration.
                                    Dispatcher.Invoke(new ThreadStart(() =>
                                    {
                                        if (Model != null)
                                        {
                                            _isFound = false;
                                            Model.Car.IsReregistration = true;
                                            this.Mark = Model.Car.Mark;
                                            this.MarkOriginFactory = Model.Car.MarkOriginFactory;
                                        }
                                        // flagRegistration is cleared even when Model turned out
                                        // null, so it never stays raised after the callback.
                                        flagRegistration = false;
                                    }));
                                }
                                else
                                    throw new NotSupportedException(
                                        string.Format("Неподдерживаемый тип элемента при проверке заводского номера по архиву: {0}",
                                                      o.GetType().Name));
                            }
                        }
                        else if (_view != null)
                        // Отображаем куда обратиться заёменщику, если ничего не найдено или найдена текущая ТС
                        {
                            // Reached when the archive returns nothing or returns the car being
                            // edited, since the Id comparison excludes the current record. A "No"
                            // answer to the dialog above shows nothing at all.
                            _view.ShowAggregateToolTip(messageSearchPattern, AggregateTypeConsts.Work);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during re-registration is shown to the user rather than
                    // rethrown. Like the other dialogs, it is shown through uiContext.
                    if (_view != null)
                        uiContext.Send(
                            _ =>
                            _view.ShowMessage("Ошибка при перерегистрации. " + Environment.NewLine + ExceptionHelper.GetFullMessage(ex), System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning), null);
                }
            }
            else if (model == null)
            {
                // Ничего не найдено. Отображаем куда обратиться заменщику
                if (e.PropertyName == workNumberProperty && _view != null)
                {
                    // The property checks are mutually exclusive. The first one that matches shows
                    // its tooltip and returns.
                    _view.ShowAggregateToolTip(messageSearchPattern, AggregateTypeConsts.Work);
                    return;
                }
                if (e.PropertyName == transmissionNumberProperty && _view != null)
                {
                    _view.ShowAggregateToolTip(messageSearchPattern, AggregateTypeConsts.Transmission);
                    return;
                }
                if (e.PropertyName == engineNumberProperty && _view != null)
                {
                    _view.ShowAggregateToolTip(messageSearchPattern, AggregateTypeConsts.Engine);
                    return;
                }
                if (e.PropertyName == mainAxleNumberProperty && _view != null)
                {
                    _view.ShowAggregateToolTip(messageSearchPattern, AggregateTypeConsts.MainAxle);
                    return;
                }
                if (e.PropertyName == otherAxleNumbersProperty && _view != null)
                {
                    _view.ShowAggregateToolTip(messageSearchPattern, AggregateTypeConsts.OtherAxles);
                }
            }
        }

        /// <summary>
        /// Runs CarDAO.CheckNumbers for Model.Car and returns true whenever a record object came
        /// back, whatever the user answers. needToClear ends false only for a CarView hit and stays
        /// true when nothing is found or Model is null. checkFailedMessage keeps the message text
        /// before the word "открыть", matched case-insensitively. For example, "Номер занят.
        /// Открыть карточку?" has the word at index 13, which yields "Номер занят. ". If the word
        /// is absent, or sits at index 0, the out value stays empty.
        /// </summary>
        private bool CheckCar(string propertyName, out string checkFailedMessage, out bool needToClear)
        {
            bool res = false;
            checkFailedMessage = string.Empty;
            string message = string.Empty;
            object o = null;
            needToClear = true;
            if (Model != null)
            {
                using (UnitOfWork uow = new UnitOfWork(false))
                {
                    o = new CarDAO(uow).CheckNumbers(Model.Car, propertyName, ref message);
                    if (o is CarView)
                        needToClear = false;
                    else
                        needToClear = true;
                    if (!String.IsNullOrEmpty(message))
                    {
                        // Lowercasing first lets the search match the word whatever its
                        // capitalisation.
                        var lastIndex = message.ToLower().IndexOf("открыть");
                        if ((lastIndex > 0))
                            checkFailedMessage = message.Substring(0, lastIndex);
                    }
                }
                // On a hit the DAO message is shown as a Yes/No question. "Yes" opens the edit
                // form for the record's type: a car, a theft record, a constraint register entry
                // or a theft special document. Any other type throws NotSupportedException.
                if (o != null)
                {
                    res = true;
                    if (_view != null)
                    {
                        System.Windows.MessageBoxResult mbResult = System.Windows.MessageBoxResult.No;
                        uiContext.Send(
                            _ =>
                            mbResult =
                            _view.ShowMessage(message, System.Windows.MessageBoxButton.YesNo,
                                              System.Windows.MessageBoxImage.Warning), null);
                        if (mbResult == System.Windows.MessageBoxResult.Yes)
                        {
                            if (o is CarView)
                            {
                                if (_view != null)
                                    uiContext.Send(
                                        _ => _view.CarInfoForm.Execute(ExecuteType.Update, o as CarView, null, null),
                                        null);
                            }
                            else if (o is Stealing)
                            {
                                if (_view != null)
                                    uiContext.Send(
                                        _ => _view.StealingEditForm.Execute(ExecuteType.Update, o as Stealing, null, null),
                                        null);
                            }
                            else if (o is CarConstraintRegister)
                            {
                                if (_view != null)
                                    uiContext.Send(
                                        _ =>
                                        _view.CarConstraintRegisterEditForm.Execute(ExecuteType.Update,
                                                                                    o as CarConstraintRegister, null, null), null);
                            }
                            else if (o is StealingSpecialDocument)
                            {
                                if (_view != null)
                                    uiContext.Send(
                                        _ =>
                                        _view.StealingSpecialDocumentEditForm.Execute(ExecuteType.Update,
                                                                                      o as StealingSpecialDocument, null, null), null);
                            }
                            else
                                throw new NotSupportedException(
                                    string.Format("Неподдерживаемый тип элемента при проверке номеров: {0}",
                                                  o.GetType().Name));
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(message))
                {
                    // With no record returned but a non-blank message, the message is only shown
                    // as an OK warning, and the method returns false.
                    if (_view != null)
                        uiContext.Send(
                            _ =>
                            _view.ShowMessage(message, System.Windows.MessageBoxButton.OK,
                                              System.Windows.MessageBoxImage.Warning), null);
                }
            }
            return res;
        }

        /// <summary>
        /// Same flow as CheckCar, but it checks the whole operation through CarOperationDAO, and
        /// only car and theft records can be opened. The found object is returned whatever the user
        /// answers, so CheckResultCar can go on to clear a field that matches a theft record.
        /// message is an out parameter, so it is always assigned before it is tested.
        /// </summary>
        private object CheckCarOperation(string propertyName)
        {
            string message;
            object o = null;
            if (Model != null)
            {
                using (UnitOfWork uow = new UnitOfWork(false))
                {
                    o = new CarOperationDAO(uow).CheckNumbers(Model, propertyName, out message, true);
                }
                if (o != null)
                {
                    if (_view != null)
                    {
                        System.Windows.MessageBoxResult mbResult = System.Windows.MessageBoxResult.No;
                        uiContext.Send(
                            _ =>
                            mbResult =
                            _view.ShowMessage(message, System.Windows.MessageBoxButton.YesNo,
                                              System.Windows.MessageBoxImage.Warning), null);
                        if (mbResult == System.Windows.MessageBoxResult.Yes)
                        {
                            if (o is CarView)
                            {
                                if (_view != null)
                                    uiContext.Send(
                                        _ => _view.CarInfoForm.Execute(ExecuteType.Update, o as CarView, null, null),
                                        null);

                            }
                            else if (o is Stealing)
                            {
                                if (_view != null)
                                    uiContext.Send(
                                        _ => _view.StealingEditForm.Execute(ExecuteType.Update, o as Stealing, null, null),
                                        null);
                            }
                            else
                                throw new NotSupportedException(
                                    string.Format("Неподдерживаемый тип элемента при проверке номеров: {0}",
                                                  o.GetType().Name));
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(message))
                {
                    if (_view != null)
                        uiContext.Send(
                            _ =>
                            _view.ShowMessage(message, System.Windows.MessageBoxButton.OK,
                                              System.Windows.MessageBoxImage.Warning), null);
                }
            }
            return o;
        }

        /// <summary>
        /// With region option 69 equal to "1", IsGetMoneyByChagePSM is switched on when there is no
        /// PSM special document and switched off when there is one. With any other value of that
        /// option, the flag is left as it was.
        /// </summary>
        private void PsmPaidActionChanged()
        {
            if (!PsmSpecialDocument.HasSpecialDocument)
            {
                if (GetDAO<RegionOptionDAO>().Get(69L).ValueData == "1" &&
                    !IsGetMoneyByChagePSM && GetDAO<RegionOptionDAO>().Get(69L).ValueData == "1")
                {
                    IsGetMoneyByChagePSM = true;
                }
            }
            else
            {
                if (GetDAO<RegionOptionDAO>().Get(69L).ValueData == "1" && IsGetMoneyByChagePSM && GetDAO<RegionOptionDAO>().Get(69L).ValueData == "1")
                {
                    IsGetMoneyByChagePSM = false;
                }
            }

            // The paid action list is rebuilt on every call, even when the flag did not change.
            RefreshPaidActionCollection();
        }

        /// <summary>
        /// Заполнение справочников
        /// </summary>
        /// <param name="mark">Марка ТС</param>
        private void FillCollections(Mark mark)
        {
            // Loads the origin factories for the given mark. The factory currently held in
            // _markOriginFactory is reloaded by Id and appended if it is missing, but only when
            // its mark equals the car's mark. This keeps the current selection among the items in
            // the bound collection.
            MarkOriginFactory mof = null;

            List<MarkOriginFactory> lst = GetDAO<MarkOriginFactoryDAO>().Get(mark);
            if (_markOriginFactory != null && _markOriginFactory.Mark != null && Model.Car.Mark != null && _markOriginFactory.Mark.Id == Model.Car.Mark.Id)
            {
                mof = GetDAO<MarkOriginFactoryDAO>().GetById(_markOriginFactory.Id);
                if (lst.FirstOrDefault(x => x.Id == mof.Id) == null) lst.Add(mof);
                lst.OrderBy(x => x.OriginFactory.Name);
            }
            CollectionHelper.Refresh(MarkOriginFactoryCollection, lst);
            // Engine models for the same mark are loaded as they are, with no handling of the
            // current selection.
            List<MarkEngineModel> modellst = GetDAO<MarkEngineModelDAO>().Get(mark);
            CollectionHelper.Refresh(MarkEngineModelCollection, modellst);
        }

        /// <summary>
        /// Loads the certificates of the given factory. The certificate held in
        /// _markOriginFactoryCertificate is reloaded and appended if missing, provided its
        /// factory's mark equals the car's mark, so the current selection stays in the list.
        /// </summary>
        private void FillCollections(MarkOriginFactory markOriginFactory)
        {
            MarkOriginFactoryCertificate mofc = null;

            List<MarkOriginFactoryCertificate> lst = GetDAO<MarkOriginFactoryCertificateDAO>().Get(markOriginFactory);

            if (_markOriginFactoryCertificate != null && Model.Car.Mark != null && _markOriginFactoryCertificate.MarkOriginFactory != null &&
                _markOriginFactoryCertificate.MarkOriginFactory.Mark != null && _markOriginFactoryCertificate.MarkOriginFactory.Mark.Id == Model.Car.Mark.Id)
            {
                mofc = GetDAO<MarkOriginFactoryCertificateDAO>().GetById(_markOriginFactoryCertificate.Id);
                if (lst.FirstOrDefault(x => x.Id == mofc.Id) == null) lst.Add(mofc);
                lst.OrderBy(x => x.Certificate);
            }
            CollectionHelper.Refresh(MarkOriginFactoryCertificateCollection, lst);
        }

        /// <summary>
        /// Adds one PaidAction for each type the model does not yet have, copying the type's Price,
        /// Id and KBK. Types already present are skipped.
        /// </summary>
        private void AddPaydaction(List<PaidActionType> paydactionTypeList)
        {
            foreach (var pat in paydactionTypeList)
            {
                if (ModelHasNoPaidaction(pat))
                    AddPaidAction(new PaidAction() { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
            }
        }

        private bool ModelHasNoPaidaction(PaidActionType pat)
        {
            // Returns true when no paid action of this type exists, which includes an empty
            // PaidAction list.
            return Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0;
        }

        private void DeletePaydactionGrz(List<PaidActionType> paydactionTypeList)
        {
            foreach (var pat in paydactionTypeList)
            {
                // Only the first paid action of each type is removed from the local set. Types
                // with no matching action are skipped.
                var deletePaidAction = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                if (deletePaidAction != null)
                    GetDAO<PaidActionDAO>().DeleteFromLocal(deletePaidAction);
            }
        }

        private bool isElectricMotor()
        {
            return (Model.EngineType_Id == 2L);
        }

        /// <summary>
        /// Returns true when the mark group's own Id, or its direct parent's Id, is 3, 4 or 10. For
        /// example, a group with Id 7 and parent 4 gives true. Only one parent level is checked,
        /// and a null MarkGroup gives false.
        /// </summary>
        private bool isTrailer()
        {
            if (MarkGroup != null)
            {
                var idMarkGroup = MarkGroup.Id;
                var parentIdMarkGroup = MarkGroup.ParentMarkGroup_Id;
                if (idMarkGroup != 3L &&
                    idMarkGroup != 4L &&
                    idMarkGroup != 10L &&
                    parentIdMarkGroup != 3L &&
                    parentIdMarkGroup != 4L &&
                    parentIdMarkGroup != 10L)
                    return false;
                return true;
            }
            return false;
        }

        protected override void LoadData()
        {
            // The three mark-dependent lists start empty and are filled later by the
            // FillCollections overloads once a mark or factory is chosen.
            MarkEngineModelCollection = new RangeListCollectionView(new List<MarkEngineModel>());

            MarkOriginFactoryCollection = new RangeListCollectionView(new List<MarkOriginFactory>());

            MarkOriginFactoryCertificateCollection = new RangeListCollectionView(new List<MarkOriginFactoryCertificate>());

            // Category, special note and identity document type lists are loaded in full, each
            // with a single GetAll call.
            CategoryCollection = new RangeListCollectionView(GetDAO<CategoryDAO>().GetAll());

            CarSpecialNoteCollection = new RangeListCollectionView(GetDAO<CarSpecialNoteDAO>().GetAll());

            IdentityDocumentTypeCollection = new ListCollectionView(GetDAO<IdentityDocumentTypeDAO>().GetAll()); 
        }

        /// <summary>
        /// Has two modes. When SvrIssueNotRequired is set, the check passes if Car.CheckSVR()
        /// succeeds or any SVR-type operation special document exists. Otherwise it needs the first
        /// SVR-type document to have a non-empty block series and a Number value. For example,
        /// series "AB" with a null Number fails. Both failure paths give the same message.
        /// </summary>
        private bool CheckSvr(out string message)
        {
            message = string.Empty;
            if (SvrIssueNotRequired)
            {
                if (Model.Car.CheckSVR() || Model.OperationSpecialDocument.Any(x => x.SpecialDocumentType_Id == IS.DaldeNia.Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Svr))
                {
                    return true;
                }
                message = "Не заполнено предъявленное СВР ТС.";
                return false;
            }
            // The null-conditional chain yields null when there is no SVR-type document or that
            // document has no SpecialDocument.
            var sdocSvr = Model.OperationSpecialDocument.FirstOrDefault(x => x.SpecialDocumentType_Id == IS.DaldeNia.Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Svr)?.SpecialDocument;
            // A null document or block gives a null series, so the && stops before Number is read,
            // and the check fails.
            if (!string.IsNullOrEmpty(sdocSvr?.SpecialDocumentBlock?.Serie) && sdocSvr.Number.HasValue)
            {
                return true;
            }
            message = "Не заполнено предъявленное СВР ТС.";
            return false;
        }
    }
}
