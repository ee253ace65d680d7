/*
 * Edits a mortgage operation on one or more cars. The constructor reads a positional properties
 * array to fill the Model for a new operation, an operation copied from an earlier one, or one
 * built from an EPGU statement, and then builds the toolbar, the two special-document sub-models
 * and the car list. Model.MortgagedCar holds the cars; MortgagedCarCollection is a display list
 * that RefreshMortgagedCarCollection rebuilds from it after each add, delete or removal toggle.
 * Paid actions are seeded by operation type and later repriced by the HasNoGostax and
 * AgreementPrice setters. Saving needs at least one car and, unless a region option allows
 * otherwise, at least one special document; printing picks a one-car or many-car layout by
 * operation type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;

namespace IS.DaldeNia.UI.Registration.Forms
{
	/// <summary>
	/// Binds the generic operation editor to MortgageOperation, its DAO and the IMortgageOperation
	/// view, whose SelectedCars, ShowMessage and EPGUMortgageStatementEditForm members are used
	/// below.
	/// </summary>
	public class MortgageOperationEditViewModel : AbstractOperationEditViewModel<MortgageOperation, MortgageOperationDAO, IMortgageOperation>
	{
	    /// <summary>
	    /// Chosen once in the constructor from the operation type and passed to both
	    /// CreateSpecialDocumentViewModel calls, so the depositor and mortgagee documents always
	    /// share one type.
	    /// </summary>
	    private readonly long _specialDocumentTypeId;
        /// <summary>
        /// Set to true only in the constructor branch that copies fields from a MortgageOperation
        /// passed in properties[2].
        /// </summary>
        private bool _isContinue;
        /// <summary>
        /// Region option record loaded by id in the constructor;
        /// AllowMortgageWithoutSpecialDocument reads and writes its ValueData as the text "1" or
        /// "0".
        /// </summary>
        private RegionOption _allowMortgageWithoutSpecialDocumentOption;
        /// <summary>
        /// Palette drop-down on the toolbar that groups the two colour legend commands.
        /// </summary>
        private MyGroupCommand ColorGroupCommand;
	    /// <summary>
	    /// True only when the option's ValueData is exactly "1"; any other text, "0" included,
	    /// counts as false. The constructor reads it before building the special-document
	    /// sub-models, and Save reads it to decide whether a document is required.
	    /// </summary>
	    public bool AllowMortgageWithoutSpecialDocument
	    {
            get
            {
                return _allowMortgageWithoutSpecialDocumentOption.ValueData == "1";
            }
            set
            {
                // Writes are dropped unless Current.IsMain is true, so on other clients setting
                // this property leaves the option unchanged.
                if(Current.IsMain)
                    _allowMortgageWithoutSpecialDocumentOption.ValueData = value ? "1" : "0";
            }
	    }

        /// <summary>
        /// properties is positional: [0] operation type id, [1] person id, [2] either a car
        /// operation id or a MortgageOperation to copy, [3] the id of a source operation for types
        /// 33 and 5, [4] a List of CarView and [5] an EPGU statement id. Which slots are read
        /// depends on executeType and the operation type. Steps that read the operation type run
        /// only after Model.OperationType is set.
        /// </summary>
        public MortgageOperationEditViewModel(ExecuteType executeType, MortgageOperation item, object[] properties, IMortgageOperation view)
            : base(executeType, item, view)
		{
            ColorGroupCommand = new MyGroupCommand
            {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
            };
            // Must run before the command getters below, because each getter builds its MyCommand
            // with an enabled flag worked out from _executeType at that moment.
            _executeType = executeType;
            var barModel = new BarModel();
            // The bar is registered before it is filled; the add, delete and removal commands and
            // the palette group go on it in that order.
            Bars.Add(barModel);
            barModel.Commands.Add(AddMortgagedCarCommand);
            barModel.Commands.Add(DeleteMortgagedCarCommand);
            barModel.Commands.Add(RemoveOrBackCommand);
            barModel.Commands.Add(ColorGroupCommand);
            ColorGroupCommand.Commands.Add(VioletColorCommand);
            ColorGroupCommand.Commands.Add(LightGrayColorCommand);
            // Starts empty so that RefreshMortgagedCarCollection at the end of the constructor has
            // a view to fill.
            MortgagedCarCollection = new RangeListCollectionView(new List<CarView>());
            // Loaded here because AllowMortgageWithoutSpecialDocument is read further down when
            // the special-document sub-models are built.
            _allowMortgageWithoutSpecialDocumentOption =
                GetDAO<RegionOptionDAO>().Get(75L);

            // New operations and EPGU-sourced operations fill the Model from properties; Edit and
            // View keep the loaded item apart from the EPGU removal-date step below.
            if (executeType == ExecuteType.Create || executeType == ExecuteType.FromPGU)
            {
                #region Перезалог
                // The copy branch runs only when the type in properties[0] is 34, the array has
                // exactly three items and the third is a MortgageOperation. The type is looked up
                // before the length is checked, so properties[0] is read in every case.
                if (GetDAO<OperationTypeDAO>().GetById((long) properties[0]).Id == 34L &&
                    properties.Length == 3 && properties[2] is MortgageOperation)
                {
                    var mo = (MortgageOperation) properties[2];
                    _isContinue = true;
                    // The copy takes dates, price, parties and identity details from the earlier
                    // operation. It does not copy cars or paid actions, and the mortgagee is
                    // carried over only by Mortgagee_Id.
                    Model.OperationType = GetDAO<OperationTypeDAO>().GetById((long)properties[0]);
                    Model.AgreementDate = mo.AgreementDate;
                    Model.AgreementEndDate = mo.AgreementEndDate;
                    Model.AgreementEndDateNew = mo.AgreementEndDateNew;
                    Model.AgreementPrice = mo.AgreementPrice;
                    Model.BeforeExecution = mo.BeforeExecution;
                    Model.CarIsTransmitted = mo.CarIsTransmitted;
                    Model.DepositorEmpoweredIdentityDocumentIssued = mo.DepositorEmpoweredIdentityDocumentIssued;
                    Model.DepositorEmpoweredIdentityDocumentIssueDate = mo.DepositorEmpoweredIdentityDocumentIssueDate;
                    Model.DepositorEmpoweredIdentityDocumentNumber = mo.DepositorEmpoweredIdentityDocumentNumber;
                    // Identity document types are fetched again by id through this editor's DAO
                    // rather than taken as object references from the source operation.
                    Model.DepositorEmpoweredIdentityDocumentType =
                        GetDAO<IdentityDocumentTypeDAO>().GetById(mo.DepositorEmpoweredIdentityDocumentType.Id);
                    Model.DepositorEmpoweredName = mo.DepositorEmpoweredName;
                    Model.DepositorNumber = mo.DepositorNumber;
                    Model.DepositorSerie = mo.DepositorSerie;
                    Model.EPGUStatement_Id = mo.EPGUStatement_Id;
                    Model.Inspector_Id = mo.Inspector_Id;
                    Model.MortgageContractNumber = mo.MortgageContractNumber;
                    Model.Mortgagee_Id = mo.Mortgagee.Id;
                    Model.MortgageeEmpoweredIdentityDocumentIssued = mo.MortgageeEmpoweredIdentityDocumentIssued;
                    Model.MortgageeEmpoweredIdentityDocumentIssueDate = mo.MortgageeEmpoweredIdentityDocumentIssueDate;
                    Model.MortgageeEmpoweredIdentityDocumentNumber = mo.MortgageeEmpoweredIdentityDocumentNumber;
                    Model.MortgageeEmpoweredIdentityDocumentType =
                        GetDAO<IdentityDocumentTypeDAO>().GetById(mo.MortgageeEmpoweredIdentityDocumentType.Id);
                    Model.MortgageeEmpoweredName = mo.MortgageeEmpoweredName;
                    Model.MortgageeNumber = mo.MortgageeNumber;
                    Model.MortgageeSerie = mo.MortgageeSerie;
                    Model.MortgageReasonIssue = mo.MortgageReasonIssue;
                    Model.Note = mo.Note;
                    Model.Person_Id = mo.Person_Id;
                }
                else
                {
                    // A fresh operation: the operation type and person come from properties[0] and
                    // [1], and the mortgage reason gets a fixed default text.
                    Model.CarIsTransmitted = false;
                    Model.OperationType = GetDAO<OperationTypeDAO>().GetById((long)properties[0]);
                    Model.Person_Id = (long) properties[1];
                    Model.MortgageReasonIssue = "ДОГОВОР ЗАЛОГА";
                    // Person group 1 takes the PhysicalPersonDAO path and any other group takes
                    // the JuridicalPersonDAO path; the two blocks differ only in that DAO.
                    var isPhysicalPerson = GetDAO<PersonViewDAO>().GetByIdFromPersonCommon((long) properties[1]).PersonGroup_Id == 1;
                    if (isPhysicalPerson)
                    {
                        //физ лицо
                        var empoweredName = "";
                        var empoweredIdentityDocumentNumber = "";
                        DateTime? empoweredIdentityDocumentIssueDate = null;
                        var empoweredIdentityDocumentIssued = "";
                        IdentityDocumentType empoweredIdentityDocumentType = null;
                        // GetForEmpowered fills the empowered person's name and identity document
                        // through ref arguments, which start as empty strings and nulls, so
                        // whatever is left unset is written to the Model as empty or null.
                        GetDAO<PhysicalPersonDAO>().GetForEmpowered((long)properties[1], ref empoweredName,
                                                                                ref empoweredIdentityDocumentNumber,
                                                                                ref empoweredIdentityDocumentIssueDate,
                                                                                ref empoweredIdentityDocumentIssued,
                                                                                ref empoweredIdentityDocumentType);
                        Model.DepositorEmpoweredName = empoweredName;
                        Model.DepositorEmpoweredIdentityDocumentNumber = empoweredIdentityDocumentNumber;
                        Model.DepositorEmpoweredIdentityDocumentIssueDate = empoweredIdentityDocumentIssueDate;
                        Model.DepositorEmpoweredIdentityDocumentIssued = empoweredIdentityDocumentIssued;
                        // The returned type is fetched again by id, so a null type leaves the
                        // field null for the PassportRF default below.
                        if (empoweredIdentityDocumentType != null)
                            Model.DepositorEmpoweredIdentityDocumentType =
                                GetDAO<IdentityDocumentTypeDAO>().GetById(empoweredIdentityDocumentType.Id);
                    }

                    if (!isPhysicalPerson)
                    {
                        //юр лицо
                        var empoweredName = "";
                        var empoweredIdentityDocumentNumber = "";
                        DateTime? empoweredIdentityDocumentIssueDate = null;
                        var empoweredIdentityDocumentIssued = "";
                        IdentityDocumentType empoweredIdentityDocumentType = null;
                        GetDAO<JuridicalPersonDAO>().GetForEmpowered((long)properties[1], ref empoweredName,
                                                                                ref empoweredIdentityDocumentNumber,
                                                                                ref empoweredIdentityDocumentIssueDate,
                                                                                ref empoweredIdentityDocumentIssued,
                                                                                ref empoweredIdentityDocumentType);
                        Model.DepositorEmpoweredName = empoweredName;
                        Model.DepositorEmpoweredIdentityDocumentNumber = empoweredIdentityDocumentNumber;
                        Model.DepositorEmpoweredIdentityDocumentIssueDate = empoweredIdentityDocumentIssueDate;
                        Model.DepositorEmpoweredIdentityDocumentIssued = empoweredIdentityDocumentIssued;
                        if(empoweredIdentityDocumentType != null)
                            Model.DepositorEmpoweredIdentityDocumentType =
                                GetDAO<IdentityDocumentTypeDAO>().GetById(empoweredIdentityDocumentType.Id);
                    }
                    // Falls back to the PassportRF type from IdentityDocumentTypeCollection, which
                    // LoadData fills. SingleOrDefault leaves the field null if no type has that id
                    // and throws if more than one does.
                    if (Model.DepositorEmpoweredIdentityDocumentType == null)
                        Model.DepositorEmpoweredIdentityDocumentType =
                            IdentityDocumentTypeCollection.SourceCollection.OfType<IdentityDocumentType>().SingleOrDefault(
                                x => x.Id == IdentityDocumentTypeConsts.PassportRF);
                    // The mortgagee side gets the same PassportRF default, since nothing earlier
                    // in this branch fills it.
                    if (Model.MortgageeEmpoweredIdentityDocumentType == null)
                        Model.MortgageeEmpoweredIdentityDocumentType =
                            IdentityDocumentTypeCollection.SourceCollection.OfType<IdentityDocumentType>().SingleOrDefault(
                                x => x.Id == IdentityDocumentTypeConsts.PassportRF); 
                    //залог на один авто
                    if (Model.OperationType.Id == PlatformOperationTypeConsts.MortgageOperation &&
                        executeType != ExecuteType.FromPGU)
                    {
                        // Single-car operations not from EPGU take their one car from the car
                        // operation id in properties[2]. The car tab flag set here is recomputed
                        // after all branches.
                        var mc = GetDAO<MortgagedCarDAO>().Create();
                        mc.CarOperation = GetDAO<CarOperationDAO>().GetByIdWithoutItems((long) properties[2]);
                        Model.MortgagedCar.Add(mc);
                        IsVisiblityCarTab = false;
                    }
                    //залог на группу машин
                    if (Model.OperationType.Id == 33L ||
                        Model.OperationType.Id == 5L)
                    {
                        //добвление машин в операцию
                        var mortgageOperation = Client.GetById((long) properties[3]);
                        // For types 33 and 5, every agreement, party and date field is copied from
                        // the operation loaded by the id in properties[3]. Unlike the copy branch
                        // above, identity types and the mortgagee are taken as they are.
                        Model.AgreementDate = mortgageOperation.AgreementDate;
                        Model.AgreementEndDate = mortgageOperation.AgreementEndDate;
                        Model.AgreementPrice = mortgageOperation.AgreementPrice;
                        Model.BeforeExecution = mortgageOperation.BeforeExecution;
                        Model.DepositorEmpoweredIdentityDocumentIssued =
                            mortgageOperation.DepositorEmpoweredIdentityDocumentIssued;
                        Model.DepositorEmpoweredIdentityDocumentIssueDate =
                            mortgageOperation.DepositorEmpoweredIdentityDocumentIssueDate;
                        Model.DepositorEmpoweredIdentityDocumentNumber =
                            mortgageOperation.DepositorEmpoweredIdentityDocumentNumber;
                        Model.DepositorEmpoweredIdentityDocumentType =
                            mortgageOperation.DepositorEmpoweredIdentityDocumentType;
                        Model.DepositorEmpoweredName = mortgageOperation.DepositorEmpoweredName;
                        Model.MortgageContractNumber = mortgageOperation.MortgageContractNumber;
                        Model.Mortgagee = mortgageOperation.Mortgagee;
                        Model.Mortgagee_Id = mortgageOperation.Mortgagee_Id;
                        Model.MortgageeEmpoweredIdentityDocumentIssued =
                            mortgageOperation.MortgageeEmpoweredIdentityDocumentIssued;
                        Model.MortgageeEmpoweredIdentityDocumentIssueDate =
                            mortgageOperation.MortgageeEmpoweredIdentityDocumentIssueDate;
                        Model.MortgageeEmpoweredIdentityDocumentNumber =
                            mortgageOperation.MortgageeEmpoweredIdentityDocumentNumber;
                        Model.MortgageeEmpoweredIdentityDocumentType =
                            mortgageOperation.MortgageeEmpoweredIdentityDocumentType;
                        Model.MortgageeEmpoweredName = mortgageOperation.MortgageeEmpoweredName;
                        Model.Note = mortgageOperation.Note;
                        Model.OperationDate = mortgageOperation.OperationDate;
                        // Each source car gets a new MortgagedCar that points at a freshly loaded
                        // car operation; the source rows are not reused. CarOperation_Id.Value
                        // throws if a source row has no car operation id.
                        foreach (var mc in mortgageOperation.MortgagedCar)
                        {
                            var newMortgagedCarItem = GetDAO<MortgagedCarDAO>().Create();
                            newMortgagedCarItem.CarOperation =
                                GetDAO<CarOperationDAO>().GetByIdWithoutItems(mc.CarOperation_Id.Value);
                            Model.MortgagedCar.Add(newMortgagedCarItem);
                        }
                        // This value is later replaced by IsReadOnly near the end of the
                        // constructor.
                        IsDuplicateOperation = true;
                    }
                    // Seeds paid actions from the action types of the one-car kind, copying each
                    // type's price, id and KBK. A type with two entries adds two paid actions.
                    if (Model.OperationType.Id == PlatformOperationTypeConsts.MortgageOperation)
                    {
                        var paidActionTypes =
                            GetDAO<PaidActionTypeDAO>().Get(
                                PlatformActionTypeConsts.MortgageOneCarOperation);
                        foreach (var paidActionType in paidActionTypes)
                            AddPaidAction(new PaidAction { Price = paidActionType.Price, PaidActionType_Id = paidActionType.Id, KBK = paidActionType.KBK }, false);
                    }
                    else if (Model.OperationType.Id == 34L && !_isContinue)
                    {
                        // Type 34 seeds paid actions from the group kind; this branch is reached
                        // only when the fields were not copied from an earlier operation.
                        var paidActionTypes =
                            GetDAO<PaidActionTypeDAO>().Get(
                                PlatformActionTypeConsts.MortgageGroupOperation);
                        foreach (var paidActionType in paidActionTypes)
                            AddPaidAction(new PaidAction { Price = paidActionType.Price, PaidActionType_Id = paidActionType.Id, KBK = paidActionType.KBK }, false);
                    }
                    
                    //добвление машин при вкладке из ПГУ
                    if (executeType == ExecuteType.FromPGU)
                    {
                        // EPGU operations carry the statement id in properties[5];
                        // HasEPGUStatement and OpenStatement depend on it.
                        Model.EPGUStatement_Id = (string)properties[5];
                        if (Model.OperationType.Id == PlatformOperationTypeConsts.MortgageOperation ||
                            Model.OperationType.Id == 34L)
                        {
                            // Here CarView.Id is used as the car operation id. Cars are added only
                            // for the one-car operation type and type 34.
                            foreach (var car in (List<CarView>)properties[4])
                            {
                                var newMortgagedCarItem = GetDAO<MortgagedCarDAO>().Create();
                                newMortgagedCarItem.CarOperation = GetDAO<CarOperationDAO>().GetByIdWithoutItems(car.Id);
                                Model.MortgagedCar.Add(newMortgagedCarItem);
                            }
                            // The statement fills the agreement dates, the contract number and the
                            // mortgagee's empowered person.
                            var stateMent = GetDAO<EPGUMortgageStatementDAO>().GetByPguId(Model.EPGUStatement_Id);
                            Model.AgreementDate = stateMent.AgreementDate;
                            Model.AgreementEndDate = stateMent.AgreementEndDate;
                            Model.MortgageContractNumber = stateMent.AgreementNumber;
                            // A mortgagee is matched by exact name only when the statement carries
                            // one. With no matching company, the mortgagee is left unset.
                            var mortgagee = stateMent.MortgageeName != null ? GetDAO<MortgageCompanyDAO>().GetByName(stateMent.MortgageeName) : null;
                            if (mortgagee != null)
                                Model.Mortgagee_Id = mortgagee.Id;
                            // Joins surname, first name and middle name with single spaces and
                            // drops the last space when there is no middle name: "Surname", "Name"
                            // and null give "Surname Name".
                            Model.MortgageeEmpoweredName = stateMent.MortgageeEmpoweredSurname + " " +
                                                              stateMent.MortgageeEmpoweredFirstname +
                                                              (stateMent.MortgageeEmpoweredMiddlename != null
                                                                   ? (" " + stateMent.MortgageeEmpoweredMiddlename)
                                                                   : "");
                            Model.MortgageeEmpoweredIdentityDocumentIssued = stateMent.MortgageeEmpoweredIdentityDocumentIssued;
                            Model.MortgageeEmpoweredIdentityDocumentIssueDate = stateMent.MortgageeEmpoweredIdentityDocumentIssueDate;
                            Model.MortgageeEmpoweredIdentityDocumentNumber = stateMent.MortgageeEmpoweredIdentityDocumentNumber;
                            // The identity type is found by its code through a separate UnitOfWork
                            // that is disposed right after. With no code in the statement, the
                            // PassportRF default set above stays.
                            using (var unitOfWork = new UnitOfWork(false))
                            {
                                // Only a statement with a document type code replaces the
                                // mortgagee's identity type.
                                if(stateMent.EmpoweredIdentityDocumentType.HasValue)
                                    Model.MortgageeEmpoweredIdentityDocumentType = new IdentityDocumentTypeDAO(unitOfWork).GetByCode(stateMent.EmpoweredIdentityDocumentType.Value);
                            }
                        }
                        
                    }
                }
                #endregion
            }

            // On Edit with all six properties and a statement id, each mortgaged car whose Car_Id
            // matches a car in properties[4] gets the statement date as its removal date.
            if(executeType == ExecuteType.Edit && properties != null && properties.Length == 6 && properties[5] != null)
            {
                //считывание данных из ПГУ
                var stateMent = GetDAO<EPGUMortgageStatementDAO>().GetByPguId((string)properties[5]);
                // Nested loops compare every listed car with every mortgaged car, so a car listed
                // twice just sets the same date again.
                foreach (var mortgagedCar in (List<CarView>)properties[4])
                {
                    foreach (var newMortgagedCar in Model.MortgagedCar)
                    {
                        if(newMortgagedCar.CarOperation.Car_Id == mortgagedCar.Car_Id)
                            newMortgagedCar.MortgageRemovalDate = stateMent.StatementDate;
                    }
                }
            }

            // The one-car operation type and type 33 use the one-car document type; all other
            // types use the group type.
            if (Model.OperationType.Id == PlatformOperationTypeConsts.MortgageOperation ||
                Model.OperationType.Id == 33L)
            {
                _specialDocumentTypeId = PlatformSpecialDocumentTypeConsts.MortgageOneCar;
            }
            else
            {
                _specialDocumentTypeId = PlatformSpecialDocumentTypeConsts.MortgageGroup;
            }
		    // The third argument is true for types 33 and 5 or when the region option allows
		    // operations with no special document; the fourth is true only for types 33 and 5. The
		    // mortgagee call below passes the same values.
		    DepositorSpecialDocument =
		        CreateSpecialDocumentViewModel(_specialDocumentTypeId,
		                                       OperationSpecialDocumentPurposeConsts.Person,
                                               Model.OperationType.Id == 33L ||
                                                Model.OperationType.Id == 5L 
                                                || AllowMortgageWithoutSpecialDocument,
                                               Model.OperationType.Id == 33L ||
                                                Model.OperationType.Id == 5L,
                                               false,
                                               null);
            // Built with the same document type and flags as the depositor document, for the
            // mortgagee purpose.
            MortgageeSpecialDocument =
                CreateSpecialDocumentViewModel(_specialDocumentTypeId,
                                               OperationSpecialDocumentPurposeConsts.Mortgagee,
                                               Model.OperationType.Id == 33L || 
                                                Model.OperationType.Id == 5L ||
                                                AllowMortgageWithoutSpecialDocument,
                                               Model.OperationType.Id == 33L ||
                                                Model.OperationType.Id == 5L,
                                               false,
                                               null);
		    // For new and EPGU operations of any type other than 33 and 5, both document
		    // sub-models are switched to HasSpecialDocument.
		    if (executeType == ExecuteType.Create || executeType == ExecuteType.FromPGU)
		    {
                if(!DepositorSpecialDocument.HasSpecialDocument && Model.OperationType.Id != 33L && Model.OperationType.Id != 5L)
                    DepositorSpecialDocument.HasSpecialDocument = true;
                if (!MortgageeSpecialDocument.HasSpecialDocument && Model.OperationType.Id != 33L && Model.OperationType.Id != 5L)
                    MortgageeSpecialDocument.HasSpecialDocument = true;
            }

            // Person_Id.Value throws InvalidOperationException if no person was set;
            // RefreshMortgagedCarCollection later lists cars by this number.
            PersonNumber = GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);
            
            // Sets the flag from the loaded or filled end date before any binding reads
            // IsNullEndDate.
            if (!Model.AgreementEndDate.HasValue)
                _isNullEndDate = true;
            else
                _isNullEndDate = false;

            // Set after all branches, so this decides the car tab's visibility: hidden for the
            // one-car operation type and type 33, shown for the others.
            IsVisiblityCarTab =
                Model.OperationType.Id != PlatformOperationTypeConsts.MortgageOperation &&
                Model.OperationType.Id != 33L;
            // Replaces any value set while filling the Model, so the final value follows
            // IsReadOnly.
            IsDuplicateOperation = IsReadOnly;
            // Subscribed only after the Model is filled, so the assignments above do not reach the
            // handler.
            Model.PropertyChanged += Model_PropertyChanged;
            RefreshMortgagedCarCollection();
            RefreshPaidActionCollection();
        }

	    /// <summary>
	    /// Keeps _isNullEndDate in step with AgreementEndDate and raises the change for
	    /// IsNullEndDate; changes to any other property are ignored.
	    /// </summary>
	    void Model_PropertyChanged(object o, PropertyChangedEventArgs e)
	    {
            if (e.PropertyName == GetPropertyName<DateTime?>(x => x.AgreementEndDate))
            {
                if (!Model.AgreementEndDate.HasValue)
                    _isNullEndDate = true;
                else
                    _isNullEndDate = false;
                OnPropertyChanged(() => IsNullEndDate);
            }
	    }

        /// <summary>
        /// Операция дублирует предыдущую.
        /// </summary>
	    public bool IsDuplicateOperation { get; set; }

        private decimal GetSpecialDocumentPrice()
        {
            if (Model.AgreementPrice == null) return 0;
            return Model.AgreementPrice.Value * Convert.ToDecimal(0.0001);
        }

	    private bool IsMortgagedCar(CarView x)
        {
            return Model.MortgagedCar.Any(y => y.CarOperation.Car_Id == x.Car_Id);
        }


	    /// <summary>
	    /// Rebuilds the display list from the person's cars, keeping only those whose Car_Id
	    /// appears in Model.MortgagedCar. A mortgaged car that is missing from that person's list
	    /// is not shown.
	    /// </summary>
	    private void RefreshMortgagedCarCollection()
	    {
            // PersonNumber was worked out from Person_Id in the constructor, so a null person here
            // fails the assertion.
            Trace.Assert(Model.Person_Id != null);
	        CollectionHelper.Refresh(MortgagedCarCollection,
	                                 GetDAO<CarViewDAO>().
	                                     Get(PersonNumber, false, null, -1)
                                        .Where(x => Model.MortgagedCar.Any(y => y.CarOperation.Car_Id == x.Car_Id)).ToList());
            // Removal dates live on the MortgagedCar rows, so they are copied onto the matching
            // CarView objects after every reload for the grid to show them.
            foreach (var car in Model.MortgagedCar)
            {
                if (car.MortgageRemovalDate != null)
                {
                    foreach (CarView carView in MortgagedCarCollection)
                    {
                        if (car.CarOperation.Car_Id == carView.Car_Id)
                        {
                            carView.MortgageCarRemovalDate = car.MortgageRemovalDate;
                        }
                    }
                }
            }
            // Refreshes the view so the copied removal dates are displayed.
            MortgagedCarCollection.Refresh();
	    }

	    /// <summary>
	    /// Reads the flag kept by Model_PropertyChanged. Setting true clears AgreementEndDate, and
	    /// the handler then sets the flag; setting false does nothing, so the flag clears only when
	    /// a date is entered.
	    /// </summary>
	    public bool IsNullEndDate
	    {
	        get { return _isNullEndDate; }
            set
            {
                if (value) Model.AgreementEndDate = null;
            }
	    }

        /// <summary>
        /// True while the Model has no AgreementEndDate; written only by the constructor and
        /// Model_PropertyChanged.
        /// </summary>
        private bool _isNullEndDate;


        /// <summary>
        /// Backing field for HasNoGostax; stored even when no operation type is set.
        /// </summary>
        private bool _hasNoGostax;
        /// <summary>
        /// Setting true zeroes every paid action whose type belongs to this operation type; setting
        /// false restores each to its type's price. For example, a type priced 850 sets its paid
        /// actions to 0 and then back to 850. With no operation type the prices stay, but the flag
        /// is still stored and raised.
        /// </summary>
        public bool HasNoGostax
        {
            get { return _hasNoGostax; }
            set
            {

                if (Model.OperationType_Id != null)
                    if (value)
                    {
                        // Matching goes by PaidActionType_Id, so paid actions of types not listed
                        // for this operation type keep their price.
                        foreach (var paidActionType in GetDAO<PaidActionTypeDAO>().GetByOperationTypeId((long)Model.OperationType_Id))
                        {
                            foreach (var paidAction in Model.PaidAction.Where(x => x.PaidActionType_Id == paidActionType.Id))
                            {
                                paidAction.Price = 0;
                            }
                        }
                    }
                    else
                    {
                        foreach (var paidActionType in GetDAO<PaidActionTypeDAO>().GetByOperationTypeId((long)Model.OperationType_Id))
                        {
                            foreach (var paidAction in Model.PaidAction.Where(x => x.PaidActionType_Id == paidActionType.Id))
                            {
                                paidAction.Price = paidActionType.Price;
                            }
                        }
                    }
                // The flag is stored after the prices change, and the paid action list is
                // refreshed before the change is raised.
                _hasNoGostax = value;
                RefreshPaidActionCollection();
                OnPropertyChanged(() => HasNoGostax);
            }
        }

        /// <summary>
        /// True once the operation is tied to an EPGU statement id, set in the FromPGU branch or
        /// loaded with the item.
        /// </summary>
        public bool HasEPGUStatement
        {
            get { return Model.EPGUStatement_Id != null; }
        }

	    /// <summary>
	    /// Opens the linked statement read-only; does nothing when there is no statement id.
	    /// </summary>
	    public void OpenStatement()
	    {
            if (Model.EPGUStatement_Id != null)
                _view.EPGUMortgageStatementEditForm.Execute(ExecuteType.View, GetDAO<EPGUMortgageStatementDAO>().GetByPguId(Model.EPGUStatement_Id), null);
	    }

	    /// <summary>
	    /// Wraps Model.AgreementPrice so that a real change also refreshes the paid action list;
	    /// the change event is raised even when the value is the same.
	    /// </summary>
	    public decimal? AgreementPrice
        {
            get { return Model.AgreementPrice; }
            set
            {
                if (Model.AgreementPrice != value)
                {
                    Model.AgreementPrice = value;
                    Model.GetSpecialDocumentPrice();
                    RefreshPaidActionCollection();
                }
                OnPropertyChanged(() => AgreementPrice);
            }
        }


        /// <summary>
        /// Adds one MortgagedCar for each car selected in the view, using CarView.Id as the car
        /// operation id, and refreshes the list after each one. Cars already in Model.MortgagedCar
        /// are not checked, so selecting one again adds a second row.
        /// </summary>
        private void AddMortgagedCar()
        {
            foreach (var carView in _view.SelectedCars)
            {
                var item = GetDAO<MortgagedCarDAO>().Create();
                item.CarOperation = GetDAO<CarOperationDAO>().GetByIdWithoutItems(carView.Id);
                Model.MortgagedCar.Add(item);
                RefreshMortgagedCarCollection();
            }
            // Checked on the total after adding: 38 existing cars plus 2 selected reaches 40 and
            // shows the warning. The cars stay added either way.
            if(Model.MortgagedCar.Count >= 40)
                _view.ShowMessage("Выбрано более 40 машин. Оптимально выбирать не более 40 машин для операции.", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// Loads the person again on every read; the cast throws if Person_Id is null.
        /// </summary>
        public Person GetPerson { get { return GetDAO<PersonDAO>().GetByIdWithoutItems((long)Model.Person_Id); } }
        /// <summary>
        /// Builds a new list on every read, with one CarViewDAO call per mortgaged car, in the
        /// order of Model.MortgagedCar; the print methods pass it on.
        /// </summary>
        public List<CarView> GetSelectedCar
        {
            get
            {
                var result = new List<CarView>();
                foreach (var mortgagedCar in Model.MortgagedCar)
                {
                    result.Add(GetDAO<CarViewDAO>().GetByCarId((long)mortgagedCar.CarOperation.Car_Id));
                }
                return result;
            }
        }

        /// <summary>
        /// Removes the mortgaged car behind the grid's current row from the Model and from the
        /// local DAO store, then rebuilds the list. Does nothing when no row is current.
        /// </summary>
        private void DeleteMortgagedCar()
        {
            if (MortgagedCarCollection.CurrentItem != null)
            {
                MortgagedCar selectedMortgagedCar = null;
                // Matches by Car_Id; if two rows share a car, the last match is the one removed.
                foreach (var mortgagedCar in Model.MortgagedCar)
                {
                    if (mortgagedCar.CarOperation.Car_Id == ((CarView)MortgagedCarCollection.CurrentItem).Car_Id)
                        selectedMortgagedCar = mortgagedCar;
                }
                Model.MortgagedCar.Remove(selectedMortgagedCar);
                GetDAO<MortgagedCarDAO>().DeleteFromLocal(selectedMortgagedCar);
                RefreshMortgagedCarCollection();
            }
        }

        /// <summary>
        /// Добавить автомобиль
        /// </summary>
        protected virtual MyCommand AddMortgagedCarCommand
        {
            get
            {
                // A new command is built on every read; the constructor reads it once for the bar.
                // It is disabled in View mode.
                return new MyCommand(AddMortgagedCar, _executeType != ExecuteType.View)
                           {
                               LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/add2_32.png"),
                               SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/add2_16.png"),
                           };
            }
        }

        /// <summary>
        /// Удалить автомобиль
        /// </summary>
        protected virtual MyCommand DeleteMortgagedCarCommand
        {
            get
            {
                // Built the same way as the add command: a new instance per read, disabled in View
                // mode.
                return new MyCommand(DeleteMortgagedCar, _executeType != ExecuteType.View)
                           {
                               LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/delete2_32.png"),
                               SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/delete2_16.png"),
                           };
            }
        }

        /// <summary>
        /// Toggles the removal state of the selected car; disabled in View mode.
        /// </summary>
        private MyCommand RemoveOrBackCommand
        {
            get
            {
                return new MyCommand(RemoveOrBack, _executeType != ExecuteType.View)
                {
                    Caption = "Снять залог/Восстановить залог",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/forbidden_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/forbidden_32.png"),
                };
            }
        }

        /// <summary>
        /// If the selected car has no removal date, a dialog asks for one; otherwise the date is
        /// cleared. The grid row is updated directly, and then the whole list is rebuilt from the
        /// Model.
        /// </summary>
        private void RemoveOrBack()
        {
            if (MortgagedCarCollection.CurrentItem != null)
            {
                MortgagedCar mc = Model.MortgagedCar.Where(x => x.CarOperation.Car_Id == ((CarView)MortgagedCarCollection.CurrentItem).Car_Id).FirstOrDefault();
                // mc is the first MortgagedCar whose Car_Id matches the current row.
                if (mc.MortgageRemovalDate == null)
                {
                    // The dialog edits mc; its GetMortgagedCarMethod callback swaps mc for the
                    // dialog's own MortgagedCar, so the date read after ShowDialog comes from
                    // whichever object the dialog returned last.
                    MortgageCarRemovalEditWinForm form = new MortgageCarRemovalEditWinForm(mc);
                    form.GetMortgagedCarMethod = () => { mc = form.MortgagedCar; };
                    form.ShowDialog();
                    ((CarView)MortgagedCarCollection.CurrentItem).MortgageCarRemovalDate = mc.MortgageRemovalDate;
                }
                else
                {
                    // Restoring a car only clears the date; the row stays in Model.MortgagedCar.
                    mc.MortgageRemovalDate = null;
                    ((CarView)MortgagedCarCollection.CurrentItem).MortgageCarRemovalDate = null;
                }
                // The rebuild copies any remaining removal dates from the Model onto the freshly
                // loaded rows.
                RefreshMortgagedCarCollection();
            }
            else
            {
                _view.ShowMessage("Машина не выбрана.", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private MyParentCommand BlueColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Local, null, Options.MortgageColor)
                {
                    Caption = "- В залоге",
                };
            }
        }

        /// <summary>
        /// Legend entry under the palette group, shown with Color.Violet.
        /// </summary>
        private MyParentCommand VioletColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Local, null, Color.Violet)
                {
                    Caption = "- На неактивную операцию",
                };
            }
        }
        /// <summary>
        /// Legend entry under the palette group, shown with Color.LightGray.
        /// </summary>
        private MyParentCommand LightGrayColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Local, null, Color.LightGray)
                {
                    Caption = "- Снятые",
                };
            }
        }

	    /// <summary>
	    /// One CarView for each mortgaged car the person owns; filled only by
	    /// RefreshMortgagedCarCollection.
	    /// </summary>
	    public RangeListCollectionView MortgagedCarCollection { get; private set; }
        /// <summary>
        /// Built by LoadData and used by the constructor for the PassportRF fallback.
        /// </summary>
        public RangeListCollectionView IdentityDocumentTypeCollection { get; private set; }
        /// <summary>
        /// Created in the constructor; the print views read its SpecialDocument for serie and
        /// number.
        /// </summary>
        public SpecialDocumentViewModel DepositorSpecialDocument { get; private set; }
        public SpecialDocumentViewModel MortgageeSpecialDocument { get; private set; }

        /// <summary>
        /// Decided at the end of the constructor from the operation type.
        /// </summary>
        public bool IsVisiblityCarTab { get; set; }
        
        /// <summary>
        /// Loads every identity document type into the collection used by the constructor's
        /// PassportRF defaults.
        /// </summary>
        protected override void LoadData()
        {
            IdentityDocumentTypeCollection = new RangeListCollectionView(GetDAO<IdentityDocumentTypeDAO>().GetAll());
        }

        /// <summary>
        /// Builds the print view for group operations, taking the car details from the first
        /// mortgaged car only; First throws when there are none.
        /// </summary>
        private MortgageOperationView GetViewForMoreCars()
        {
			// Car_Id.Value and the casts of Mortgagee_Id, Inspector_Id and Inspectorate_Id below
			// throw if any of them is unset.
			var car = GetDAO<CarViewDAO>().GetByCarId(Model.MortgagedCar.First().CarOperation.Car_Id.Value);
		    var view = new MortgageOperationView();
            view.OperationDate = Model.OperationDate;
            view.CarName = car.CarNameAndMark;
			view.IssueGrzCode = car.GrzRegion;
			view.IssueGrzSerie = car.GrzSerie;
            view.IssueGrzNumber = car.GrzNumber;

			view.WorkNumber = car.WorkNumberText;
			view.EngineNumber = car.EngineNumberText;
			view.TransmissionNumber = car.TransmissionNumberText;
			view.MainAxleNumber = car.AllAxleNumbersText;

			view.IssueSvrSerie = car.SvrSerie;
			view.IssueSvrNumber = car.SvrNumber;
            view.PSMNumber = car.PsmNumber;
            view.PSMSerie = car.PsmSerie;
		    view.Name = car.PersonName;

		    var mortgageeName = GetDAO<MortgageCompanyDAO>().GetByIdWithoutItems((long) Model.Mortgagee_Id);
            // The group layout prints the mortgagee as name and address joined by a comma, for
            // example "Name,Address"; the one-car view prints the name alone.
            view.MortgageeName = mortgageeName.Name + "," + mortgageeName.Address;
	        view.MortgageContractNumber = Model.MortgageContractNumber;
	        view.AgreementDate = Model.AgreementDate;
	        view.AgreementEndDate = Model.AgreementEndDate;
	        var inspector = GetDAO<InspectorDAO>().GetById((long)Model.Inspector_Id);
	        view.InspectorateName = GetDAO<InspectorateDAO>().GetById((long)Model.Inspectorate_Id).LongPrintName;
	        view.InspectorName = GetDAO<InspectorDAO>().GetById((long)Model.Inspector_Id).FullName;
	        view.CarIsTransmitted = Model.CarIsTransmitted;
            view.Person_Id = Model.Person_Id;
            // Document serie and number are filled only when a special document exists;
            // Number.Value throws if that document has no number.
            if (DepositorSpecialDocument.SpecialDocument != null)
            {
                view.DepositorSerieCertificate = DepositorSpecialDocument.SpecialDocument.SpecialDocumentBlock.Serie;
                view.DepositorNumberCertificate = DepositorSpecialDocument.SpecialDocument.Number.Value;
            }
            if (MortgageeSpecialDocument.SpecialDocument != null)
            {
                view.MortgreeSerieCertificate = MortgageeSpecialDocument.SpecialDocument.SpecialDocumentBlock.Serie;
                view.MortgreeNumberCertificate = MortgageeSpecialDocument.SpecialDocument.Number.Value;
            }
            return view;
        }

        /// <summary>
        /// Builds the one-car print view; Single throws unless Model.MortgagedCar holds exactly one
        /// car.
        /// </summary>
        private MortgageOperationView GetView()
        {
			// Car_Id.Value and the id casts below throw if any of them is unset.
			var car = GetDAO<CarViewDAO>().GetByCarId(Model.MortgagedCar.Single().CarOperation.Car_Id.Value);
			var view = new MortgageOperationView();
		    view.OperationDate = Model.OperationDate;
			view.CarName = car.CarNameAndMark;
			view.IssueGrzCode = car.GrzRegion;
			view.IssueGrzSerie = car.GrzSerie;
            view.IssueGrzNumber = car.GrzNumber;

			view.WorkNumber = car.WorkNumberText;
			view.EngineNumber = car.EngineNumberText;
			view.TransmissionNumber = car.TransmissionNumberText;
			view.MainAxleNumber = car.AllAxleNumbersText;

			view.IssueSvrSerie = car.SvrSerie;
			view.IssueSvrNumber = car.SvrNumber;
            // When the car has no current PSM number, the discarded PSM serie and number are
            // printed instead.
            if (car.PsmNumber.HasValue)
            {
                view.PSMNumber = car.PsmNumber;
                view.PSMSerie = car.PsmSerie;
            }
            else
            {
                view.PSMNumber = car.DiscardPsmNumber;
                view.PSMSerie = car.DiscardPsmSerie;
            }
            
		    view.Name = car.PersonName;

		    var mortgageeName = GetDAO<MortgageCompanyDAO>().GetByIdWithoutItems((long) Model.Mortgagee_Id);
		    // Unlike the group view, this one also carries MortgageReasonIssue and prints the
		    // inspector by initials.
		    view.MortgageeName = mortgageeName.Name;
		    view.MortgageContractNumber = Model.MortgageContractNumber;
		    view.MortgageReasonIssue = Model.MortgageReasonIssue;
		    view.AgreementDate = Model.AgreementDate;
		    view.AgreementEndDate = Model.AgreementEndDate;
		    GetDAO<InspectorDAO>().GetById((long) Model.Inspector_Id);
		    view.InspectorateName =
		        GetDAO<InspectorateDAO>().GetById((long) Model.Inspectorate_Id).LongPrintName;
		    view.InspectorName =
		        GetDAO<InspectorDAO>().GetById((long) Model.Inspector_Id).InitialsName;
            view.CarIsTransmitted = Model.CarIsTransmitted;
            view.Person_Id = Model.Person_Id;
            if (DepositorSpecialDocument.SpecialDocument != null)
            {
                view.DepositorSerieCertificate = DepositorSpecialDocument.SpecialDocument.SpecialDocumentBlock.Serie;
                view.DepositorNumberCertificate = DepositorSpecialDocument.SpecialDocument.Number.Value;
            }
            if (MortgageeSpecialDocument.SpecialDocument != null)
            {
                view.MortgreeSerieCertificate = MortgageeSpecialDocument.SpecialDocument.SpecialDocumentBlock.Serie;
                view.MortgreeNumberCertificate = MortgageeSpecialDocument.SpecialDocument.Number.Value;
            }
            return view;
        }

	    private List<CarView> GetCars()
	    {
            var car = new List<CarView>();
	        foreach (var item in Model.MortgagedCar)
	        {
	            car.Add(GetDAO<CarViewDAO>().GetByCarId(item.CarOperation.Car_Id.Value));
	        }
	        return car;
	    }

        /// <summary>
        /// Requires at least one mortgaged car before the base checks run; with none, a warning is
        /// shown and false is returned.
        /// </summary>
        protected override bool IsValidate()
        {
            if (Model.MortgagedCar.Count == 0)
            {
                _view.ShowMessage("Не выбрано ни одной машины.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return base.IsValidate();
        }
        /// <summary>
        /// Unless the region option allows it, refuses to save when no special document is
        /// attached; only then does the base Save run.
        /// </summary>
        protected override bool Save(bool exit)
        {
            if(!AllowMortgageWithoutSpecialDocument && Model.OperationSpecialDocument.Count() == 0)
            {
                _view.ShowMessage("Должен выдаваться хотя бы один бланк!", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return base.Save(exit);
        }

        /// <summary>
        /// The one-car layout, which needs exactly one car, is used for the one-car operation type
        /// and type 33; every other type prints the many-cars layout with the full car list.
        /// </summary>
        public void PrintMortgage()
        {
            if (Model.OperationType.Id == PlatformOperationTypeConsts.MortgageOperation
                || Model.OperationType.Id == 33L)
                RegistrationBlankManager.PrintMortgageeOnOneCar(GetView(), ClientOptionManager.TemplatesType);
            else
                RegistrationBlankManager.PrintMortgageeOnMoreCars(GetViewForMoreCars(), GetSelectedCar, ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// Unlike PrintMortgage, only the one-car operation type takes the one-car view here; type
        /// 33 and all others use the group view with the flag set to true.
        /// </summary>
        public void PrintMorgageDeclaration()
        {
            if (Model.OperationType.Id == PlatformOperationTypeConsts.MortgageOperation)
                RegistrationBlankManager.PrintMortgageeDeclarationOnOneCar(GetView(), GetSelectedCar, false, ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType, Current.Inspector.InitialsName);
            else
                RegistrationBlankManager.PrintMortgageeDeclarationOnOneCar(GetViewForMoreCars(), GetSelectedCar, true, ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType, Current.Inspector.InitialsName); 
        }

        private bool IsCurrentCar(MortgagedCar x)
        {
            return x.CarOperation.Car_Id == ((CarView)MortgagedCarCollection.CurrentItem).Car_Id;
        }
	}
}
