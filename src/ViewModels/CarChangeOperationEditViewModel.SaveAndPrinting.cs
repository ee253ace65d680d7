/*
 * Saves a car change operation and prints its blanks and statements. Save runs a chain of checks:
 * region options read through RegionOptionDAO, laminating bags, the deregistration date, the
 * leasing removal fields, then IsValidate and IsValidateUSMT. Each failed check shows an error and
 * returns false. Only when all pass does Save persist the model through Client.Save, remember the
 * last issued blanks, reconcile photocopies and save both document collections. With exit set, it
 * then opens a write-off form for the surrendered items and raises the finished event. The print
 * methods copy current model values onto the car view and pass it, with client options, to the
 * blank managers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
 using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Domain;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.SpecialDocument.Helpers;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarChangeOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        /// <summary>
        /// Returns true when the model was saved, and false when a check fails or Client.Save
        /// throws an ApplicationException. Other exception types are not caught here and leave the
        /// method. All checks run before anything is written, so a false return from them leaves
        /// storage untouched.
        /// </summary>
        protected override bool Save(bool exit)
        {
            // Client.Save fills this through its ref parameter. It is shown as an information
            // message after the collections are saved, but only if it is not empty.
            string message = null;
            var regionOptionDAO = GetDAO<RegionOptionDAO>();

            // When region option 94 is "1", CheckPsm must pass. The check is skipped while
            // aggregates are being removed.
            if (regionOptionDAO.Get(94).ValueData.Equals("1") &&
                !IsAggregatesRemoving && !CheckPsm())
            {
                _view.ShowMessage("Не заполнен ПСМ ТС.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // When region option 316 is "1", the car's PSM issue date must be set before saving,
            // whatever kind of change the operation is.
            if (regionOptionDAO.Get(316).ValueData.Equals("1"))
            {
                if (Model.Car.DiscardPsmIssueDate == null)
                {
                    _view.ShowMessage(
                        "Запрещено сохранять операцию без указания даты выдачи предъявленного при регистрации ПСМ. Для снятия запрета отключите соответствующую областную опцию.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            // Applies the same rule to the SVR under region option 91, again skipped when
            // aggregates are removed.
            if (regionOptionDAO.Get(91).ValueData.Equals("1") && !IsAggregatesRemoving && !CheckSvr())
            {
                _view.ShowMessage("Не заполнен СВР ТС.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Cleared before the save and set back to true only after Client.Save returns, so a
            // save that throws leaves it false.
            _isModelChanged = false;

            // If the operation has a laminating bag entry, a concrete special document must be
            // attached to it. An operation with no such entry passes this check.
            if (Model.OperationSpecialDocument.FirstOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.LaminatingBag) != null)
            {
                if (Model.OperationSpecialDocument.First(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.LaminatingBag).SpecialDocument == null)
                {
                    _view.ShowMessage("Отсутствуют ламинационные пакеты!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            // Applies only when a deregistration date is known; an operation dated after it is
            // refused.
            if (Model.OperationDate > deregistrationDate && deregistrationDate.HasValue)
            {
                _view.ShowMessage("Дата операции внесения изменения больше чем дата снятия с учета", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            // Operation type 97 needs both leasing removal fields. Missing ones are collected so
            // that one message names all of them: if both are missing, the message lists "Дата
            // снятия, Основание снятия".
            if (Model.OperationType_Id == 97)
            {
                var notFilledFields = new List<string>();
                if (!LeasingRemoval.RemovalDate.HasValue) notFilledFields.Add("Дата снятия");
                if (string.IsNullOrEmpty(LeasingRemoval.RemovalReason)) notFilledFields.Add("Основание снятия");
                if (notFilledFields.Count > 0)
                {
                    _view.ShowMessage($"Не заполнены следующие поля: {string.Join(", ", notFilledFields)}.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            // Form validation runs only after the checks above pass. If either validator returns
            // false, Save falls through to return false without writing.
            if (IsValidate() && IsValidateUSMT())
            {
                try
                {
                    var isGrz = false;
                    var isPsm = false;
                    var isSvr = false;

                    // When aggregates are removed, the GRZ, PSM and SVR are all marked as
                    // surrendered, whatever values are filled in below.
                    if (IsAggregatesRemoving)
                    {
                        isGrz = true;
                        isPsm = true;
                        isSvr = true;
                    }

                    // Stores the color as an autocomplete value. It is tied to the current
                    // inspector when the client option asks for that, and otherwise stored with a
                    // null inspector.
                    GetDAO<AutoCompleteDAO>().AddValue(ClientOptionManager.UseAutoCompleteInspector ? Current.Inspector_Id : (long?)null, Model.Color, AutoCompleteTypeConsts.Color);

                    // Stores each aggregate document's issuer the same way.
                    foreach (var aggregateDocument in Model.AggregateDocument)
                    {
                        GetDAO<AutoCompleteDAO>().AddValue(ClientOptionManager.UseAutoCompleteInspector ? Current.Inspector_Id : (long?)null, aggregateDocument.Issued, AutoCompleteTypeConsts.IssuedAggregateDocument);
                    }

                    // The add flag tells Client.Save whether this is a new operation; the payment,
                    // charge and person values are passed along with the model.
                    Client.Save(Model, Current.Inspector_Id, _executeType == ExecuteType.Add, ref message, PersonNumber, _paymentDocument_Id, charge_Id, oldCharge_Id);

                    _isModelChanged = true;

                    // The last issued SVR, PSM and GRZ are remembered only when a new
                    // operation is added. When an existing one is edited, the isGrz, isPsm and isSvr flags
                    // stay false unless aggregates are being removed.
                    if (_executeType == ExecuteType.Add)
                    {
                        // A blank is remembered only when both its serie and number are set. For a
                        // numeric number the format pads it to six digits, so serie AB with number
                        // 1234 gives "AB 001234". The PSM and GRZ below follow the same rule.
                        if (Model.SvrSerie != null)
                        {
                            if (Model.SvrNumber != null)
                            {
                                isSvr = true;

                                ClientOptionManager.LastSvr = string.Format("{0} {1:000000}", Model.SvrSerie, Model.SvrNumber);
                            }
                        }

                        if (Model.PsmSerie != null)
                        {
                            if (Model.PsmNumber != null)
                            {
                                isPsm = true;

                                ClientOptionManager.LastPsm = string.Format("{0} {1:000000}", Model.PsmSerie, Model.PsmNumber);
                            }
                        }

                        if (Model.GrzSerie != null)
                        {
                            if (Model.GrzNumber != null)
                            {
                                isGrz = true;

                                ClientOptionManager.LastGrz = string.Format("{0} {1:000000}", Model.GrzSerie, Model.GrzNumber);
                            }
                        }

                        // Persists the remembered last SVR, PSM and GRZ values; this runs only for
                        // a new operation.
                        ClientOptionManager.Save();
                    }

                    // OutputImages collects every image still referenced by the aggregate and
                    // submitted document collections.
                    OutputImages.AddRange(AggregateDocumentCollection.TotalGetImages());
                    OutputImages.AddRange(SubmittedDocumentCollection.TotalGetImages());

                    // Any image loaded when the form opened but no longer referenced is deleted
                    // and committed at once, before the collections are saved.
                    foreach (var image in InputImages)
                    {
                        if (!OutputImages.Contains(image))
                        {
                            GetDAO<PhotocopyDAO>().DeleteAndCommit(image.Id);
                        }
                    }

                    // Submitted documents are saved before aggregate documents.
                    SubmittedDocumentCollection.TotalSave();
                    AggregateDocumentCollection.TotalSave();

                    if (!string.IsNullOrEmpty(message))
                    {
                        _view.ShowMessage(message, MessageBoxButton.OK, MessageBoxImage.Information);
                    }

                    // Without exit, the operation stays open in the form, and no write-off form or
                    // finished event follows.
                    if (exit)
                    {
                        var surrenderedGrzs = new List<SurrenderedGrz>();

                        var specialDocumentTypeDAO = GetDAO<SpecialDocumentTypeDAO>();

                        var subtypeDAO = GetDAO<SubtypeDAO>();

                        // Builds one surrendered item per flagged kind, each tagged with its
                        // special document type. A null from CreateInstance is skipped, so that
                        // kind gets nothing to write off.
                        if (isGrz)
                        {
                            var surrenderedGrz = SurrenderedGrz.CreateInstance(CarSpecialProduction.Grz, Model, Current.Inspector);
                            if (surrenderedGrz != null)
                            {
                                surrenderedGrz.SpecialDocumentType = specialDocumentTypeDAO.GetById(PlatformSpecialDocumentTypeConsts.Grz);
                                surrenderedGrzs.Add(surrenderedGrz);
                            }
                        }
                        if (isPsm)
                        {
                            var surrenderedGrz = SurrenderedGrz.CreateInstance(CarSpecialProduction.Psm, Model, Current.Inspector);
                            if (surrenderedGrz != null)
                            {
                                surrenderedGrz.SpecialDocumentType = specialDocumentTypeDAO.GetById(PlatformSpecialDocumentTypeConsts.Psm);
                                surrenderedGrzs.Add(surrenderedGrz);
                            }
                        }
                        if (isSvr)
                        {
                            var surrenderedGrz = SurrenderedGrz.CreateInstance(CarSpecialProduction.Svr, Model, Current.Inspector);
                            if (surrenderedGrz != null)
                            {
                                surrenderedGrz.SpecialDocumentType = specialDocumentTypeDAO.GetById(PlatformSpecialDocumentTypeConsts.Svr);
                                surrenderedGrzs.Add(surrenderedGrz);
                            }
                        }
                        
                        // The view is cast to ISpecialProductionWriteOffable here, so it must
                        // implement that interface whenever Save runs with exit. The list passed
                        // in may be empty when no flag was set.
                        StockedSpecialDocumentsHelper.OpenProductionWriteOffForm((ISpecialProductionWriteOffable)_view, surrenderedGrzs);

                        // Raised only after the write-off form call, and it passes the saved
                        // model.
                        RaiseExecutionFinishedEvent(Model);
                    }

                    return true;
                }
                catch (ApplicationException ex)
                {
                    // The message carries the full exception text from ExceptionHelper, after
                    // which the method returns false.
                    _view.ShowMessage("Невозможно сохранить запись: " + ExceptionHelper.GetFullMessage(ex), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            return false;
        }

        /// <summary>
        /// Appends the leasing removal reason and date to the special notes. A separating space is
        /// inserted only when the notes already hold non-blank text.
        /// </summary>
        public void SetRemovalLeasingData()
        {
            Model.SpecialNotes += $"{(!string.IsNullOrWhiteSpace(Model.SpecialNotes) ? " " : string.Empty)}{LeasingRemoval.RemovalReason} ОТ {LeasingRemoval.RemovalDate: dd.MM.yyyy}";
        }

        /// <summary>
        /// True when the operation is linked to an EPGU statement. OpenStatement shows that
        /// statement view-only and does nothing when the link is missing.
        /// </summary>
        public bool HasEPGUStatement => Model.EPGUStatement_Id != null;
        public void OpenStatement()
        {
            if (Model.EPGUStatement_Id != null)
                _view.EPGUCarRegistrationStatementEditForm.Execute(ExecuteType.View,
                    GetDAO<EPGUCarRegistrationStatementDAO>().GetByPguId(Model.EPGUStatement_Id), null);
        }

        /// <summary>
        /// Prints the PSM at the given position using the car view as CarAsViewWithCheck returns
        /// it, without copying aggregate numbers or color onto it.
        /// </summary>
        public void PrintPsm(int position)
        {
            RegistrationBlankManager.PrintPsm(CarAsViewWithCheck, Parent, position);
        }

        /// <summary>
        /// Copies the current aggregate numbers and color onto the view, then prints with display
        /// settings built for the current region code.
        /// </summary>
        public void PrintPsm_Aug2015(int position)
        {
            var carView = CarAsViewWithCheck;
            carView.WorkNumber = Model.WorkNumber;
            carView.EngineNumber = Model.EngineNumber;
            carView.TransmissionNumber = Model.TransmissionNumber;
            carView.MainAxleNumber = Model.MainAxleNumber;
            carView.OtherAxleNumbers = Model.OtherAxleNumbers;
            carView.Color = Model.Color;

            var displayFormSettings = new CarOperationDisplayFormSettingsFactory(Current.RegionCode).GetDisplayFormSettings();

            RegistrationBlankManager.PrintPsm_Aug2015(carView, position, Parent, displayFormSettings);
        }

        /// <summary>
        /// The five aggregate certificate methods differ only in the purpose constant, which
        /// selects the aggregate whose certificate is printed. Each also passes the inspectorate
        /// print name, the inspector's initials and the comma and template client options.
        /// </summary>
        public void PrintAggregateWork()
        {
            RegistrationBlankManager.PrintAggregateCertificate(
                CarAsViewWithCheck,
                Parent,
                OperationSpecialDocumentPurposeConsts.Work,
                Current.Inspectorate.LongPrintName, Current.Inspector.InitialsName, ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
        }

        public void PrintAggregateEngine()
        {
            RegistrationBlankManager.PrintAggregateCertificate(
                CarAsViewWithCheck,
                Parent,
                OperationSpecialDocumentPurposeConsts.Engine,
                Current.Inspectorate.LongPrintName, Current.Inspector.InitialsName, ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
        }

        public void PrintAggregateTransmission()
        {
            RegistrationBlankManager.PrintAggregateCertificate(
                CarAsViewWithCheck,
                Parent,
                OperationSpecialDocumentPurposeConsts.Transmission,
                Current.Inspectorate.LongPrintName, Current.Inspector.InitialsName, ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
        }

        public void PrintAggregateMainAxle()
        {
            RegistrationBlankManager.PrintAggregateCertificate(
                CarAsViewWithCheck,
                Parent,
                OperationSpecialDocumentPurposeConsts.MainAxle,
                Current.Inspectorate.LongPrintName, Current.Inspector.InitialsName, ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
        }

        public void PrintAggregateOtherAxles()
        {
            RegistrationBlankManager.PrintAggregateCertificate(
                CarAsViewWithCheck,
                Parent,
                OperationSpecialDocumentPurposeConsts.OtherAxles,
                Current.Inspectorate.LongPrintName, Current.Inspector.InitialsName, ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// Prints the PSM at position 0 after copying aggregate numbers and color. The inspector
        /// name is replaced by the boss name when GetBossNameForPrint returns a non-empty one.
        /// </summary>
        public void PrintPsm()
        {
            var carView = CarAsViewWithCheck;
            carView.WorkNumber = Model.WorkNumber;
            carView.EngineNumber = Model.EngineNumber;
            carView.TransmissionNumber = Model.TransmissionNumber;
            carView.MainAxleNumber = Model.MainAxleNumber;
            carView.OtherAxleNumbers = Model.OtherAxleNumbers;
            carView.Color = Model.Color;

            try
            {
                var bossName = CheckTextBLL.GetBossNameForPrint(ClientOptionManager.IsPrintFIODirectorInPSM,
                    Current.Inspectorate.InitialBossName);
                if (!string.IsNullOrEmpty(bossName))
                {
                    carView.InspectorName = bossName;
                }
            }
            catch (Exception ex)
            {
                // If getting the boss name fails, the error is shown as information and printing
                // still goes ahead with the inspector name already on the view.
                _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Information);
            }
           

            RegistrationBlankManager.PrintPsm(carView, Parent, 0);
        }
        
        public void PrintSvr(bool isNewBlank) // функция печати СВР новый/старый бланки
        {
            var carView = CarAsViewWithCheck;
            carView.WorkNumber = Model.WorkNumber;
            carView.EngineNumber = Model.EngineNumber;
            carView.TransmissionNumber = Model.TransmissionNumber;
            carView.MainAxleNumber = Model.MainAxleNumber;
            carView.OtherAxleNumbers = Model.OtherAxleNumbers;
            carView.Color = Model.Color;

            // The registration end date is copied only when it is set; otherwise the value already
            // on the view is kept.
            if (Model.RegistrationEndDate != null)
            {
                carView.RegistrationEndDate = Model.RegistrationEndDate;
            }

            // A reissued GRZ replaces the plate region, serie and number on the view, and a blank
            // subtype type is set to "3".
            if (!string.IsNullOrWhiteSpace(Model.ReissueGRZ))
            {
                carView.GrzRegion = Model.ReissueGRZCode;
                carView.GrzSerie = Model.ReissueGRZSerie;
                carView.GrzNumber = Model.ReissueGRZNumber;

                if (string.IsNullOrWhiteSpace(carView.SubtypeType))
                {
                    carView.SubtypeType = "3";
                }
            }

            // With the director option on and a boss name present, the boss initials replace the
            // inspector name. If the boss name is blank, a notice is shown and the inspector name
            // stays.
            if (ClientOptionManager.IsPrintFIODirectorInSVR && !string.IsNullOrWhiteSpace(Current.Inspectorate.BossName))
            {
                carView.InspectorName = Current.Inspectorate.InitialBossName;
            }
            else if (ClientOptionManager.IsPrintFIODirectorInSVR && String.IsNullOrWhiteSpace(Current.Inspectorate.BossName))  
            {
                _view.ShowMessage("В справочнике инспекций не заполнено поле \"Руководитель инспекции\".", MessageBoxButton.OK, MessageBoxImage.Information);
            }

            // Three slots, each holding the operation date and a label, are filled in order from
            // the first three aggregate special documents. A document whose purpose matches none
            // of the five kinds leaves its slot null, and with fewer than three documents the
            // trailing slots stay null. For example, documents for engine and then work fill slot
            // 0 with the engine label and slot 1 with the frame label.
            var aggregateNumbers = new Tuple<DateTime?, string>[3];

            var specialDocumentCollection = Model.OperationSpecialDocument.Where(x => x.SpecialDocumentType_Id ==
                                                                                      PlatformSpecialDocumentTypeConsts.Aggregate).ToList();

            for (int i = 0; i < (specialDocumentCollection.Count > 3 ? 3 : specialDocumentCollection.Count); i++)
            {
                if (specialDocumentCollection[i].OperationSpecialDocumentPurpose_Id ==
                    OperationSpecialDocumentPurposeConsts.MainAxle)
                {
                    aggregateNumbers[i] = new Tuple<DateTime?, string>(Model.OperationDate, $"Основной мост №{Model.MainAxleNumber}");
                    continue;
                }

                if (specialDocumentCollection[i].OperationSpecialDocumentPurpose_Id ==
                    OperationSpecialDocumentPurposeConsts.OtherAxles)
                {
                    aggregateNumbers[i] = new Tuple<DateTime?, string>(Model.OperationDate, $"Дополнительный мост №{Model.OtherAxleNumbers}");
                    continue;
                }

                if (specialDocumentCollection[i].OperationSpecialDocumentPurpose_Id == OperationSpecialDocumentPurposeConsts.Transmission)
                {
                    aggregateNumbers[i] = new Tuple<DateTime?, string>(Model.OperationDate, $"Коробка передач №{Model.TransmissionNumber}");
                    continue;
                }

                if (specialDocumentCollection[i].OperationSpecialDocumentPurpose_Id == OperationSpecialDocumentPurposeConsts.Engine)
                {
                    aggregateNumbers[i] = new Tuple<DateTime?, string>(Model.OperationDate, $"Двигатель №{Model.EngineNumber}");
                    continue;
                }

                if (specialDocumentCollection[i].OperationSpecialDocumentPurpose_Id == OperationSpecialDocumentPurposeConsts.Work)
                {
// ReSharper disable once RedundantStringFormatCall
                    aggregateNumbers[i] = new Tuple<DateTime?, string>(Model.OperationDate, string.Format("Рама №{0}", Model.WorkNumber));
                }
            }

            // Stays null unless region option 168 is "1"; in that case the selection form's
            // callback assigns the chosen array. This option is read through a new UnitOfWork, not
            // through GetDAO.
            bool[] masParametrs = null;
            var regionOptionDAO = new RegionOptionDAO(new UnitOfWork());
            if(regionOptionDAO.Get(168).ValueData == "1")
            {
                _view.SelectionParametrsPrintSVRForm.Execute(item =>
                {
                    masParametrs = item;
                });
            }
            
            // The SVR is printed with default display settings on every call, unlike
            // PrintPsm_Aug2015, which builds settings for the region.
            RegistrationBlankManager.PrintSvr(
                carView,
                Parent,
                aggregateNumbers,
                masParametrs,
                ClientOptionManager.RemoveCommas,
                ClientOptionManager.IsShortReasonIssueInPrintSVR,
                ClientOptionManager.TemplatesType,
                new BaseCarOperationDisplayFormSettings(),
                isNewBlank
            );
        }

        /// <summary>
        /// Prints nothing when validation fails.
        /// </summary>
        public void PrintStatement()
        {
            if (!IsValidate())
            {
                return;
            }
            var carView = CarAsViewWithCheck; 

            var personDAO = GetDAO<PersonDAO>();
             // Person_Id must have a value, since reading Value throws otherwise; the returned
             // person is not kept in a variable.
             personDAO.GetById(Model.Person_Id.Value);

            var identityDocumentTypeDAO = GetDAO<IdentityDocumentTypeDAO>();
            identityDocumentTypeDAO.GetAll();

            // Maps each aggregate type id used by the aggregate documents to its name, adding each
            // id once. Documents without a type id, or whose id finds no type, are left out.
            var aggregateType = new Dictionary<long, string>();

            foreach (var aggregateDocument in Model.AggregateDocument)
            {
                AggregateType aggregateTypeByLocalRegistration = null;
                if (aggregateDocument.AggregateType_Id != null)
                {
                    aggregateTypeByLocalRegistration = GetDAO<AggregateTypeDAO>().GetById(aggregateDocument.AggregateType_Id.Value);
                    if (aggregateTypeByLocalRegistration != null)
                    {
                        if (!aggregateType.ContainsKey(aggregateDocument.AggregateType_Id.Value))
                        {
                            aggregateType.Add(aggregateDocument.AggregateType_Id.Value, aggregateTypeByLocalRegistration.Name);
                        }
                    }
                }
            }

            // PSM, SVR and GRZ documents are passed only when attached, and as null otherwise. The
            // inspectorate name uses the accusative print form and falls back to the short name
            // when that is blank.
            RegistrationBlankWordManager.PrintStatementForCarChangeOperation(
                Model,
                Parent,
                carView,
                aggregateType,
                PsmSpecialDocument.HasSpecialDocument ? PsmSpecialDocument.SpecialDocument : null,
                SvrSpecialDocument.HasSpecialDocument ? SvrSpecialDocument.SpecialDocument : null,
                GrzSpecialDocument.HasSpecialDocument ? GrzSpecialDocument.SpecialDocument : null,
                (string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName))
                    ? Current.Inspectorate.ShortInspectorateName
                    : Current.Inspectorate.AccusativePrintName,
                ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// Picks the statement by the runtime type of Model.Person: PrintRegStatementPhysYanao for
        /// a PhysicalPerson, and PrintRegStatementJurYanao for any other person.
        /// </summary>
        public void PrintRegStatementYanao()
        {
            var personDAO = GetDAO<PersonDAO>();
            // As in PrintStatement, Person_Id must have a value here.
            personDAO.GetById(Model.Person_Id.Value);
            if (Model.Person is PhysicalPerson)
            {
                PrintRegStatementPhysYanao();
            }
            else
            {
                PrintRegStatementJurYanao();
            }
        }
    }
}
