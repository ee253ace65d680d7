/*
 * Provides the lists and repeater collections that the car registration form binds to, builds a
 * print snapshot of the operation, and checks ownership documents against the operation date. The
 * ownership-document check runs in two places: OnPropertyChangedAction, which
 * OwnershipDocumentCollection_CollectionChanged attaches to each document model, and
 * CheckCreateFromEPGU, which checks every document at once. A document fails the check when its
 * type is one of two listed names and its issue date is more than 10 days from OperationDate. On a
 * failure the user is asked whether to open the administrative violation form for the operation's
 * person. CheckCreateFromEPGU then sends each filled-in number field through the car checks as if
 * that field had just been edited.
 */
namespace IS.DaldeNia.UI.Registration.ViewModels;

using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Core;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.GISGMP;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.UI.AdministrativeViolation.ViewModel;
using IS.DaldeNia.UI.Stealing.ViewModels;
using IS.DaldeNia.BLL.Operation;
using IS.DaldeNia.UI.Common.Controls;

/// <summary>
///     Модель представления формы "Регистрация ТС"
/// </summary>
public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
{
    /// <summary>
    ///     Вид документа, удостоверяющего личность, обратившегося
    /// </summary>
    public ListCollectionView IdentityDocumentTypeCollection { get; private set; }

    /// <summary>
    ///     Список всех типов двигателей
    /// </summary>
    public List<EngineType> EngineTypes { get; private set; }

    /// <summary>
    ///     Список всех видов свидетельств о регистрации транспортных средств
    /// </summary>
    public List<OwnershipDocumentType> OwnershipDocumentTypeList { get; set; }

    /// <summary>
    ///     Свидетельства на ТС
    /// </summary>
    public RepeaterList<OwnershipDocument> OwnershipDocuments => new(Model.Car.OwnershipDocument, GetDAO<OwnershipDocumentDAO>());

    /// <summary>
    ///     Список всех типов агрегатов
    /// </summary>
    public List<AggregateType> AggregateTypeList { get; set; }

    /// <summary>
    ///     Список всех видов документов, которыми заменяют агрегаты
    /// </summary>
    public List<AggregateDocumentType> AggregateDocumentTypeList { get; set; }

    /// <summary>
    ///     Документы, которыми заменялись агрегаты
    /// </summary>
    public RepeaterList<AggregateDocument> AggregateDocuments => new(Model.AggregateDocument, GetDAO<AggregateDocumentDAO>());

    /// <summary>
    ///     Список видов представленных документов
    /// </summary>
    public List<SubmittedDocumentType> SubmittedDocumentTypeList { get; set; }

    /// <summary>
    ///     Представленные документы ОБЩИЕ
    /// </summary>
    public RepeaterList<SubmittedDocument> SubmittedDocuments => new(Model.SubmittedDocument, GetDAO<SubmittedDocumentDAO>());

    public override int LengthPaidActionsString => 45;

    /// <summary>
    ///     Данные ТС для печати на документы
    /// </summary>
    private CarView CarAsView
    {
        // Builds a new CarView on every read and returns null whenever IsValidate() fails, so any
        // caller that prints from it must handle null.
        get
        {
            if (IsValidate())
            {
                // Model.Car.Mark is read without null checks, so it must be set. When Person is
                // null, Person_Id must have a value, or .Value throws. Certificate and
                // origin-factory fields fall back to empty text or null. PSM, SVR and GRZ fields
                // use the picked special document when there is one; otherwise they use the car's
                // discard values or the reissue values. SubtypeType falls back to "3". Example:
                // GRZ number 5, series "ABC" and region code 7 give IssuedGrz "0005 ABC 07".
                var carView = new CarView
                {
                    CertificateNumber = Model.Car.MarkOriginFactoryCertificate != null && Model.Car.MarkOriginFactoryCertificate.Certificate != null ? Model.Car.MarkOriginFactoryCertificate.Certificate.Number : string.Empty,
                    CertificateIssueDate = Model.Car.MarkOriginFactoryCertificate != null && Model.Car.MarkOriginFactoryCertificate.Certificate != null ? Model.Car.MarkOriginFactoryCertificate.Certificate.IssueDate : default(DateTime?),
                    CertificateIssued = Model.Car.MarkOriginFactoryCertificate != null && Model.Car.MarkOriginFactoryCertificate.Certificate != null ? Model.Car.MarkOriginFactoryCertificate.Certificate.Issued : null,
                    OriginFactoryName = MarkOriginFactory != null && MarkOriginFactory.OriginFactory != null ? MarkOriginFactory.OriginFactory.Name : string.Empty,
                    OriginFactoryAddress = MarkOriginFactory != null && MarkOriginFactory.OriginFactory != null ? MarkOriginFactory.OriginFactory.Address : string.Empty,
                    Mass = Model.Car.Mark.Mass,
                    MaxSpeed = Model.Car.Mark.MaxSpeed,
                    Length = Model.Car.Mark.Length,
                    Width = Model.Car.Mark.Width,
                    Height = Model.Car.Mark.Height,
                    Mark = Model.Car.Mark.Name,
                    Inspectorate = Model.Inspector != null ? GetDAO<InspectorateDAO>().GetById(Model.Inspectorate_Id.Value).LongPrintName : Current.Inspectorate.LongPrintName,
                    CarName = Model.Car.Name,
                    MarkGroupName = Model.Car.Mark.MoverTypeName,
                    VIN = Model.Car.VIN,
                    IssueYear = Model.Car.IssueYear,
                    InUse = Model.Car.InUse,
                    EngineNumber = Model.EngineNumber,
                    WorkNumber = Model.WorkNumber,
                    TransmissionNumber = Model.TransmissionNumber,
                    MainAxleNumber = Model.MainAxleNumber,
                    OtherAxleNumbers = Model.OtherAxleNumbers,
                    Color = Model.Color,
                    MaxAdmissibleMass = Model.MaxAdmissibleMass,
                    RegistrationDate = Model.OperationDate,
                    OperationDate = Model.OperationDate,
                    Category = Model.Category != null ? Model.Category.Code : null,
                    EngineModel = Model.EngineModelName,
                    EnginePowerLS = Model.EnginePowerLS,
                    EnginePowerKW = Model.EnginePowerKW,
                    EngineVolume = Model.EngineVolume,
                    CurrentPsm = !PsmSpecialDocument.HasSpecialDocument ? $"{Model.Car.DiscardPsmSerie} {(Model.Car.DiscardPsmNumber.HasValue ? Model.Car.DiscardPsmNumber.Value.ToString().PadLeft(6,'0') : " ")}" : PsmSpecialDocument.SpecialDocument.SerieNumber,
                    SpecialNotes = Model.SpecialNotes,
                    PsmSerie = PsmSpecialDocument.HasSpecialDocument ? PsmSpecialDocument.SpecialDocument.SpecialDocumentBlock.Serie : Model.Car.DiscardPsmSerie,
                    PsmNumber = PsmSpecialDocument.HasSpecialDocument ? PsmSpecialDocument.SpecialDocument.Number : Model.Car.DiscardPsmNumber,
                    CurrentPsmSerie = PsmSpecialDocument.HasSpecialDocument ? PsmSpecialDocument.SpecialDocument.SpecialDocumentBlock.Serie : Model.Car.DiscardPsmSerie,
                    CurrentPsmNumber = PsmSpecialDocument.HasSpecialDocument ? PsmSpecialDocument.SpecialDocument.Number : Model.Car.DiscardPsmNumber,
                    DiscardPsmSerie = Model.Car.DiscardPsmSerie,
                    DiscardPsmNumber = Model.Car.DiscardPsmNumber,
                    SvrNotes = Model.SvrNotes,
                    SvrSerie = SvrSpecialDocument.HasSpecialDocument ? SvrSpecialDocument.SpecialDocument.SpecialDocumentBlock.Serie : string.Empty,
                    SvrNumber = SvrSpecialDocument.HasSpecialDocument ? SvrSpecialDocument.SpecialDocument.Number : default(int?),
                    GrzSerie = GrzSpecialDocument.HasSpecialDocument ? GrzSpecialDocument.SpecialDocument.SpecialDocumentBlock.Serie : Model.ReissueGRZSerie,
                    GrzNumber = GrzSpecialDocument.HasSpecialDocument ? GrzSpecialDocument.SpecialDocument.Number : Model.ReissueGRZNumber,
                    GrzRegion = GrzSpecialDocument.HasSpecialDocument ? GrzSpecialDocument.SpecialDocument.SpecialDocumentBlock.InternalSubtype.Code : Model.ReissueGRZCode,
                    IssuedGrz = GrzSpecialDocument.HasSpecialDocument ? string.Format("{0:0000} {1} {2}", GrzSpecialDocument.SpecialDocument.Number, GrzSpecialDocument.SpecialDocument.SpecialDocumentBlock.Serie, GrzSpecialDocument.SpecialDocument.SpecialDocumentBlock.InternalSubtype.Code.ToString().PadLeft(2, '0')) : Model.ReissueGRZ,
                    IssuedPsm = PsmSpecialDocument.HasSpecialDocument ? PsmSpecialDocument.SpecialDocument.SerieNumber : null,
                    IssuedSvr = SvrSpecialDocument.HasSpecialDocument ? SvrSpecialDocument.SpecialDocument.SerieNumber : null,
                    SvrIssueDate = Model.OperationDate,
                    PsmIssueDate = Model.OperationDate,
					GrzIssueDate = Model.OperationDate,
                    SubtypeType = GrzSpecialDocument.HasSpecialDocument ? GrzSpecialDocument.SpecialDocument.SpecialDocumentBlock.InternalSubtype.SubtypeType : "3",
                    PersonName = Model.Person != null ? Model.Person.Fullname : GetDAO<PersonDAO>().GetById(Model.Person_Id.Value).Fullname,
                    PersonAddress = Model.Person != null ? Model.Person.FullAddress : GetDAO<PersonDAO>().GetById(Model.Person_Id.Value).FullAddress,
                    DiscardSvrSerie = Model.Car.DiscardSvrSerie,
                    DiscardSvrNumber = Model.Car.DiscardSvrNumber,
                    DiscardSvrIssued = Model.Car.DiscardSvrIssued,
                    DiscardSvrIssueDate = Model.Car.DiscardSvrIssueDate,
                    DiscardPsmIssueDate = Model.Car.DiscardPsmIssueDate,
                    Person_Id = Model.Person_Id,
                    Car_Id = Model.Car_Id,
                    MoverType = Model.Car.Mark.MoverTypeName,
                    InspectorName = Current.Inspector.InitialsName,
                    EngineType = Model.EngineType?.Name,
                    EngineCount = Model.EngineCount,
                    UtilizationTax = Model.UtilizationTax,
                    UtilizationTaxNumber = Model.UtilizationTaxNumber,
                    UtilizationTaxType = Model.UtilizationTaxType,
                    Id = Model.Id,
                    IsInLeasing = HasLeasing,
                    LeasingContractNumber = Model?.Car?.Leasing?.ContractNumber,
                    LeasingStartDate = Model?.Car?.Leasing?.StartDate,
                    LeasingEndDate = Model?.Car?.Leasing?.EndDate,
                    RegistrationEndDate = Model.RegistrationEndDate
                };

                // Only the first ownership document is printed. A leasing contract is used only
                // when there are no ownership documents. With neither, OwnershipDocument stays
                // unset on the view.
                if (Model.Car.OwnershipDocument.Count > 0)
                {
                    // Starts as empty text so a null type name does not print as a gap in the
                    // wrong place.
                    string documentTypeName = string.Empty;
                    if (Model.Car.OwnershipDocument.First().OwnershipDocumentTypeName != null)
                    {
                        documentTypeName = Model.Car.OwnershipDocument.First().OwnershipDocumentTypeName;
                    }
                    // The Replace call collapses one double space, for example when Number is
                    // null. Type "X" with no number gives "X  от ..." and this becomes "X от ...".
                    // Only one pass is made, so three spaces shrink to two, not one.
                    carView.OwnershipDocument = $"{documentTypeName} {Model.Car.OwnershipDocument.First().Number} от {Model.Car.OwnershipDocument.First().IssueDate:dd.MM.yyyy}".Replace("  ", " ");
                }
                else if (Model.Car.Leasing != null)
                {
                    // Used only when the car has no ownership documents but a leasing record
                    // exists. A null contract number leaves the text ending after "№ ".
                    carView.OwnershipDocument = $"Договор лизинга № {Model.Car.Leasing.ContractNumber}";
                }
                return carView;
            }

            return null;
        }
    }

    /// <summary>
    ///     Обратный признак "учет сбора"
    /// </summary>
    public bool NotCheckupTax => !CheckupTax;

    public string Category { get; set; }

    /// <summary>
    /// Reads region option 74 through the DAO on every access to the property.
    /// </summary>
    public LayoutVisibility AllowGostaxInspectionCheckup
    {
        get
        {
            // The item shows only when the option's ValueData is exactly the string "1". Any other
            // value, including null, hides it.
            return GetDAO<RegionOptionDAO>().Get(74L).ValueData == "1" ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
    }

    /// <summary>
    /// SVR can be null (IssueDate=false)
    /// </summary>
    public bool SvrIssueNotRequired { get; set; }

    /// <summary>
    ///     IsRequiredPSM - для Права управлять ТС необходимо выбрать/добавить особый бланк
    /// </summary>
    public bool IsRequiredPSM { get; set; }

    /// <summary>
    /// Handles any change to OwnershipDocumentCollection, including adds, removes and resets.
    /// </summary>
    private void OwnershipDocumentCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        foreach (var x in OwnershipDocumentCollection)
        {
            // The handler is removed before it is added again. This keeps one subscription per
            // document model, so repeated collection changes do not stack handlers that would show
            // the same prompt several times.
            x.Model.PropertyChanged -= OnPropertyChangedAction;
            x.Model.PropertyChanged += OnPropertyChangedAction;
        }
    }

    /// <summary>
    /// The model argument is not read. The body works from Model and OwnershipDocumentCollection.
    /// </summary>
    private void CheckCreateFromEPGU(CarOperation model)
    {
        // Each failing document gets its own prompt. Unlike OnPropertyChangedAction, the loop does
        // not stop after a Yes answer.
        foreach (var item in OwnershipDocumentCollection)
        {
            bool check = false;

            // The check applies only to these two exact type names. The comparison is
            // case-sensitive and ordinal, so other spellings are skipped.
            if ((item.Model.OwnershipDocumentTypeName == "ДОГОВОР КУПЛИ-ПРОДАЖИ") || (item.Model.OwnershipDocumentTypeName == "АКТ ПРИЕМА-ПЕРЕДАЧИ"))
            {
                if (item.Model.IssueDate.HasValue)
                {
                    // OperationDate must have a value, or .Value throws. TimeSpan.Days truncates
                    // partial days, and Math.Abs makes the direction irrelevant. A document issued
                    // 11 days before or after the operation date is flagged; 10 days and 23 hours
                    // counts as 10 and is not flagged.
                    if (Math.Abs((item.Model.IssueDate.Value - Model.OperationDate.Value).Days) > 10)
                    {
                        check = true;
                    }
                }
            }

            if (check)
            {
                // Answering No skips this document and moves on to the next one.
                if (MdiManager.ShowMessage($"Дата регистрации превышает Дату выдачи документа на право собственности более, чем на 10 дней. Выписать протокол о нарушении правил регистрации ТС?", "Внимание!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Without Person_Id, no violation form opens even after the user answers Yes.
                    if (Model.Person_Id.HasValue)
                    {
                        var person = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
                        // The kind of person picks the violation agent. A juridical person gets
                        // JuridLabel. A physical person gets a second prompt: OfficialLabel on
                        // Yes, PhisLabel otherwise. Any other person type opens nothing.
                        if (person is JuridicalPerson)
                        {
                            // Opens the form in Edit mode for the person's view record, loaded
                            // again by Person_Id.
                            _view.AdministrativeViolationEditForm.Execute(ExecuteType.Edit, null, null, GetDAO<PersonViewDAO>().GetById(Model.Person_Id.Value), (long)ViolationAgent.JuridLabel);
                        }
                        if (person is PhysicalPerson)
                        {
                            if (MdiManager.ShowMessage($"Физическое лицо является должностным?", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                _view.AdministrativeViolationEditForm.Execute(ExecuteType.Edit, null, null, GetDAO<PersonViewDAO>().GetById(Model.Person_Id.Value), (long)ViolationAgent.OfficialLabel);
                            }
                            else
                            {
                                _view.AdministrativeViolationEditForm.Execute(ExecuteType.Edit, null, null, GetDAO<PersonViewDAO>().GetById(Model.Person_Id.Value), (long)ViolationAgent.PhisLabel);
                            }
                        }
                    }
                }
            }
        }
        // Each non-empty number is sent to CheckResultCar in a PropertyChangedEventArgs that names
        // its property. This reuses the same path that runs when the field is edited. Null or
        // empty fields are skipped.
        if (!string.IsNullOrEmpty(Model.WorkNumber))
        {
            var workNumber = Model.WorkNumber;
            var changeargs = new PropertyChangedEventArgs(this.GetPropertyName(x => x.WorkNumber));
            this.CheckResultCar(changeargs);
        }
        // Same re-check for the transmission number.
        if (!string.IsNullOrEmpty(Model.TransmissionNumber))
        {
            var TransmissionNumber = Model.TransmissionNumber;
            var changeargs = new PropertyChangedEventArgs(this.GetPropertyName(x => x.TransmissionNumber));
            this.CheckResultCar(changeargs);
        }
        // Same re-check for the engine number.
        if (!string.IsNullOrEmpty(Model.EngineNumber))
        {
            var workNumber = Model.EngineNumber;
            var changeargs = new PropertyChangedEventArgs(this.GetPropertyName(x => x.EngineNumber));
            this.CheckResultCar(changeargs);
        }
        // Same re-check for the main axle number.
        if (!string.IsNullOrEmpty(Model.MainAxleNumber))
        {
            var workNumber = Model.MainAxleNumber;
            var changeargs = new PropertyChangedEventArgs(this.GetPropertyName(x => x.MainAxleNumber));
            this.CheckResultCar(changeargs);
        }
        // Same re-check for the other axle numbers.
        if (!string.IsNullOrEmpty(Model.OtherAxleNumbers))
        {
            var workNumber = Model.OtherAxleNumbers;
            var changeargs = new PropertyChangedEventArgs(this.GetPropertyName(x => x.OtherAxleNumbers));
            this.CheckResultCar(changeargs);
        }
        // The VIN and the discarded document numbers go through CheckCarProperty rather than
        // CheckResultCar. Here the property name is taken from the nested Car path.
        if (!string.IsNullOrEmpty(Model.Car.VIN))
        {
            var workNumber = Model.Car.VIN;
            var changeargs = new PropertyChangedEventArgs(this.GetPropertyName(x => x.Car.VIN));
            this.CheckCarProperty(changeargs);
        }
        // A discarded PSM is checked only when both its series is non-empty and its number has a
        // value. The event names the number property, not the series.
        if (!string.IsNullOrEmpty(Model.Car.DiscardPsmSerie))
        {
            if (Model.Car.DiscardPsmNumber.HasValue)
            {
                var workNumberSerie = Model.Car.DiscardPsmSerie;
                var workNumberNumber = Model.Car.DiscardPsmNumber.Value;
                // The int? type argument matches the nullable number property in the selector.
                var changeargs = new PropertyChangedEventArgs(this.GetPropertyName<int?>(x => x.Car.DiscardPsmNumber));
                this.CheckCarProperty(changeargs);
            }
        }
        // Same rule for the discarded SVR: the series must be non-empty and the number must be
        // present.
        if (!string.IsNullOrEmpty(Model.Car.DiscardSvrSerie))
        {
            if (Model.Car.DiscardSvrNumber.HasValue)
            {
                var workNumberSerie = Model.Car.DiscardSvrSerie;
                var workNumberNumber = Model.Car.DiscardSvrNumber.Value;
                var changeargs = new PropertyChangedEventArgs(this.GetPropertyName<int?>(x => x.Car.DiscardSvrNumber));
                this.CheckCarProperty(changeargs);
            }
        }
    }

    /// <summary>
    /// Fires for every property change on an attached document model. The casts assume the sender
    /// is an OwnershipDocument, which holds because the handler is attached only to
    /// OwnershipDocumentCollection models.
    /// </summary>
    private void OnPropertyChangedAction(object sender, PropertyChangedEventArgs e)
    {
        // Only changes to the issue date or the type name can change the outcome of the 10-day
        // check, so other property changes are ignored.
        if (e.PropertyName == "IssueDate" || e.PropertyName == "OwnershipDocumentTypeName")
        {
            bool check = false;

            // Uses the same two type names, compared exactly, as CheckCreateFromEPGU.
            if ((((OwnershipDocument)sender).OwnershipDocumentTypeName == "ДОГОВОР КУПЛИ-ПРОДАЖИ") || (((OwnershipDocument)sender).OwnershipDocumentTypeName == "АКТ ПРИЕМА-ПЕРЕДАЧИ"))
            {
                if (((OwnershipDocument)sender).IssueDate.HasValue)
                {
                    // Same 10-day rule as CheckCreateFromEPGU: absolute whole days, over 10 flags.
                    // OperationDate must have a value.
                    if (Math.Abs((((OwnershipDocument)sender).IssueDate.Value - Model.OperationDate.Value).Days) > 10)
                    {
                        check = true;
                    }
                }
            }

            if (check)
            {
                // The prompt appears on every qualifying edit. Changing the date from 12 to 13
                // days off asks again.
                if (MdiManager.ShowMessage($"Дата регистрации превышает Дату выдачи документа на право собственности более, чем на 10 дней. Выписать протокол о нарушении правил регистрации ТС?", "Внимание!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The person lookup and agent choice match CheckCreateFromEPGU. A missing
                    // Person_Id means nothing opens.
                    if (Model.Person_Id.HasValue)
                    {
                        var person = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
                        if (person is JuridicalPerson)
                        {
                            _view.AdministrativeViolationEditForm.Execute(ExecuteType.Edit, null, null, GetDAO<PersonViewDAO>().GetById(Model.Person_Id.Value), (long)ViolationAgent.JuridLabel);
                        }
                        if (person is PhysicalPerson)
                        {
                            if (MdiManager.ShowMessage($"Физическое лицо является должностным?", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                _view.AdministrativeViolationEditForm.Execute(ExecuteType.Edit, null, null, GetDAO<PersonViewDAO>().GetById(Model.Person_Id.Value), (long)ViolationAgent.OfficialLabel);
                            }
                            else
                            {
                                _view.AdministrativeViolationEditForm.Execute(ExecuteType.Edit, null, null, GetDAO<PersonViewDAO>().GetById(Model.Person_Id.Value), (long)ViolationAgent.PhisLabel);
                            }
                        }
                    }
                    return;
                }
            }
        }
    }
}
