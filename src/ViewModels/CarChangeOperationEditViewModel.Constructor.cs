/*
 * Builds the edit state of a car operation card from the passed item and the properties array,
 * with steps that depend on the execute type. The constructor first loads lookup lists, the
 * document collections and region option flags. Create and CreateFromEPGU then fill the Model from
 * the parent operation, copying the representative's data or the portal statement, while other
 * modes only load the parent and any leasing removal. After that it builds the special-document
 * view models, sets the paid-action flags for saved operations and attaches Model_PropertyChanged.
 * The order matters: later steps read Model.Car, Model.Category and the collections that earlier
 * steps set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Common.Extensions;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Представляет элемент ViewModel для окна редактирования "Карточка операции - Регистрация ТС".
    /// </summary>
    public partial class CarChangeOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        /// <summary>
        /// The layout of properties depends on executeType: Create expects five items (operation
        /// type id, PersonView, car id at index 2, and an action list at index 4), CreateFromEPGU
        /// four (type id, PersonView, car id, statement PGU id string), and a single DateTime item
        /// sets the deregistration date. Trace.Assert reports a mismatch but does not throw, so a
        /// wrong array then fails at the casts below.
        /// </summary>
        public CarChangeOperationEditViewModel(
            ExecuteType executeType, 
            CarOperation item, 
            object[] properties, 
            ICarRegistrationOperationEditView view)
            : base(executeType, item, view)
        {
            // Keeps a Regex built from the car GRZ mask; the same mask is tested again near the
            // end of the constructor when ReissueGRZ is checked.
            rgx = new Regex(Core.Data.Car.GrzMask);

            // LoadProperties gets the raw array before any branch below reads it, with this view
            // model as its target.
            this.LoadProperties(properties, this);

            // With photocopies enabled, the leasing image control is bound to the car's leasing
            // id, or to 0 when the car or its leasing is absent; otherwise the boolean overload is
            // used.
            if (ClientOptionManager.UsePhotocopy)
            {
                ImageControlModelLeasing = new ImageControlViewModel("Leasing", Model.Car != null && Model.Car.Leasing != null ? Model.Car.Leasing.Id : 0, IsReadOnly);
            }
            else
                ImageControlModelLeasing = new ImageControlViewModel(true);

            // carOperationBLL must exist before every branch below, because each of them calls
            // GetParentWithActualGrzPsmSvrData.
            carOperationBLL = new CarOperationBLL(Current.UserRights, _context, this.GetDAO<RegionOptionDAO>());
            AggregateDocumentTypeList = this.GetDAO<AggregateDocumentTypeDAO>().GetAll();
            AggregateTypeList = this.GetDAO<AggregateTypeDAO>().GetAll();
            SubmittedDocumentTypeList = this.GetDAO<SubmittedDocumentTypeDAO>().GetAll();
            // The collections wrap the model's own document sets and get their type lists sorted
            // by Name; they are built before the CreateFromEPGU branch because that branch adds
            // documents into them.
            AggregateDocumentCollection = new DocumentObservableCollection<AggregateDocument>(Model.AggregateDocument, this.GetDAO<AggregateDocumentDAO>(), this.GetDAO<AggregateDocumentTypeDAO>().GetAll().OrderBy(x => x.Name).ToList(), this.GetDAO<AggregateTypeDAO>().GetAll().OrderBy(x => x.Name).ToList(), IsReadOnly);
            SubmittedDocumentCollection = new DocumentObservableCollection<SubmittedDocument>(Model.SubmittedDocument, this.GetDAO<SubmittedDocumentDAO>(), this.GetDAO<SubmittedDocumentTypeDAO>().GetAll().OrderBy(x => x.Name).ToList(), IsReadOnly);

            // Each flag compares ValueData with an exact string: the aggregate-change flag is true
            // only for "1", and engine-power conversion is on only for "0".
            _isAggregateChangeEnabledRegionOption = GetDAO<RegionOptionDAO>().Get(222).ValueData == "1";
            _convertEnginePower = GetDAO<RegionOptionDAO>().Get(258).ValueData == "0";

            if (executeType == ExecuteType.Create)
            {
                // Only indexes 0, 1 and 2 are read in this branch; index 1 is cast again near the
                // end for the identity document check.
                Trace.Assert((properties.Length == 5) && ((properties[1] is PersonView) && (properties[4] is List<Action<CarChangeOperationEditViewModel>>)), "Передан неверный набор параметров.");
                Model.OperationType_Id = (long)properties[0];
                Model.Person_Id = ((PersonView)properties[1]).Id;
                // Car_Id is taken from the loaded car, so it always agrees with Model.Car.
                Model.Car = GetDAO<CarDAO>().GetById((long)properties[2]);
                Model.Car_Id = Model.Car.Id;
                // The parent's data is copied into the new Model, then the parent is detached from
                // _context so that changing its Category does not touch tracked data; the Category
                // line points Parent at the same Category instance that Model now holds.
                Parent = carOperationBLL.GetParentWithActualGrzPsmSvrData(Model);
                Parent.CopyTo(Model);
                _context.Detach(Parent);
                Parent.Category = Model.Category;
                // Runs after Model.Car and the parent data are set, because it works on the car
                // just loaded.
                GetCarSpecialDocuments();
                // Only operation type 97 has extra setup: a LeasingRemoval for the car's first
                // leasing record is created and registered with a DAO that shares _context; First
                // throws when no leasing is returned.
                switch (Model.OperationType_Id)
                {
                    case 97:
                        {
                            LeasingRemovalDAO = new LeasingRemovalDAO(_context);
                            Leasing leasing = GetDAO<LeasingDAO>().Get(Model.Car_Id.Value).First();
                            LeasingRemoval leasingRemoving = new LeasingRemoval
                            {
                                Leasing = leasing,
                                Leasing_Id = leasing.Id,
                                Inspectorate_Id = Current.Inspectorate_Id
                            };

                            LeasingRemoval = leasingRemoving;

                            LeasingRemovalDAO.Add(LeasingRemoval);
                            break;
                        }
                }
                // Both person kinds copy the same representative fields, but the authority
                // document text is built differently. For a physical person it is built only when
                // a number or a date is present: number "12" and issuer "ORG" without a date give
                // "ДОВЕРЕННОСТЬ №12, ВЫДАВШАЯ ОРГАНИЗАЦИЯ: ORG", while an issuer alone gives
                // nothing.
                if (((PersonView)properties[1]).IsPhysical)
                {
                    PhysicalPerson person = GetDAO<PhysicalPersonDAO>().GetById(Model.Person_Id.Value);
                    Model.EmpoweredFirstname = person.EmpoweredFirstname;
                    Model.EmpoweredSurname = person.EmpoweredSurname;
                    Model.EmpoweredMiddlename = person.EmpoweredMiddlename;
                    Model.EmpoweredIdentityDocumentType_Id = person.EmpoweredIdentityDocumentType_Id;
                    Model.EmpoweredIdentityDocumentType = person.EmpoweredIdentityDocumentType;
                    Model.EmpoweredIdentityDocumentNumber = person.EmpoweredIdentityDocumentNumber;
                    Model.EmpoweredIdentityDocumentIssued = person.EmpoweredIdentityDocumentIssued;
                    Model.EmpoweredIdentityDocumentIssueDate = person.EmpoweredIdentityDocumentIssueDate;

                    var emplDocs = new System.Text.StringBuilder();

                    if (!String.IsNullOrWhiteSpace(person.EmpoweredAuthorityDocumentNumber)
                        || person.EmpoweredAuthorityDocumentIssueDate.HasValue)
                    {
                        emplDocs.Append("ДОВЕРЕННОСТЬ");

                        if (!String.IsNullOrWhiteSpace(person.EmpoweredAuthorityDocumentNumber))
                            emplDocs.AppendFormat(" №{0}", person.EmpoweredAuthorityDocumentNumber);

                        if (person.EmpoweredAuthorityDocumentIssueDate.HasValue)
                            emplDocs.AppendFormat(" от {0}", person.EmpoweredAuthorityDocumentIssueDate.Value.ToString("dd.MM.yyyy"));

                        if (!String.IsNullOrWhiteSpace(person.EmpoweredAuthorityDocumentIssued))
                            emplDocs.AppendFormat(", ВЫДАВШАЯ ОРГАНИЗАЦИЯ: {0}", person.EmpoweredAuthorityDocumentIssued);
                    }

                    Model.EmpoweredAuthorityDocument = emplDocs.ToString();
                }
                else
                {
                    JuridicalPerson person = GetDAO<JuridicalPersonDAO>().GetById(Model.Person_Id.Value);
                    Model.EmpoweredFirstname = person.EmpoweredFirstname;
                    Model.EmpoweredSurname = person.EmpoweredSurname;
                    Model.EmpoweredMiddlename = person.EmpoweredMiddlename;
                    Model.EmpoweredIdentityDocumentType_Id = person.EmpoweredIdentityDocumentType_Id;
                    Model.EmpoweredIdentityDocumentType = person.EmpoweredIdentityDocumentType;
                    Model.EmpoweredIdentityDocumentNumber = person.EmpoweredIdentityDocumentNumber;
                    Model.EmpoweredIdentityDocumentIssued = person.EmpoweredIdentityDocumentIssued;
                    Model.EmpoweredIdentityDocumentIssueDate = person.EmpoweredIdentityDocumentIssueDate;

                    // Parts are added in the fixed order type, number, begin date, end date, each
                    // only when present, and the text is not trimmed; type "A" and number "5"
                    // alone give "A №5 " with a trailing space.
                    var emplDocs = new System.Text.StringBuilder();
                    if (!String.IsNullOrWhiteSpace(person.EmpoweredAuthorityDocumentType))
                        emplDocs.AppendFormat("{0} ", person.EmpoweredAuthorityDocumentType);
                    if (!String.IsNullOrWhiteSpace(person.EmpoweredAuthorityDocumentNumber))
                        emplDocs.AppendFormat("№{0} ", person.EmpoweredAuthorityDocumentNumber);
                    if (person.EmpoweredAuthorityDocumentBeginDate.HasValue)
                        emplDocs.AppendFormat("от {0} ", person.EmpoweredAuthorityDocumentBeginDate.Value.ToString("dd.MM.yyyy"));
                    if (person.EmpoweredAuthorityDocumentEndDate.HasValue)
                        emplDocs.AppendFormat(" до {0}", person.EmpoweredAuthorityDocumentEndDate.Value.ToString("dd.MM.yyyy"));


                    Model.EmpoweredAuthorityDocument = emplDocs.ToString();
                }
            }
            else if (executeType == ExecuteType.CreateFromEPGU)
            {
                // Same start as Create: the car and parent data are loaded first, so the statement
                // values below overwrite the parent's copy.
                Trace.Assert((properties.Length == 4) && ((properties[1] is PersonView) && (properties[3] is string)), "Передан неверный набор параметров.");
                Model.OperationType_Id = (long)properties[0];
                Model.Person_Id = ((PersonView)properties[1]).Id;
                Model.Car = GetDAO<CarDAO>().GetById((long)properties[2]);
                Model.Car_Id = Model.Car.Id;
                Parent = carOperationBLL.GetParentWithActualGrzPsmSvrData(Model);
                Parent.CopyTo(Model);
                _context.Detach(Parent);
                Parent.Category = Model.Category;

                if ((properties[3] != null) && (properties[3] is string))
                {
                    // The statement is found by its PGU id, and that id, not a numeric key, is
                    // stored in EPGUStatement_Id.
                    EPGUCarRegistrationStatement statement = GetDAO<EPGUCarRegistrationStatementDAO>().GetByPguId((string)properties[3]);
                    Model.EPGUStatement_Id = statement.PguId;
                    // Aggregate numbers and color come from the statement for every type except
                    // the duplicate operation, which keeps the parent's values.
                    if (Model.OperationType_Id != Core.Data.Consts.PlatformOperationTypeConsts.CarDuplicateOperation)
                    {
                        Model.WorkNumber = UpRegister(statement.WorkNumber);
                        Model.EngineNumber = UpRegister(statement.EngineNumber);
                        Model.MainAxleNumber = UpRegister(statement.MainAxleNumber);
                        Model.OtherAxleNumbers = UpRegister(statement.OtherAxleNumbers);
                        Model.TransmissionNumber = UpRegister(statement.TransmissionNumber);
                        Model.Color = UpRegister(statement.Color);
                    }

                    // The PSM and SVR documents join series and number with one space after
                    // UpRegister is applied to each part, so Number is UpRegister(serie) + " " +
                    // UpRegister(number).
                    SubmittedDocumentCollection.Add(new SubmittedDocument
                    {
                        Issued = UpRegister(statement.PsmIssued),
                        IssueDate = statement.PsmIssueDate,
                        Number = UpRegister(statement.PsmSerie) + " " + UpRegister(statement.PsmNumber),
                        SubmittedDocumentTypeName = "ПСМ"
                    }, true);

                    SubmittedDocumentCollection.Add(new SubmittedDocument
                    {
                        Issued = UpRegister(statement.SvrIssued),
                        IssueDate = statement.SvrIssueDate,
                        Number = UpRegister(statement.SvrSerie) + " " + UpRegister(statement.SvrNumber),
                        SubmittedDocumentTypeName = "СВР"
                    }, true);

                    if (statement.EPGUAggregateDocument.Count > 0)
                    {
                        int lastIndex = 0;
                        // Each portal aggregate document is copied field by field into
                        // AggregateDocumentCollection, with its type carried by name in
                        // AggregateDocumentTypeName.
                        foreach (var doc in statement.EPGUAggregateDocument)
                        {
                            AggregateDocumentType aggregateDocType = this.GetDAO<AggregateDocumentTypeDAO>().GetByName(doc.AggregateDocumentType);
                            AggregateDocumentCollection.Add(new AggregateDocument
                            {
                                Issued = doc.Issued,
                                IssueDate = doc.IssueDate,
                                Number = doc.Number,
                                AggregateDocumentTypeName = doc.AggregateDocumentType,
                                AggregateType_Id = doc.AggregateType_Id,
                            }, true);

                            lastIndex++;
                        }
                    }

                    // Engine model and power go through the view model's own properties, while
                    // volume and category are written straight to Model.
                    EngineModelName = UpRegister(statement.EngineModelName);
                    EnginePowerKW = statement.EnginePowerKW;
                    EnginePowerLS = statement.EnginePowerLS;
                    Model.EngineVolume = statement.EngineVolume;
                    // The category is read through a separate UnitOfWork that is disposed right
                    // after the lookup, not through _context.
                    if (statement.Category != null)
                    {
                        using (UnitOfWork novContext = new UnitOfWork(false))
                        {
                            Model.Category = new CategoryDAO(novContext).GetById(statement.Category.Id);
                        }
                    }

                    // Any leasing field present in the statement turns leasing on, which creates the
                    // car's Leasing object when it has none; that object is then filled in. An
                    // unknown company name leaves the company id unchanged.
                    if (statement.LeasingNumber != null || statement.LeasingCompany != null || statement.LeasingBeginDate.HasValue || statement.LeasingEndDate.HasValue || statement.LeasingRegion != null)
                    {
                        HasLeasing = true;
                        Model.Car.Leasing.ContractNumber = statement.LeasingNumber;
                        Model.Car.Leasing.StartDate = statement.LeasingBeginDate;
                        Model.Car.Leasing.EndDate = statement.LeasingEndDate;
                        LeasingCompany leasingCompany = GetDAO<LeasingCompanyDAO>().GetByName(statement.LeasingCompany);
                        if (leasingCompany != null)
                        {
                            Model.Car.Leasing.LeasingCompany_Id = leasingCompany.Id;
                        }
                    }
                }
            }
            else
            {
                // Saved operations only load the parent; unlike the create branches it is neither
                // copied into Model nor detached.
                Parent = carOperationBLL.GetParentWithActualGrzPsmSvrData(Model);
                // For type 97 the removal record saved earlier is looked up by the first leasing
                // id, with the same First behaviour as in Create.
                if (Model.OperationType_Id == 97)
                {
                    LeasingRemovalDAO = new LeasingRemovalDAO(_context);
                    var leasing = GetDAO<LeasingDAO>().Get(Model.Car_Id.Value).First();
                    LeasingRemoval = LeasingRemovalDAO.GetByLeasingId(leasing.Id);
                }
            }

            InputImages = new List<Photocopy>();

            // Only a one-item array can set the date; the Create and CreateFromEPGU arrays have
            // five and four items. A non-DateTime item gives null through the as cast, so the date
            // stays unset.
            if (properties != null && properties.Length == 1)
            {
                if ((properties[0] as DateTime?).HasValue)
                    deregistrationDate = properties[0] as DateTime?;
            }

            if (Model.Category != null)
                Category = Model.Category.Code;

            // CreateSpecialDocumentViewModel is called with the IsAggregatesRemoving state already
            // known. For PSM, PsmPaidActionChanged takes the place of any
            // RefreshPaidActionCollection subscription.
            PsmSpecialDocument = CreateSpecialDocumentViewModel(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Psm, null, !IsAggregatesRemoving, true, false);
            PsmSpecialDocument.PaidActionChanged -= new SimpleEventHandler(RefreshPaidActionCollection);
            PsmSpecialDocument.PaidActionChanged += new SimpleEventHandler(PsmPaidActionChanged);

            SvrSpecialDocument = CreateSpecialDocumentViewModel(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Svr, null, !IsAggregatesRemoving, true, false);

            LaminatingBagSpecialDocument = CreateSpecialDocumentViewModel(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.LaminatingBag, null, true, true, false);
            // New operations that are not removing aggregates start with an SVR document selected
            // and a laminating bag only when the client option IsIssueLamBag is set.
            if (executeType == ExecuteType.Create || executeType == ExecuteType.CreateFromEPGU)
            {
                if (!IsAggregatesRemoving)
                {
                    SvrSpecialDocument.HasSpecialDocument = true;
                    LaminatingBagSpecialDocument.HasSpecialDocument = ClientOptionManager.IsIssueLamBag;
                }
            }
            GrzSpecialDocument = CreateSpecialDocumentViewModel(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Grz, null, !IsAggregatesRemoving, true, false);
            // Turning off the GRZ document clears the membrane choice unless a GRZ reissue is
            // active.
            GrzSpecialDocument.PaidActionChanged += () =>
            {
                if (!GrzSpecialDocument.HasSpecialDocument && !IsReissueGRZ)
                {
                    IsIssueGRZWithMembrane = false;
                }
            };

            // One Aggregate special document is created for each purpose: work, engine,
            // transmission, main axle, other axles and other.
            AggregateWorkSpecialDocument = CreateSpecialDocumentViewModel(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Aggregate, Core.Data.Consts.OperationSpecialDocumentPurposeConsts.Work, true, true, false);
            AggregateEngineSpecialDocument = CreateSpecialDocumentViewModel(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Aggregate, Core.Data.Consts.OperationSpecialDocumentPurposeConsts.Engine, true, true, false);
            AggregateTransmissionSpecialDocument = CreateSpecialDocumentViewModel(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Aggregate, Core.Data.Consts.OperationSpecialDocumentPurposeConsts.Transmission, true, true, false);
            AggregateMainAxleSpecialDocument = CreateSpecialDocumentViewModel(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Aggregate, Core.Data.Consts.OperationSpecialDocumentPurposeConsts.MainAxle, true, true, false);
            AggregateOtherAxlesSpecialDocument = CreateSpecialDocumentViewModel(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Aggregate, Core.Data.Consts.OperationSpecialDocumentPurposeConsts.OtherAxles, true, true, false);
            AggregateOtherSpecialDocument = CreateSpecialDocumentViewModel(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Aggregate, Core.Data.Consts.OperationSpecialDocumentPurposeConsts.Other, true, true, false);



            // New operations run PsmPaidActionChanged once to sync the initial PSM state. Saved
            // operations instead rebuild their flags from stored PaidAction rows: a flag is set
            // when any row's PaidActionType_Id matches a paid action type of the given action
            // type, and each loop stops at the first match.
            if (executeType == ExecuteType.Create || executeType == ExecuteType.CreateFromEPGU)
            {
                PsmPaidActionChanged();
            }
            else
            {
                // A non-empty ReissueGRZ marks the operation as a reissue; the payment flag is
                // then set only if a matching paid action was saved.
                if (!String.IsNullOrWhiteSpace(Model.ReissueGRZ))
                {
                    IsReissueGRZ = true;
                    foreach (var pat in this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeReissueGRZ().Value))
                    {
                        if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() > 0)
                        {
                            _isGetMoneyReissueGRZ = true;
                            break;
                        }
                    }
                }

                foreach (var pat in this.GetDAO<PaidActionTypeDAO>().Get(Core.Data.Consts.PlatformActionTypeConsts.ChangePsmRegistration))
                {
                    if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() > 0)
                    {
                        _isGetMoneyByChagePSM = true;
                        break;
                    }
                }

                foreach (var pat in this.GetDAO<PaidActionTypeDAO>().Get(Core.Data.Consts.PlatformActionTypeConsts.IssueGrzWithMembrane))
                {
                    if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() > 0)
                    {
                        _isIssueGRZWithMembrane = true;
                        break;
                    }
                }
            }

            // This subscription sees none of the assignments above but does see those below,
            // including the trailer field clearing.
            Model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);

            // Assigns EngineModelName to itself so that its setter runs once with the loaded value
            // after the handler is attached.
            Model.EngineModelName = Model.EngineModelName;
            // Needs Model.Car to be set; engine models are filtered by the car's Mark, and the
            // list refreshes MarkEngineModelCollection.
            ListMarkEngineModel = GetDAO<MarkEngineModelDAO>().Get(Model.Car.Mark);
            MarkEngineModelCollection.Refresh(ListMarkEngineModel);

            // Replaces the list built earlier, so images come only from the two document
            // collections added below.
            InputImages = new List<Photocopy>();

            OutputImages = new List<Photocopy>();
            // Number.Value throws when the person has no number.
            PersonNumber = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value).Number.Value;

            InputImages.AddRange(AggregateDocumentCollection.TotalGetImages());
            InputImages.AddRange(SubmittedDocumentCollection.TotalGetImages());

            // For trailers, category and engine data are cleared, and each field is written only
            // when it holds a value, so fields that are already empty get no setter call.
            if (isTrailer())
            {
                if (Model.Category != null)
                {
                    Model.Category = null;
                }
                if (Model.EnginePowerKW != null)
                {
                    Model.EnginePowerKW = null;
                }
                if (Model.EnginePowerLS != null)
                {
                    Model.EnginePowerLS = null;
                }
                if (Model.EngineVolume != null)
                {
                    Model.EngineVolume = null;
                }
                if (Model.EngineModelName != null)
                {
                    Model.EngineModelName = null;
                }
                if (Model.EngineNumber != null)
                {
                    Model.EngineNumber = null;
                }
            }
            // Only edit modes check the reissued number: NotStandartGrz is true when ReissueGRZ
            // does not match the GRZ mask.
            if (executeType == ExecuteType.UpdateCorrect ||executeType == ExecuteType.Update)
            {
                if (!string.IsNullOrEmpty(Model.ReissueGRZ))
                {
                    //определяем был ли выпущен стандартный гос.номер

                    Regex r = new Regex(Core.Data.Car.GrzMask);
                    NotStandartGrz = !r.IsMatch(Model.ReissueGRZ);
                }
            }


            // Resets _isFound after all model setup, including the handler-driven assignments
            // above.
            _isFound = false;

            // These options are null-checked, unlike the ones near the top; each flag is true only
            // when the option exists and its ValueData is "1".
            IsPrintRegistrationStatement1 = this.GetDAO<RegionOptionDAO>().Get(121) != null && this.GetDAO<RegionOptionDAO>().Get(121).ValueData == "1" ? true : false;
            IsPrintRegistrationStatement2 = this.GetDAO<RegionOptionDAO>().Get(122) != null && this.GetDAO<RegionOptionDAO>().Get(122).ValueData == "1" ? true : false;

            IsPrintRegistrationStatement4 = this.GetDAO<RegionOptionDAO>().Get(134) != null && this.GetDAO<RegionOptionDAO>().Get(134).ValueData == "1" ? true : false;

            // The warning appears only when the person has neither an identity document nor any of
            // Inn, Ogrn or Kpp; C# concatenates null strings as empty, so all three null still
            // pass the IsNullOrEmpty check.
            if (executeType == ExecuteType.Create)
            {
                string message = string.Empty;
                PersonView p = (properties[1] as PersonView);
                if (string.IsNullOrEmpty(p.FullIdentituDocument)
                    && string.IsNullOrEmpty(p.Inn + p.Ogrn + p.Kpp))
                {
                    message += Environment.NewLine + "Отсутствует удостоверение личности.";
                }
                if (!string.IsNullOrEmpty(message))
                {
                    _view.ShowMessage(message, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            // Only plain Update resolves the inspectorate code; the ?. leaves InspectorateCode
            // null when the lookup returns nothing.
            if (executeType == ExecuteType.Update)
            {
                var inspectorateid = Model.Inspectorate_Id;
                if (inspectorateid != null)
                {
                    InspectorateCode = this.GetDAO<InspectorateDAO>().GetById(Model.Inspectorate_Id.Value)?.Code.ToString();
                }
            }
        }

    }
}
