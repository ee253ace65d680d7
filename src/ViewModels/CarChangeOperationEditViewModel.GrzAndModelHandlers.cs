/*
 * Handles the GRZ and aggregate-number side of the car change operation editor. The
 * NotStandartGrz, IsReissueGRZ, IsGetMoneyReissueGRZ and IsIssueGRZWithMembrane flags switch the
 * GRZ input mask or add and remove matching fees in Model.PaidAction, then refresh the displayed
 * fee list. These setters read each other's state, so the order in which they run decides which
 * fees end up on the operation. Model_PropertyChanged reacts to edits of aggregate numbers,
 * category, operation date and empowered-person document fields with number checks, tooltips and
 * date validation on the view. A CarView snapshot is cached and refilled from the model and the
 * PSM, SVR and GRZ special documents on every read.
 */
using System.ComponentModel;
using IS.DaldeNia.BLL.Operation;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.BLL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Registration.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Platform.Core.Data;
using DevExpress.XtraEditors.Controls;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarChangeOperationEditViewModel
        : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        #region Свойства
        /// <summary>
        /// Overrides the base value with a fixed 50 for this editor.
        /// </summary>
        public override int LengthPaidActionsString
        {
            get { return 50; }
        }

        /// <summary>
        /// Parent operation, passed to the operation date check and to the reissued GRZ subtype
        /// lookup; when it is null the lookup receives a null id.
        /// </summary>
        public CarOperation Parent
        {
            get;
            set;
        }

        public bool NotStandartGrz
        {
            get { return _notStandartGrz; }
            set
            {
                // True removes the input mask from the GRZ field on the view and false applies it
                // again; the view is switched before the field is stored and the change is
                // announced.
                if (value == true)
                {
                    _view.DeleteMaskFromGrz();
                }
                else
                {
                    _view.SetMaskToGrz();
                }
                _notStandartGrz = value;
                OnPropertyChanged(() => NotStandartGrz);
            }
        }

        public bool IsReissueGRZ
        {
            get { return _isReissueGRZ; }
            set
            {
                // Turning reissue off clears the reissued GRZ text, and setting
                // IsGetMoneyReissueGRZ to false deletes every reissue fee from the operation.
                if (!value)
                {
                    Model.ReissueGRZ = null;
                    IsGetMoneyReissueGRZ = false;
                }
                // Runs before HasSpecialDocument and _isReissueGRZ are updated, so the membrane
                // setter still sees the old state; if a GRZ document was present and reissue was
                // off, it puts the plain issue fees back.
                IsIssueGRZWithMembrane = false;
                // Reissue and a separate GRZ special document exclude each other: reissue on
                // unticks and locks the document, reissue off ticks and unlocks it. No change
                // notification is raised for IsReissueGRZ itself.
                GrzSpecialDocument.HasSpecialDocument = !value;
                GrzSpecialDocument.IsEnabled = !value;
                _isReissueGRZ = value;
            }
        }
        /// <summary>
        /// Принятие платного действия за переоформление номера
        /// </summary>
        public bool IsGetMoneyReissueGRZ
        {
            get
            {
                return _isGetMoneyReissueGRZ;
            }
            set
            {
                // Loads the fee types tied to the reissue action type; the list can hold several
                // types, and each is added or removed on its own below.
                var issuedGrzPaidActions = GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeReissueGRZ().Value);
                foreach (var pat in issuedGrzPaidActions)
                {
                    // Adds each reissue fee type only if the operation has no fee of that type
                    // yet, so repeated toggling never creates duplicates. When the value is false,
                    // the else branch tries to delete it. Setting true when a fee already exists
                    // keeps that fee.
                    if (value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                    {
                        AddPaidAction(new PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                    }
                    else if (!value)
                    {
                        // Removes only the first fee of each type found on the operation.
                        var paidActionToRemove = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                        if (paidActionToRemove != null)
                        {
                            GetDAO<PaidActionDAO>().DeleteFromLocal(paidActionToRemove);
                        }
                    }
                }
                // The field is stored only after the fees are changed, and the refresh makes the
                // fee list on screen match Model.PaidAction.
                _isGetMoneyReissueGRZ = value;
                RefreshPaidActionCollection();
                OnPropertyChanged(() => IsGetMoneyReissueGRZ);
            }
        }

        public bool IsIssueGRZWithMembrane
        {
            get { return _isIssueGRZWithMembrane; }
            set
            {
                // Two fee type lists: issue with membrane and plain issue. Enabling the membrane
                // option swaps one set for the other.
                var allIssueGrzWithMembrane = GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.IssueGrzWithMembrane); //Получаем "Принятие заявления и вводимой информации по выдаче ГРЗ с мембраной"
                var allIssueGrz = GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.IssueGrz); // Получение (выдачи или продажа) выдачи ГРЗ без мембраны );
                if (value)
                {
                    // Membrane is allowed only when a GRZ special document exists or the GRZ is
                    // reissued; the plain issue fees are removed and the membrane fees are added
                    // without duplicates.
                    if (GrzSpecialDocument.HasSpecialDocument || IsReissueGRZ)
                    {
                        DeletePaydaction(allIssueGrz); //Удаляем старые паи "Принятие заявления и вводимой информации по выдаче ГРЗ"
                        AddPaydactionGRZMembrana(allIssueGrzWithMembrane); //Добавялем новые "Принятие заявления и вводимой информации по выдаче ГРЗ с мембраной"
                    }
                    else
                    {
                        // With neither a GRZ document nor a reissue, leftover membrane fees are
                        // removed; HasSpecialDocument is false here, so the inner branch adds
                        // nothing and the request is refused.
                        DeletePaydaction(allIssueGrzWithMembrane);
                        if (GrzSpecialDocument.HasSpecialDocument)
                        {
                            AddPaydactionGrz(allIssueGrz);
                        }
                    }

                }
                else
                {
                    // Turning the option off removes the membrane fees and, when a GRZ document
                    // exists, restores the plain issue fees, which AddPaydactionGrz skips during a
                    // reissue.
                    DeletePaydaction(allIssueGrzWithMembrane); //Удаляем старые паи "Принятие заявления и вводимой информации по выдаче ГРЗ с мембраной"
                    if (GrzSpecialDocument.HasSpecialDocument)
                    {
                        AddPaydactionGrz(allIssueGrz);
                    }
                }
                // Stores the value only when it is false or allowed. Example: value true with no
                // document and no reissue leaves the field unchanged and skips the refresh.
                if ((GrzSpecialDocument.HasSpecialDocument || IsReissueGRZ) || !value)
                {
                    _isIssueGRZWithMembrane = value;
                    RefreshPaidActionCollection();
                }
                // Raised in every case, so bindings read back the stored value and a refused tick
                // box returns to it.
                OnPropertyChanged(() => IsIssueGRZWithMembrane);
            }
        }

        /// <summary>
        /// Adds each plain GRZ issue fee type that is missing, and none at all while the GRZ is
        /// being reissued.
        /// </summary>
        private void AddPaydactionGrz(List<PaidActionType> allIssueGrz)
        {
            foreach (var pat in allIssueGrz)
            {
                if (!IsReissueGRZ && ModelHasNoPaydaction(pat))
                {
                    AddPaidAction(new PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                }
            }
        }

        /// <summary>
        /// Adds each membrane fee type not yet present; unlike AddPaydactionGrz it does not look at
        /// IsReissueGRZ.
        /// </summary>
        private void AddPaydactionGRZMembrana(List<PaidActionType> allIssueGrzWithMembrane)
        {
            foreach (var pat in allIssueGrzWithMembrane)
            {
                if (ModelHasNoPaydaction(pat))
                {
                    AddPaidAction(new PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                }
            }
        }

        /// <summary>
        /// For each given fee type removes the first matching fee from the operation; types with no
        /// fee are skipped.
        /// </summary>
        private void DeletePaydaction(List<PaidActionType> IssuedGrzList)
        {
            foreach (var pat in IssuedGrzList)
            {
                var paidActionToRemove = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                if (paidActionToRemove != null)
                {
                    GetDAO<PaidActionDAO>().DeleteFromLocal(paidActionToRemove);
                }
            }
        }

        /// <summary>
        /// True when the operation has no fee of the given type; used to avoid duplicate fees.
        /// </summary>
        private bool ModelHasNoPaydaction(PaidActionType pat)
        {
            return Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0;
        }
        #endregion

        public List<AggregateType> AggregateTypeList { get; set; }

        public List<AggregateDocumentType> AggregateDocumentTypeList { get; set; }

        /// <summary>
        /// Builds a new RepeaterList over Model.AggregateDocument and its DAO on every read;
        /// nothing is cached.
        /// </summary>
        public RepeaterList<AggregateDocument> AggregateDocuments
        {
            get
            {
                return new RepeaterList<AggregateDocument>(Model.AggregateDocument, GetDAO<AggregateDocumentDAO>());
            }
        }

        public List<SubmittedDocumentType> SubmittedDocumentTypeList { get; set; }

        public RepeaterList<SubmittedDocument> SubmittedDocuments
        {
            get
            {
                // Same as AggregateDocuments: a fresh wrapper over Model.SubmittedDocument on
                // every read.
                return new RepeaterList<SubmittedDocument>(Model.SubmittedDocument, GetDAO<SubmittedDocumentDAO>());
            }
        }

        private CarSpecialProduction CarSpecialProduction
        {
            get
            {
                // используем старую ленивую загрузку
                if (_carSpecialProduction == null)
                {
                    GetCarSpecialDocuments();
                }
                return _carSpecialProduction;
            }
            set { _carSpecialProduction = value; }
        }

        private CarView CarAsView
        {
            get
            {
                // Reloads from the DAO when nothing is cached or _isModelChanged is set; otherwise
                // the cached view is reused. In both cases GetCarAsView overwrites its fields from
                // the current model.
                if (_carAsView == null || _isModelChanged)
                {
                    GetCarAsView(existsView: false);
                }
                else
                {
                    GetCarAsView(existsView: true);
                }

                return _carAsView;
            }
        }

        private CarView CarAsViewWithCheck
        {
            get
            {
                // Returns null when IsValidate fails, so callers must expect null.
                if (IsValidate())
                {
                    return CarAsView;
                }
                return null;
            }
        }

        #region Обработчики событий
        private void GetCarSpecialDocuments()
        {
            CarViewDAO carViewDAO = GetDAO<CarViewDAO>();

            // Requires Model.Car_Id to have a value; reading Value on an empty nullable throws
            // InvalidOperationException.
            CarSpecialProduction = carViewDAO.GetCarSpecialProduction(Model.Car_Id.Value);
        }

        /// <summary>
        /// existsView false fetches a fresh CarView by car id and caches it; true reuses the cached
        /// one. Both paths then copy the model and special document data into it.
        /// </summary>
        private void GetCarAsView(bool existsView)
        {
            CarView carAsView;
            if (!existsView)
            {
                carAsView = GetDAO<CarViewDAO>().GetByCarId(Model.Car_Id.Value);
                this._carAsView = carAsView;
            }
            else
            {
                carAsView = this._carAsView;
            }

            // информация о машине
            carAsView.InspectorName = (Model.Inspector ?? Current.Inspector).InitialsName;
            carAsView.Inspectorate = (Model?.Inspector?.Inspectorate ?? Current.Inspectorate).LongPrintName;
            carAsView.MarkGroupName = Model.Car.Mark.MoverTypeName;
            carAsView.EngineNumber = Model.EngineNumber;
            carAsView.WorkNumber = Model.WorkNumber;
            carAsView.TransmissionNumber = Model.TransmissionNumber;
            carAsView.MainAxleNumber = Model.MainAxleNumber;
            carAsView.OtherAxleNumbers = Model.OtherAxleNumbers;
            carAsView.Color = Model.Color;
            carAsView.ChangeDate = Model.OperationDate;
            carAsView.Category = Model.Category != null ? Model.Category.Code : string.Empty;
            carAsView.EngineModel = Model.EngineModelName;
            carAsView.EnginePowerLS = Model.EnginePowerLS;
            carAsView.EnginePowerKW = Model.EnginePowerKW;
            carAsView.EngineVolume = Model.EngineVolume;
            carAsView.MaxAdmissibleMass = Model.MaxAdmissibleMass;
            // паспорт
            carAsView.CurrentPsm = PsmSpecialDocument?.SpecialDocument?.SerieNumber;
            carAsView.PsmSerie = PsmSpecialDocument?.SpecialDocument?.SpecialDocumentBlock?.Serie;
            carAsView.PsmNumber = PsmSpecialDocument?.SpecialDocument?.Number;
            // осмотр транспортного средства
            carAsView.SpecialNotes = Model.SpecialNotes;
            // свидетельство о регистрации ТС
            carAsView.SvrNotes = Model.SvrNotes;
            carAsView.ChangeReason = Model.ChangeReason;
            carAsView.SvrSerie = SvrSpecialDocument?.SpecialDocument?.SpecialDocumentBlock?.Serie;
            carAsView.SvrNumber = SvrSpecialDocument?.SpecialDocument?.Number;
            // SvrIssue is set only when the operation's inspector has an inspectorate; otherwise
            // the view keeps its earlier value.
            if (Model.Inspector != null && Model.Inspector.Inspectorate != null)
            {
                carAsView.SvrIssue = Model.Inspector.Inspectorate.LongPrintName;
            }
            // грз
            if (GrzSpecialDocument != null && GrzSpecialDocument.HasSpecialDocument)
            {
                carAsView.GrzSerie = GrzSpecialDocument.SpecialDocument?.SpecialDocumentBlock?.Serie;
                carAsView.GrzNumber = GrzSpecialDocument.SpecialDocument?.Number;
                carAsView.GrzRegion = GrzSpecialDocument.SpecialDocument?.SpecialDocumentBlock?.InternalSubtype?.Code;
                carAsView.SubtypeType = GrzSpecialDocument.Subtype?.SubtypeType;
            }
            else if(!string.IsNullOrWhiteSpace(Model.ReissueGRZ))
            {
                carAsView.GrzSerie = Model.ReissueGRZSerie;
                carAsView.GrzNumber = Model.ReissueGRZNumber;
                carAsView.GrzRegion = Model.ReissueGRZCode;
                // The subtype for a reissued GRZ is looked up by the operation id and the parent
                // operation id.
                carAsView.SubtypeType = new OperationSpecialDocumentBLL(Current.UserRights, _context).GetSubtypeGRZByOperation(Model.Id, Parent?.Id);
            }
            else
            {
                carAsView.GrzSerie = String.Empty;
                carAsView.GrzNumber = null;
                carAsView.GrzRegion = null;
                carAsView.SubtypeType = null;
            }
            // сведения о собственнике
            if (Model.Car.OwnershipDocument.Count > 0)
            {
                carAsView.OwnershipDocument = String.Format("{0} {1} от {2:dd.MM.yyyy}",
                                                           Model.Car.OwnershipDocument.First().OwnershipDocumentTypeName,
                                                           Model.Car.OwnershipDocument.First().Number,
                                                           Model.Car.OwnershipDocument.First().IssueDate).Replace("  ", " ");
            }
            else if(Model.Car.Leasing != null)
            {
                carAsView.OwnershipDocument = String.Format("Договор лизинга {0}", Model.Car.Leasing.ContractNumber);
            }
        }
        #endregion

        #region Обработчики событий модели

        /// <summary>
        /// Handles edits of the five aggregate number properties, Category and OperationDate, then
        /// passes every change on to IfEmpoweredChanged.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string workNumber = GetPropertyName((CarOperation x) => x.WorkNumber);
            string transmissionNumber = GetPropertyName((CarOperation x) => x.TransmissionNumber);
            string engineNumber = GetPropertyName((CarOperation x) => x.EngineNumber);
            string mainAxleNumber = GetPropertyName((CarOperation x) => x.MainAxleNumber);
            string otherAxleNumbers = GetPropertyName((CarOperation x) => x.OtherAxleNumbers);
            // Stays empty for properties that are not aggregate numbers, so they still pass the
            // null check below; it is null only when a number property itself was cleared.
            string currentNumber = string.Empty;

            if (e.PropertyName == workNumber)
            {
                currentNumber = Model.WorkNumber;
            }
            else if (e.PropertyName == transmissionNumber)
            {
                currentNumber = Model.TransmissionNumber;
            }
            else if (e.PropertyName == engineNumber)
            {
                currentNumber = Model.EngineNumber;
            }
            else if (e.PropertyName == mainAxleNumber)
            {
                currentNumber = Model.MainAxleNumber;
            }
            else if (e.PropertyName == otherAxleNumbers)
            {
                currentNumber = Model.OtherAxleNumbers;
            }

            // A number equal to the literal НЕ УЧИТЫВАЕТСЯ, in any letter case, skips all checks,
            // including IfEmpoweredChanged.
            if (!string.IsNullOrWhiteSpace(currentNumber) && currentNumber.ToUpperInvariant() == "НЕ УЧИТЫВАЕТСЯ")
            {
                return;
            }

            // _isFound blocks re-entry while this handler clears a number itself, and a null
            // number is not checked.
            if (!_isFound && currentNumber != null)
            {
                var toolTipMessage = "Ничего не найдено";

                // When CheckupTax is false, a category change copies the category code into the
                // Category property.
                if (e.PropertyName == GetPropertyName((CarOperation x) => x.Category)
                    && this.CheckupTax == false
                    && Model != null
                    && Model.Category != null)
                {
                    Category = Model.Category.Code;
                    OnPropertyChanged(() => Category);
                }

                if (e.PropertyName == GetPropertyName((CarOperation x) => x.WorkNumber)
                    || e.PropertyName == GetPropertyName((CarOperation x) => x.TransmissionNumber)
                    || e.PropertyName == GetPropertyName((CarOperation x) => x.EngineNumber)
                    || e.PropertyName == GetPropertyName((CarOperation x) => x.MainAxleNumber)
                    || e.PropertyName == GetPropertyName((CarOperation x) => x.OtherAxleNumbers))
                {
                    // CheckCarOperation may already show dialogs; its result decides which tooltip
                    // appears.
                    object item = CheckCarOperation(e.PropertyName);

                    if (item != null)
                    {
                        // Only a match in the stealing records, with CheckRegistrationOrChange on,
                        // shows a tooltip naming the aggregate and clears the number; a matched
                        // CarView leads to no further action here.
                        if (Options.CheckRegistrationOrChange && item is IS.DaldeNia.Core.Data.Stealing)
                        {
                            if (e.PropertyName == GetPropertyName((CarOperation x) => x.WorkNumber))
                            {
                                _view.ShowAggregateToolTip(String.Format("Машина с заводским номером {0} числится в угоне", Model.WorkNumber.ToString()), AggregateTypeConsts.Work);
                            }
                            else if (e.PropertyName == GetPropertyName((CarOperation x) => x.TransmissionNumber))
                            {
                                _view.ShowAggregateToolTip(String.Format("Машина с номером КПП {0} числится в угоне", Model.TransmissionNumber), AggregateTypeConsts.Transmission);
                            }
                            else if (e.PropertyName == GetPropertyName((CarOperation x) => x.EngineNumber))
                            {
                                _view.ShowAggregateToolTip(String.Format("Машина с номером двигателя {0} числится в угоне", Model.EngineNumber), AggregateTypeConsts.Engine);
                            }
                            else if (e.PropertyName == GetPropertyName((CarOperation x) => x.MainAxleNumber))
                            {
                                _view.ShowAggregateToolTip(String.Format("Машина с номером осн. моста {0} числится в угоне", Model.MainAxleNumber), AggregateTypeConsts.MainAxle);
                            }
                            else if (e.PropertyName == GetPropertyName((CarOperation x) => x.OtherAxleNumbers))
                            {
                                _view.ShowAggregateToolTip(String.Format("Машина с номером доп. моста {0} числится в угоне", Model.OtherAxleNumbers), AggregateTypeConsts.OtherAxles);
                            }
                            // The property is cleared through reflection by name while _isFound is
                            // true, so the change event this raises skips the checks; the flag is
                            // reset afterwards.
                            _isFound = true;
                            Model.GetType().GetProperty(e.PropertyName).SetValue(this.Model, null, null);
                            OnPropertyChanged(e.PropertyName);
                            _isFound = false;
                        }
                    }
                    else
                    {
                        // No match: shows the "nothing found" tooltip next to the aggregate that
                        // was edited.
                        if (e.PropertyName == GetPropertyName((CarOperation x) => x.WorkNumber))
                            _view.ShowAggregateToolTip(toolTipMessage, AggregateTypeConsts.Work);
                        else if (e.PropertyName == GetPropertyName((CarOperation x) => x.TransmissionNumber))
                            _view.ShowAggregateToolTip(toolTipMessage, AggregateTypeConsts.Transmission);
                        else if (e.PropertyName == GetPropertyName((CarOperation x) => x.EngineNumber))
                            _view.ShowAggregateToolTip(toolTipMessage, AggregateTypeConsts.Engine);
                        else if (e.PropertyName == GetPropertyName((CarOperation x) => x.MainAxleNumber))
                            _view.ShowAggregateToolTip(toolTipMessage, AggregateTypeConsts.MainAxle);
                        else if (e.PropertyName == GetPropertyName((CarOperation x) => x.OtherAxleNumbers))
                            _view.ShowAggregateToolTip(toolTipMessage, AggregateTypeConsts.OtherAxles);
                    }
                }
                if (e.PropertyName == GetPropertyName((CarOperation x) => x.OperationDate))
                {
                    // Validates the operation date against the parent operation and only warns;
                    // the date is kept even when invalid.
                    ValidateResult dateValidate = carOperationBLL.CheckDateOperation(Model, Parent);
                    if (!dateValidate.IsValidate)
                    {
                        ((IView)_view).ShowMessage(dateValidate.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }

            IfEmpoweredChanged(e);
        }

        /// <summary>
        /// A change of the empowered person's document type clears its number, issuer and issue
        /// date; a change to any of the four fields refreshes the document input mask on the view.
        /// </summary>
        private void IfEmpoweredChanged(PropertyChangedEventArgs e)
        {
            if (e.PropertyName == GetPropertyName((CarOperation x) => x.EmpoweredIdentityDocumentType))
            {
                if (Model != null)
                {
                    Model.EmpoweredIdentityDocumentNumber = string.Empty;
                    Model.EmpoweredIdentityDocumentIssued = string.Empty;
                    Model.EmpoweredIdentityDocumentIssueDate = null;
                }
            }
            if (
                e.PropertyName == GetPropertyName((CarOperation x) => x.EmpoweredIdentityDocumentType)
                || e.PropertyName == GetPropertyName((CarOperation x) => x.EmpoweredIdentityDocumentIssued)
                || e.PropertyName == GetPropertyName((CarOperation x) => x.EmpoweredIdentityDocumentIssueDate)
                || e.PropertyName == GetPropertyName((CarOperation x) => x.EmpoweredIdentityDocumentNumber)
                )
            {
                if (Model != null)
                {
                    _view.UpdateMaskEmpoweredIdentityDocument();
                }
            }
        }

        /// <summary>
        /// проверяет на допустимость ввода номеров
        /// </summary>
        private object CheckCarOperation(string propertyName)
        {
            object obj = null;
            string message;
            // CheckNumbers returns the matching CarView or stealing record, or null, and fills
            // message either way.
            obj = base.Client.CheckNumbers(Model, propertyName, out message, true);
            if (obj != null)
            {
                // On a match the user is asked whether to open it; Yes opens the car card or the
                // stealing form read-only.
                if (((IView)_view).ShowMessage(message, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    if (obj is CarView)
                        _view.CarInfoForm.Execute(ExecuteType.View, obj as CarView);
                    else if (obj is IS.DaldeNia.Core.Data.Stealing)
                        _view.StealingEditForm.Execute(ExecuteType.View, obj as IS.DaldeNia.Core.Data.Stealing);
                    else
                    {
                        // Any other result type throws, so CheckNumbers may only return CarView or
                        // Stealing.
                        throw new NotSupportedException(string.Format("Неподдерживаемый тип элемента при проверке номеров: {0}", obj.GetType().Name));
                    }
                }
            }
            else if (!string.IsNullOrWhiteSpace(message))
            {
                ((IView)_view).ShowMessage(message, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            // A match is returned whether or not the user chose to view it.
            return obj;
        }

        #endregion

        private void PsmPaidActionChanged()
        {
            // When region option 69 equals "1" and no aggregates are being removed, a missing PSM
            // document turns on the PSM change fee and a present one turns it off.
            if (!PsmSpecialDocument.HasSpecialDocument)
            {
                if (GetDAO<RegionOptionDAO>().Get(69L).ValueData == "1")
                {
                    if (!IsAggregatesRemoving &&
                        !IsGetMoneyByChagePSM &&
                        GetDAO<RegionOptionDAO>().Get(69L).ValueData == "1")
                    {
                        IsGetMoneyByChagePSM = true;
                    }
                }
            }
            else
            {
                if (GetDAO<RegionOptionDAO>().Get(69L).ValueData == "1")
                {
                    if (!IsAggregatesRemoving &&
                        IsGetMoneyByChagePSM &&
                        GetDAO<RegionOptionDAO>().Get(69L).ValueData == "1")
                    {
                        IsGetMoneyByChagePSM = false;
                    }
                }
            }
            // Refreshes the fee list in every case, even when no flag changed.
            RefreshPaidActionCollection();
        }
    }
}
