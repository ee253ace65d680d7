/*
 * Exposes bindable properties for editing a car registration operation, each reading and writing
 * through Model and Model.Car and raising a property-changed event after a set. Switches for
 * leasing, OSAGO, special notes and utilization tax create or remove child records through DAOs
 * and clear the fields that depend on them. The OSAGO field setters assert that a main policy
 * exists, while their getters return null without one. A prefill path queues work on the
 * Dispatcher, loads an earlier operation and its car view by id, and copies discard documents,
 * mark, engine and aggregate data and a new main ownership document into the current model.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        #region Properties

        /// <summary>
        /// Setting a new name stores it and looks it up by exact name in MarkEngineModelCollection.
        /// A match copies the catalogue power and volume. No match clears power in both units and
        /// volume, so a hand-typed name not in the catalogue ends with those three values null.
        /// </summary>
        public string EngineModelName
        {
            get { return Model.EngineModelName; }
            set
            {
                if (Model.EngineModelName != value)
                {
                    Model.EngineModelName = value;
                    var engineModel = (from MarkEngineModel x in MarkEngineModelCollection where x.Name == value select x).FirstOrDefault();
                    if (engineModel != null)
                    {
                        EnginePowerKW = engineModel.EngineModel.EnginePowerKW;
                        // Horsepower is copied only when the catalogue has it, so a previously
                        // entered value survives when the catalogue entry leaves it empty.
                        if (engineModel.EngineModel.EnginePowerLS != null)
                            EnginePowerLS = engineModel.EngineModel.EnginePowerLS;
                        Model.EngineVolume = engineModel.EngineModel.EngineVolume;
                    }
                    else
                    {
                        EnginePowerLS = null;
                        EnginePowerKW = null;
                        Model.EngineVolume = null;
                    }
                }

                // Raised on every set, even when the value did not change and the lookup was
                // skipped.
                OnPropertyChanged(() => EngineModelName);
            }
        }

        /// <summary>
        /// True when the flag is set or notes already exist, so loaded data shows as checked even
        /// though the flag starts false. Setting false clears the notes, which makes the getter
        /// return false. Setting true adds no notes and relies on the flag alone.
        /// </summary>
        public bool HasSpecialNotes
        {
            get { return _hasSpecialNotes || Model.SpecialNotes != null; }
            set
            {
                _hasSpecialNotes = value;
                if (!value)
                    Model.SpecialNotes = null;

                OnPropertyChanged(() => HasSpecialNotes);
            }
        }

        /// <summary>
        /// Same pattern as HasSpecialNotes, applied to SvrNotes and its own flag.
        /// </summary>
        public bool HasSvrNotes
        {
            get { return _hasSvrNotes || Model.SvrNotes != null; }
            set
            {
                _hasSvrNotes = value;
                if (!value)
                    Model.SvrNotes = null;

                OnPropertyChanged(() => HasSvrNotes);
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification, so bindings see a new value only when
        /// they re-read it.
        /// </summary>
        public bool IsNotTrailer { get; set; }

        /// <summary>
        /// Derived only from whether Car.Leasing exists; there is no backing field.
        /// </summary>
        public bool HasLeasing
        {
            get { return Model.Car.Leasing != null; }
            set
            {
                if (value)
                {
                    if (Model.Car.Leasing == null)
                    {
                        // Turning leasing on creates a Leasing record and then deletes every
                        // ownership document. The loop runs from the last index down so earlier
                        // indices stay valid if each delete command removes its item from the
                        // collection.
                        Model.Car.Leasing = GetDAO<LeasingDAO>().Create();
                        for (var i = OwnershipDocumentCollection.Count - 1; i >= 0; i--)
                        {
                            OwnershipDocumentCollection[i].DeleteItemCommand.Execute(null);
                        }
                    }
                }
                else
                {
                    // Turning leasing off happens only after the view's delete confirmation
                    // returns true. If the user declines, Leasing stays, and the event below makes
                    // the checkbox re-read true.
                    if (Model.Car.Leasing != null && _view.DeleteMessage())
                    {
                        // The removal record is deleted before the leasing itself. Single throws
                        // if there is more than one, so at most one removal is expected.
                        if (Model.Car.Leasing.LeasingRemoval.Count != 0)
                            GetDAO<LeasingRemovalDAO>().DeleteFromLocal(Model.Car.Leasing.LeasingRemoval.Single());
                        
                        GetDAO<LeasingDAO>().DeleteFromLocal(Model.Car.Leasing);
                        // Images are moved to the pending-deletion list before the visible list is
                        // cleared, so they can still be removed when the operation is saved.
                        ImageControlModelLeasing.ListImagesToDelete.AddRange(ImageControlModelLeasing.Images);
                        ImageControlModelLeasing.Images.Clear();
                    }
                }

                OnPropertyChanged(() => HasLeasing);
            }
        }

        /// <summary>
        /// Derived from Car.MainOsago. Turning it on adds a new policy to Car.Osago and reads it
        /// back through MainOsago to set the current inspectorate and default dates.
        /// </summary>
        public bool HasOsago
        {
            get { return Model.Car.MainOsago != null; }
            set
            {
                if (value)
                {
                    if (Model.Car.MainOsago == null)
                    {
                        Model.Car.Osago.Add(GetDAO<OsagoDAO>().Create());
                        Model.Car.MainOsago.Inspectorate_Id = Current.Inspectorate_Id;
                        OsagoStartDate = DateTime.Now;
                        // Overwrites the end date that the OsagoStartDate setter just computed,
                        // with the same rule: one year after the start, less one day.
                        OsagoEndDate = DateTime.Now.AddYears(1).AddDays(-1);
                    }
                }
                else
                {                  
                    // Removal needs confirmation and is then refused when no mark is chosen or the
                    // mark requires OSAGO. These refusals return early, so no change event is
                    // raised on those paths.
                    if (Model.Car.MainOsago != null && _view.DeleteMessage())
                    {
                        if (Model.Car.Mark == null)
                        {
                            _view.ShowMessage("Введите марку.", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        if (Model.Car.Mark.IsOsagoRequired)
                        {
                            _view.ShowMessage("Для данной марки ОСАГО обязателен.", MessageBoxButton.OK,
                                              MessageBoxImage.Warning);
                            return;
                        }
                            
                        // The policy is deleted locally and its images are queued for deletion,
                        // matching the leasing removal.
                        GetDAO<OsagoDAO>().DeleteFromLocal(Model.Car.MainOsago);
                        ImageControlModelOsago.ListImagesToDelete.AddRange(ImageControlModelOsago.Images);
                        ImageControlModelOsago.Images.Clear();
                    }
                    
                }

                OnPropertyChanged(() => HasOsago);
            }
        }

        /// <summary>
        /// Returns null when there is no main policy. The setter asserts one exists. A non-null
        /// start recomputes the end date, so a start of day D gives an end of day D−1 one year
        /// later. A null start leaves the end date unchanged.
        /// </summary>
        public DateTime? OsagoStartDate
        {
            get
            {
                if (Model.Car.MainOsago == null)
                    return null;

                return Model.Car.MainOsago.StartDate;
            }
            set
            {
                System.Diagnostics.Trace.Assert(Model.Car.MainOsago != null);
                Model.Car.MainOsago.StartDate = value;
                if (Model.Car.MainOsago.StartDate != null)
                    OsagoEndDate = ((DateTime)Model.Car.MainOsago.StartDate).AddYears(1).AddDays(-1);

                OnPropertyChanged(() => OsagoStartDate);
            }
        }

        /// <summary>
        /// Writes the end date directly with no recomputation, so a manual end date holds until the
        /// start date is changed again.
        /// </summary>
        public DateTime? OsagoEndDate
        {
            get
            {
                if (Model.Car.MainOsago == null)
                    return null;

                return Model.Car.MainOsago.EndDate;
            }
            set
            {
                System.Diagnostics.Trace.Assert(Model.Car.MainOsago != null);
                Model.Car.MainOsago.EndDate = value;
                OnPropertyChanged(() => OsagoEndDate);
            }
        }

        /// <summary>
        /// Until set explicitly, this is derived: true only when a policy exists with blank series
        /// and number and a filled non-standard number. After any set, the cached
        /// _notStandardPolicy value is returned instead, whatever the policy's fields later hold.
        /// </summary>
        public bool NotStandardPolicy
        {
            get
            {
                if (!_notStandardPolicy.HasValue)
                {
                    var osago = Model.Car.MainOsago;
                    return osago != null 
                        && string.IsNullOrWhiteSpace(osago.Serie)
                        && string.IsNullOrWhiteSpace(osago.Number)
                        && !string.IsNullOrWhiteSpace(osago.NotStandardNumber);
                }
                return _notStandardPolicy.Value;
            }
            set
            {
                // Switching modes clears the fields of the other mode. False drops the
                // non-standard number, and true drops series and number. The three field events
                // below refresh the inputs that were cleared.
                if (!value)
                    Model.Car.MainOsago.NotStandardNumber = null;
                else
                {
                    Model.Car.MainOsago.Serie = null;
                    Model.Car.MainOsago.Number = null;
                }
                _notStandardPolicy = value;
                OnPropertyChanged(() => OsagoSerie);
                OnPropertyChanged(() => OsagoNumber);
                OnPropertyChanged(() => OsagoNotStandardNumber);
            }
        }

        /// <summary>
        /// Computed from HasOsago and NotStandardPolicy and has no change event of its own.
        /// </summary>
        public bool IsStandardPolicy { get { return HasOsago && !NotStandardPolicy; } }

        public string OsagoSerie
        {
            get
            {
                if (Model.Car.MainOsago == null)
                    return null;
                return Model.Car.MainOsago.Serie;
            }
            set
            {
                System.Diagnostics.Trace.Assert(Model.Car.MainOsago != null);
                Model.Car.MainOsago.Serie = value;
                OnPropertyChanged(() => OsagoSerie);
            }
        }

        public string OsagoNumber
        {
            get
            {
                if (Model.Car.MainOsago == null)
                    return null;
                return Model.Car.MainOsago.Number;
            }
            set
            {
                System.Diagnostics.Trace.Assert(Model.Car.MainOsago != null);
                // Pads to ten digits, e.g. "12345" becomes "0000012345"; an empty or null value
                // clears the number.
                Model.Car.MainOsago.Number = string.IsNullOrEmpty(value) ? null : value.PadLeft(10, '0');
                OnPropertyChanged(() => OsagoNumber);
            }
        }

        /// <summary>
        /// Like the other OSAGO fields, the getter tolerates a missing policy, but the setter
        /// asserts one exists.
        /// </summary>
        public string OsagoNotStandardNumber
        {
            get
            {
                if (Model.Car.MainOsago == null)
                    return null;
                return Model.Car.MainOsago.NotStandardNumber;
            }
            set
            {
                System.Diagnostics.Trace.Assert(Model.Car.MainOsago != null);
                Model.Car.MainOsago.NotStandardNumber = value;
                OnPropertyChanged(() => OsagoNotStandardNumber);
            }
        }

        /// <summary>
        /// Holds the insurer id of the main policy. It follows the same null-guard and assert rules
        /// as the other OSAGO fields.
        /// </summary>
        public long? OsagoInsuranceCompany_Id
        {
            get
            {
                if (Model.Car.MainOsago == null)
                    return null;
                return Model.Car.MainOsago.InsuranceCompany_Id;
            }
            set
            {
                System.Diagnostics.Trace.Assert(Model.Car.MainOsago != null);
                Model.Car.MainOsago.InsuranceCompany_Id = value;
                OnPropertyChanged(() => OsagoInsuranceCompany_Id);
            }
        }

        public ImageControlViewModel ImageControlModel { get; set; }

        public ImageControlViewModel ImageControlModelLeasing { get; set; }

        public ImageControlViewModel ImageControlModelOsago { get; set; }

        public RangeListCollectionView MarkGroupCollection { get; private set; }

        public DocumentObservableCollection<OwnershipDocument> OwnershipDocumentCollection { get; private set; }

        public DocumentObservableCollection<AggregateDocument> AggregateDocumentCollection { get; private set; }

        public DocumentObservableCollection<SubmittedDocument> SubmittedDocumentCollection { get; private set; }

        public SpecialDocumentViewModel PsmSpecialDocument { get; private set; }

        public SpecialDocumentViewModel SvrSpecialDocument { get; private set; }

        public SpecialDocumentViewModel GrzSpecialDocument { get; private set; }

        public SpecialDocumentViewModel LaminatingBagSpecialDocument { get; private set; }

        public List<Photocopy> InputImages { get; set; }

        public List<Photocopy> OutputImages { get; set; }

        public RangeListCollectionView MarkOriginFactoryCollection { get; private set; }

        public RangeListCollectionView MarkOriginFactoryCertificateCollection { get; private set; }

        public RangeListCollectionView MarkEngineModelCollection { get; private set; }

        public RangeListCollectionView CategoryCollection { get; private set; }

        public RangeListCollectionView CarSpecialNoteCollection { get; private set; }

        /// <summary>
        /// Each read of this property clears the pending image-deletion lists of the three document
        /// collections before returning the base command. The clearing therefore happens when a
        /// binding reads the command, not when the command runs.
        /// </summary>
        public override ICommand CancelCommand
        {
            get
            {
                SubmittedDocumentCollection.TotalClearListImagesForDelete();
                AggregateDocumentCollection.TotalClearListImagesForDelete();
                OwnershipDocumentCollection.TotalClearListImagesForDelete();
                return base.CancelCommand;
            }
        }
                
        /// <summary>
        /// Every get builds a new RelayCommand around the named method. The Torrinex commands below
        /// call PrintRegStatementYanao and PrintDeregStatementYanao.
        /// </summary>
        public ICommand PrintRegStatementCommand
        {
            get { return new RelayCommand(PrintRegStatement); }
        }
        
        public ICommand PrintRegStatementTorrinexCommand
        {
            get { return new RelayCommand(PrintRegStatementYanao); }
        }
        
        public ICommand PrintDeregStatementTorrinexCommand
        {
            get { return new RelayCommand(PrintDeregStatementYanao); }
        }

        public ICommand PrintCardMsWordCommand
        {
            get { return new RelayCommand(PrintCardMsWord); }
        }

        /// <summary>
        /// Derived from the presence of EPGUStatement_Id. No change event is raised here.
        /// </summary>
        public bool HasEPGUStatement
        {
            get { return Model.EPGUStatement_Id != null; }
        }

        public ICommand SelectFactoryCommand
        {
            get { return new RelayCommand(SelectFactory); }
        }

        public ICommand AddCertificateCommand
        {
            get { return new RelayCommand(AddCertificate); }
        }

        public ICommand SelectEngineModelCommand
        {
            get { return new RelayCommand(SelectEngineModel); }
        }

        /// <summary>
        /// A null stored value reads as false. Turning it off clears the type and number. Turning
        /// it on selects the first entry of UtilizationTaxTypes, which must therefore contain at
        /// least one element.
        /// </summary>
        public bool UtilizationTax
        {
            get
            {
                if (Model.UtilizationTax == null) return false;
                return (bool)Model.UtilizationTax;
            }
            set
            {
                Model.UtilizationTax = value;

                if (!value)
                {
                    UtilizationTaxType = null;
                    Model.UtilizationTaxNumber = null;
                }
                else
                    UtilizationTaxType = UtilizationTaxTypes[0];

                OnPropertyChanged(() => UtilizationTax);
            }
        }

        public List<UtilizationTaxType> UtilizationTaxTypes { get; set; }
        
        /// <summary>
        /// Returns the cached selection when there is one. Otherwise it finds the type whose name
        /// equals the stored name, and Single throws unless exactly one type has that name. A null
        /// or empty stored name gives null.
        /// </summary>
        public UtilizationTaxType UtilizationTaxType
        {
            get
            {
                if (_utilizationTaxType == null)
                {
                    if (string.IsNullOrEmpty(Model.UtilizationTaxType))
                        return null;
                    return UtilizationTaxTypes.Where(x => x.Name == Model.UtilizationTaxType).Single();
                }
                return _utilizationTaxType;
            }
            set
            {
                _utilizationTaxType = value;
                // Only the first type in the list keeps a tax number. Choosing any other type
                // clears it, and choosing null clears the stored type name.
                if (value != null)
                {
                    Model.UtilizationTaxType = value.Name;
                    if (value.Name != UtilizationTaxTypes[0].Name)
                        Model.UtilizationTaxNumber = null;
                }
                else
                    Model.UtilizationTaxType = null;

                OnPropertyChanged(() => UtilizationTaxType);
            }
        }
        
        /// <summary>
        /// The number field shows only when there is more than one type, the first type is selected
        /// and the tax is switched on. With a single type, the number is never shown.
        /// </summary>
        public bool ShowUtilizationTaxNumber
        {
            get
            {
                return UtilizationTaxTypes != null && UtilizationTaxTypes.Count > 1 && UtilizationTaxType != null && UtilizationTaxType.Name == UtilizationTaxTypes[0].Name && UtilizationTax;
            }
        }

        public string InspectorateCode { get; private set; }
       
        public bool IsElectronicPassport { get; private set; }

        /// <summary>
        /// Raises its event only when the value actually changes.
        /// </summary>
        public bool IsElectronicPassportUsed
        {
            get { return isElectronicPassportUsed; }
            set
            {
                if (isElectronicPassportUsed != value)
                {
                    isElectronicPassportUsed = value;
                    OnPropertyChanged(() => IsElectronicPassportUsed);
                }
            }
        }

        public SpecialDocumentViewModel AggregateWorkSpecialDocument { get; private set; }
        
        public SpecialDocumentViewModel AggregateEngineSpecialDocument { get; private set; }
        
        public SpecialDocumentViewModel AggregateTransmissionSpecialDocument { get; private set; }

        public SpecialDocumentViewModel AggregateMainAxleSpecialDocument { get; private set; }

        public SpecialDocumentViewModel AggregateOtherAxlesSpecialDocument { get; private set; }

        public SpecialDocumentViewModel AggregateOtherSpecialDocument { get; private set; }
        
        #endregion
        /// <summary>
        /// Queues the prefill on the Dispatcher and returns at once. The work runs later on the
        /// dispatcher thread and is skipped if _view is null by then.
        /// </summary>
        private void FillModelOnCarOperationId(long carOperationId)
        {

            Dispatcher.BeginInvoke(new ThreadStart(() =>
            {
                if (_view != null)
                {
                    FillModelOnCarOperationIdMainThread(carOperationId);
                }
            }));
        }
        /// <summary>
        /// Loads the car's active operation through the business layer, using the user's rights and
        /// the shared context, and the car view with the same id. It then hands both to the copying
        /// step.
        /// </summary>
        private void FillModelOnCarOperationIdMainThread(long carOperationId)
        {

                var oldCar = new BLL.Registration.CarOperationBLL(Current.UserRights, _context).GetActiveOperation(Client.GetById(carOperationId).Car, null);
                var oldCarView = GetDAO<CarViewDAO>().GetById(carOperationId);
                FillModelOnCarOperationIdSub(oldCar, oldCarView);
        }

        private void FillModelOnCarOperationIdSub(CarOperation oldCar, CarView oldCarView)
        {

                // When the earlier record has a full current certificate (date, number and
                // non-empty series), that certificate becomes the discarded one, and its issuing
                // inspectorate name is looked up by series and number with inspectorate type 28.
                // Otherwise the earlier discard fields are copied unchanged.
                if (oldCarView.SvrIssueDate != null && oldCarView.SvrNumber != null && !string.IsNullOrEmpty(oldCarView.SvrSerie))
                {
                    Model.Car.DiscardSvrIssued = GetDAO<SpecialDocumentDAO>().GetSpecialDocumentIssuedInspectorateName(oldCarView.SvrSerie, oldCarView.SvrNumber, p_InspectorateType_Id: 28);

                    Model.Car.DiscardSvrIssueDate = oldCarView.SvrIssueDate;
                    Model.Car.DiscardSvrNumber = oldCarView.SvrNumber;
                    Model.Car.DiscardSvrSerie = oldCarView.SvrSerie;
                }
                else
                {
                    Model.Car.DiscardSvrIssued = oldCarView.DiscardSvrIssued;
                    Model.Car.DiscardSvrIssueDate = oldCarView.DiscardSvrIssueDate;
                    Model.Car.DiscardSvrNumber = oldCarView.DiscardSvrNumber;
                    Model.Car.DiscardSvrSerie = oldCarView.DiscardSvrSerie;
                }

                // The lookup strips "RU " from the series, but the stored series keeps it. Type 59
                // is tried first and type 35 only when that returns null. Unlike the certificate
                // branch, an empty series still counts as present here.
                if (oldCarView.PsmIssueDate != null && oldCarView.PsmNumber != null && oldCarView.PsmSerie != null)
                {
                    Model.Car.DiscardPsmIssued = GetDAO<SpecialDocumentDAO>().GetSpecialDocumentIssuedInspectorateName(oldCarView.PsmSerie.Replace("RU ", ""),
                        oldCarView.PsmNumber, p_InspectorateType_Id: 59);

                    if (Model.Car.DiscardPsmIssued == null)
                    {
                        Model.Car.DiscardPsmIssued = GetDAO<SpecialDocumentDAO>()
                            .GetSpecialDocumentIssuedInspectorateName(oldCarView.PsmSerie.Replace("RU ", ""),
                                                                      oldCarView.PsmNumber, p_InspectorateType_Id: 35);
                    }

                    Model.Car.DiscardPsmIssueDate = oldCarView.PsmIssueDate;
                    Model.Car.DiscardPsmNumber = oldCarView.PsmNumber;
                    Model.Car.DiscardPsmSerie = oldCarView.PsmSerie;
                }
                else
                {
                    Model.Car.DiscardPsmIssued = oldCarView.DiscardPsmIssued;
                    Model.Car.DiscardPsmIssueDate = oldCarView.DiscardPsmIssueDate;
                    Model.Car.DiscardPsmNumber = oldCarView.DiscardPsmNumber;
                    Model.Car.DiscardPsmSerie = oldCarView.DiscardPsmSerie;
                }

                // Joins number, series and code with spaces, and null parts become empty strings.
                // For example, number "A123", no series and code "77" give "A123  77".
                _oldGRZOnreregistration = oldCar.GrzNumber + " " + oldCar.GrzSerie + " " + oldCar.GrzCode;
                // The mark is looked up by name within the current inspectorate rather than
                // reused, since the earlier record's mark may belong to another inspectorate; set
                // through the property, which picks the mark's group and factory.
                Mark = GetDAO<MarkDAO>().GetMarkByNameAndInspectorate(oldCar.Car.Mark.Name, Current.Inspectorate_Id);
                Model.Car.IssueYear = oldCar.Car.IssueYear;

                Model.Car.DiscardTransitNumber = oldCar.Car.DiscardTransitNumber;
                Model.Car.DiscardTransitSerie = oldCar.Car.DiscardTransitSerie;
                Model.Car.DiscardTransitCode = oldCar.Car.DiscardTransitCode;
                Model.Car.DiscardTransitIssued = oldCar.Car.DiscardTransitIssued;
                Model.Car.DiscardTransitIssueDate = oldCar.Car.DiscardTransitIssueDate;

                Model.Car.Name = oldCar.Car.Name;
                Model.Car.VIN = oldCar.Car.VIN;
                Model.Car.InUse = oldCar.Car.InUse;

                // Aggregate numbers overwrite the model only when the earlier value is non-blank,
                // so an empty earlier field keeps whatever the model already holds.
                if (!string.IsNullOrWhiteSpace(oldCar.EngineNumber))
                    Model.EngineNumber = oldCar.EngineNumber;
                if (!string.IsNullOrWhiteSpace(oldCar.MainAxleNumber))
                    Model.MainAxleNumber = oldCar.MainAxleNumber;
                if (!string.IsNullOrWhiteSpace(oldCar.OtherAxleNumbers))
                    Model.OtherAxleNumbers = oldCar.OtherAxleNumbers;
                if (!string.IsNullOrWhiteSpace(oldCar.TransmissionNumber))
                    Model.TransmissionNumber = oldCar.TransmissionNumber;
                if (!string.IsNullOrWhiteSpace(oldCar.WorkNumber))
                    Model.WorkNumber = oldCar.WorkNumber;

                // Order matters here. The volume is written first, and then the EngineModelName
                // setter may replace power and volume from the catalogue or null them when the
                // name is not found. The direct Model writes after it put the earlier record's
                // power values back. The volume keeps whatever the setter left, and nothing
                // changes when the name is unchanged.
                Model.EngineVolume = oldCar.EngineVolume;
                Model.Color = oldCar.Color;
                EngineModelName = oldCar.EngineModelName;
                Model.EnginePowerKW = oldCar.EnginePowerKW;
                Model.EnginePowerLS = oldCar.EnginePowerLS;
                Model.Category = oldCar.Category;
                Model.EngineType = oldCar.EngineType;

                // Документ, удостоверяющий право собственности
                if (OwnershipDocumentCollection != null && OwnershipDocumentCollection.FirstOrDefault() != null)
                    GetDAO<OwnershipDocumentDAO>().DeleteFromLocal(Model.Car.OwnershipDocument.FirstOrDefault());

                // If the collection already has an item, the car's first ownership document is
                // deleted locally before the collection is rebuilt over
                // Model.Car.OwnershipDocument. A single main purchase-contract document is then
                // added, with the earlier owner's full name as issuer. The cast of Person_Id
                // throws if that id is null.
                OwnershipDocumentCollection =
                    new DocumentObservableCollection<OwnershipDocument>(Model.Car.OwnershipDocument, GetDAO<OwnershipDocumentDAO>(),
                        GetDAO<OwnershipDocumentTypeDAO>().GetAll(), IsReadOnly);
                OwnershipDocumentCollection.Add(new OwnershipDocument
                {
                    IsMain = true,
                    Issued = GetDAO<PersonDAO>().GetByIdWithoutItems((long)oldCar.Person_Id).Fullname,
                    OwnershipDocumentTypeName = "ДОГОВОР КУПЛИ-ПРОДАЖИ"
                }, true);

                // The collection property has a private setter with no notification, so this event
                // lets bindings switch to the rebuilt collection.
                OnPropertyChanged(() => OwnershipDocumentCollection);

                // Power was written straight to Model above, bypassing the EnginePowerKW and
                // EnginePowerLS setters, so their events are raised here to refresh the view.
                OnPropertyChanged(() => EnginePowerKW);
                OnPropertyChanged(() => EnginePowerLS);

        }

    }
}
