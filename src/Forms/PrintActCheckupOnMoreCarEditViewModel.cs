/*
 * Two view models back a print dialog that lists cars with checkboxes and prints checkup documents
 * for the ones the user ticks, and a third partial view model for group checkup operations is
 * declared here with no members. Each constructor unpacks a positional properties array: index 2
 * holds the car list, which is wrapped into unselected items, and index 3 holds the flag saved as
 * _isEmpty. CheckAll ticks or clears every item, and PrintActCommand gathers the ticked cars and
 * hands them, with the current inspector and inspectorate data, to a printer helper; an empty
 * selection only shows a message. The temporary-registration model always prints an act. The
 * registered-car model either prints an act, choosing between two printer calls by regional
 * settings, or prints conclusion attachments, depending on a flag fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using DevExpress.Data.Helpers;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.UI.Registration.Infrastructure;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Core.Configuration.Checkup;

namespace IS.DaldeNia.UI.Registration.Forms
{
    //--------------------------------------------------------
    /// <summary>
    /// Представляет собой реализацию представления
    /// </summary>
    public partial class CheckupRegisteredCarOperationOnGroupEditViewModel : AbstractOperationEditViewModel<CheckupRegisteredCarOperation, CheckupRegisteredCarOperationDAO, Views.ICheckupOnGroupCarDataView>
    {
        
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// 
    /// </summary>
    public class PrintActCheckupOnMoreCarTempEditViewModel : AbstractEditViewModel<CheckupTempRegistrationCarOperation, CheckupTempRegistrationCarOperationDAO,
        IEditView>
    {
        #region private fields
        /// <summary>
        /// Optional person passed in by the caller and forwarded unchanged to the printer, so it
        /// may stay null.
        /// </summary>
        private PersonView _currentPerson;
        /// <summary>
        /// Read from properties[3] and passed as the first argument of every print call in this
        /// class.
        /// </summary>
        private bool _isEmpty = false;
        private bool _isCreated = false;
        #endregion private fields

        #region Constructors
        //--------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public PrintActCheckupOnMoreCarTempEditViewModel(IEditView view, object[] properties)
        {
            _view = view;

            // Unboxing cast: properties must have at least four elements and properties[3] must be
            // a boxed bool, otherwise the constructor throws.
            _isEmpty = (bool)properties[3];

            // When properties[2] is null, CarListBox stays null; PrintAct and CheckAll both check
            // for that before touching the list.
            if (properties[2] != null)
            {
                // The direct cast throws if properties[2] holds anything other than a
                // List<TempRegistrationView>.
                var Items = (List<TempRegistrationView>)properties[2];
                CarListBox = new List<CarListBoxItemTemp>();

                foreach (var i in Items)
                    CarListBox.Add(new CarListBoxItemTemp(i, false));
            }

            // The person is taken from the last element, not a fixed index; with exactly four
            // elements that element is the bool at index 3, so a person is found only when it is
            // appended after it.
            if (properties.Length != 0 && properties[properties.Length - 1] is PersonView)
            {
                currentPerson = (PersonView)properties[properties.Length - 1];
            }

            // Standard layout is on by default and is passed to the printer as IsStandart.
            IsStandart = true;
        }
        #endregion Constructors

        #region public properties

        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public List<CarListBoxItemTemp> CarListBox { get; set; }

        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public bool IsCreated
        {
            get { return _isCreated; }
            set
            {
                _isCreated = value;
                // Raises change notification so bindings on IsCreated refresh.
                OnPropertyChanged(() => IsCreated);
            }
        }
        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public bool IsStandart { get; set; }
        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public bool IsLandscape { get; set; }
        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public PersonView currentPerson
        {
            get { return _currentPerson; }
            set { _currentPerson = value; }
        }
        #endregion public properties

        #region Methods
        /// <summary>
        /// Для печати списков
        /// </summary>
        public void PrintAct()
        {
            // Keeps list order, so cars print in the same order as they appear in CarListBox.
            List<TempRegistrationView> listcarsforprint = new List<TempRegistrationView>();
            if (CarListBox != null)
                foreach (var item in CarListBox.Where(x => x.IsSelected))
                {
                    listcarsforprint.Add(item.Car);
                }

            // A non-zero count implies CarListBox was not null, so CarListBox.Count below is safe;
            // with 5 listed and 2 ticked, 2 cars are printed and 5 is passed as the total. The
            // argument order here differs from the registered-car class's call, so keep each call
            // matched to its own callee.
            if (listcarsforprint.Count > 0)
                CarDataControlPrinter.PrintActCheckupOnMoreCar(_isEmpty, IsStandart, listcarsforprint, currentPerson, new
                    UnitOfWork(false),
                    Current.Inspectorate_Id,
              Current.Inspector_Id, CarListBox.Count, Current.Inspector.FullName,ClientOptionManager.TemplatesType, ClientOptionManager.RemoveCommas);
            else
                _view.ShowMessage("Не выбраны машины", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        #region Commands

        /// <summary>
        /// Remembers the last value set through CheckAll; it is not recomputed when single items
        /// are ticked.
        /// </summary>
        private bool _checkAll = false;
        //--------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public bool CheckAll
        {
            get { return _checkAll; }
            set
            {
                if (CarListBox != null)
                {
                    foreach (var item in CarListBox)
                    {
                        // Only items whose state differs are assigned, so items already in the
                        // target state get no setter call.
                        if (item.IsSelected != value)
                            item.IsSelected = value;
                    }
                    // Notifies the list as a whole so bound item views refresh after the bulk
                    // change.
                    OnPropertyChanged(() => CarListBox);
                }
                // Stored and announced even when CarListBox is null, so the checkbox still
                // reflects the user's click.
                _checkAll = value;
                OnPropertyChanged(() => CheckAll);
            }
        }

        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public virtual ICommand PrintActCommand
        {
            // Each read creates a new RelayCommand bound to PrintAct.
            get { return new RelayCommand(PrintAct); }
        }

        //--------------------------------------------------------
        /// <summary>
        /// Комманда отмены действий пользователя
        /// </summary>
        public override ICommand CancelCommand
        {
            // Closes the dialog by raising the finished event with a null result.
            get { return new RelayCommand(() => RaiseExecutionFinishedEvent(null)); }
        }
        #endregion Commands
        #endregion Methods
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// 
    /// </summary>
    public class PrintActCheckupOnMoreCarEditViewModel : AbstractEditViewModel<CheckupRegisteredCarOperation, CheckupRegisteredCarOperationDAO,
        IEditView>
    {
        #region private fields
        private PersonView _currentPerson;
        private bool _isEmpty = false;
        private bool _isCreated = false;
        private bool isTORRINEX;
        /// <summary>
        /// Set only from properties[5] at construction; Print reads it to choose between the
        /// conclusion and the act.
        /// </summary>
        private bool _isPrintConclusion = false;
        #endregion private fields

        #region Constructors
        //--------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public PrintActCheckupOnMoreCarEditViewModel(IEditView view, object[] properties)
        {
            _view = view;

            // Same layout rule as the temporary model: properties needs at least four elements and
            // a boxed bool at index 3.
            _isEmpty = (bool)properties[3];

            if (properties[2] != null)
            {
                // Here the list must be List<CarView>; any other type makes the cast throw.
                var Items = (List<CarView>)properties[2];
                CarListBox = new List<CarListBoxItem>();

                foreach (var i in Items)
                    CarListBox.Add(new CarListBoxItem(i, false));
            }

            // Unlike the temporary model, the person sits at the fixed index 4, and the length
            // check keeps a four-element array from going out of range.
            if (properties.Length != 0 && properties.Length>4 && properties[4] is PersonView)
            {
                currentPerson = (PersonView)properties[4];
            }

            IsStandart = true;

            // Index 5 is optional; when it is missing or not a bool, _isPrintConclusion keeps
            // false and Print goes to PrintAct.
            if (properties.Length != 0 && properties.Length > 5 && properties[5] is bool)
            {
                _isPrintConclusion = (bool)properties[5];

            }
        }
        #endregion Constructors

        #region public properties

        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public List<CarListBoxItem> CarListBox { get; set; }
        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public bool IsCreated
        {
            get { return _isCreated; }
            set
            {
                _isCreated = value;
                OnPropertyChanged(() => IsCreated);
            }
        }
        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public bool IsStandart { get; set; }
        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public bool IsLandscape { get; set; }
        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public PersonView currentPerson
        {
            get { return _currentPerson; }
            set { _currentPerson = value; }
        }
        #endregion public properties
        /// <summary>
        /// общая печать
        /// </summary>
        public void Print()
        {
            // The branch is fixed for the lifetime of the dialog, since nothing in this class
            // changes the flag after construction.
            if (_isPrintConclusion)
            {
                PrintConclusion();
            }
            else
            {
                PrintAct();
            }

        }

        #region Methods
        /// <summary>
        /// Для печати списков
        /// </summary>
        public void PrintAct()
        {
            // Selected cars in list order; both branches below use this list.
            List<CarView> listcarsforprint = new List<CarView>();
            if (CarListBox != null)
                foreach (var item in CarListBox.Where(x => x.IsSelected))
                {
                    listcarsforprint.Add(item.Car);
                }

            if (listcarsforprint.Count > 0)
            {
                //печать бланка "Проверка прошла успешно"
                var printSettings = new CheckupPrintFromSettingsFactory(Current.RegionCode).GetPrintDisplayFormSettings();
                // Regional print settings decide which printer call runs; the settings object
                // comes from a factory keyed by Current.RegionCode.
                if (printSettings.PrintCheckupForOneCarOperationCommandDaldenor.IsUsed)
                {
                    // In this branch the person comes from the owner of the first selected car,
                    // not from currentPerson, and Person_Id.Value throws if that car has no owner
                    // id.
                    var personBLL = new GeneralPersonBLL(Current.UserRights, _context);
                    CarDataControlPrinter.PrintCheckupMoreCarDaldenor(_isEmpty, listcarsforprint, personBLL.GetPersonView(listcarsforprint[0].Person_Id.Value), Current.Inspectorate.ShortPrintName,ClientOptionManager.TemplatesType);
                }
                else
                { 
                    // Fallback branch uses currentPerson, which stays null when the caller did not
                    // pass a PersonView at index 4.
                    CarDataControlPrinter.PrintActCheckupOnMoreCar(_isEmpty, IsStandart, listcarsforprint, currentPerson, new
                        UnitOfWork(false),ClientOptionManager.TemplatesType, Current.Inspectorate_Id,
                  Current.Inspector_Id, Current.Inspector.FullName,ClientOptionManager.RemoveCommas, CarListBox.Count);
                }
            }
            else
                _view.ShowMessage("Не выбраны машины", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Для печати вложений к бланку "Заключения о проведении ТО и сведения внесены в ИС ГТН ЭКСПЕРТ" для машин
        /// </summary>
        public void PrintConclusion()
        {
            List<CarView> listcarsforprint = new List<CarView>();
            // Special documents gathered from each selected car's last checkup, all merged into
            // one list for the printer.
            List<OperationSpecialDocument> OperationSpecialDocumentList = new List<OperationSpecialDocument>();
            if (CarListBox != null)
                foreach (var item in CarListBox.Where(x => x.IsSelected))
                {
                    listcarsforprint.Add(item.Car);
                    //добавляем сообщение
                    var checkup = GetDAO<CheckupRegisteredCarOperationDAO>().GetLastCheckupByCar_Id(item.Car.Car_Id.Value);
                    // Cars with no checkup are still printed but add no documents.
                    if (checkup != null)
                    {
                        // Every document except those of the laminating-bag type is kept.
                        OperationSpecialDocumentList.AddRange(checkup.OperationSpecialDocument.Where(x => x.SpecialDocumentType_Id != PlatformSpecialDocumentTypeConsts.LaminatingBag).ToList());
                    }
                }

            // The per-car checkup lookups above have already run by the time an empty selection is
            // detected here.
            if (listcarsforprint.Count == 0)
            {
                _view.ShowMessage("Не выбраны машины", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // The owner of the first selected car is used for the whole printout, even when other
            // selected cars have different owners.
            var _person = GetDAO<PersonViewDAO>().GetById(listcarsforprint[0].Person_Id.Value, 2);

            RegistrationBlankWordManager.PrintConclusionCheckup(null,listcarsforprint, _person, OperationSpecialDocumentList, Current.Inspector.InitialsName,
                         Current.Inspectorate.LongPrintName,ClientOptionManager.TemplatesType);
        }
        #region Commands


        /// <summary>
        /// Holds the last bulk-selection value; same behaviour as in the temporary model.
        /// </summary>
        private bool _checkAll = false;
        //--------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public bool CheckAll
        {
            get { return _checkAll; }
            set
            {
                // Without a list, only the flag is stored and announced.
                if (CarListBox != null)
                {
                    foreach (var item in CarListBox)
                    {
                        if (item.IsSelected != value)
                            item.IsSelected = value;
                    }
                    OnPropertyChanged(() => CarListBox);
                }
                _checkAll = value;
                OnPropertyChanged(() => CheckAll);
            }
        }

        //---------------------------------------------------------
        /// <summary>
        /// 
        /// </summary>
        public virtual ICommand PrintActCommand
        {
            // Routes through Print, so this one command prints either the act or the conclusion
            // depending on _isPrintConclusion.
            get { return new RelayCommand(Print); }
        }

       

        //--------------------------------------------------------
        /// <summary>
        /// Комманда отмены действий пользователя
        /// </summary>
        public override ICommand CancelCommand
        {
            // Ends the dialog with a null result and prints nothing.
            get { return new RelayCommand(() => RaiseExecutionFinishedEvent(null)); }
        }
        #endregion Commands
        #endregion Methods
    }
    //----------------------------------------------------------
}
