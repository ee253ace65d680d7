/*
 * Lists one vehicle owner's temporary-registration rows and offers checkup (TO) operations and
 * printing for them. The constructor builds two group buttons, caches the owner's number and id,
 * sorts the rows by GRZNumber and loads them through Client.GetByPersonNumber. CreateToolBar
 * rebuilds the bar: edit commands appear only in editing mode, and the print commands go under a
 * printer group, where a client option can hide the older act templates. Delete runs several
 * checks in turn before it removes a row and reloads the list. Each print method reads the
 * selected row or the whole list, loads the records it needs through DAOs, and hands them to a
 * printer helper or a print form.
 */
using System;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Registration.Infrastructure;
using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.Core.Configuration.Checkup;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.UI.Registration.WinForms.Checkup;
using IS.DaldeNia.UI.SpecialDocument.Helpers;

using System.Collections.Generic;
using IS.DaldeNia.Core.Data.Consts;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CheckupOtherInspectorateDataViewModel:AbstractOperationDataViewModel<TempRegistrationView,TempRegistrationOperation,CheckupOtherInspectorateViewDAO,IOperationDataView<TempRegistrationOperation>>, IOtherCheckup
    {
        /// <summary>
        /// Group button captioned "Operations"; CreateToolBar fills it with the add command,
        /// relabelled as carrying out a checkup, and with reregistration.
        /// </summary>
        protected MyGroupCommand AddGroupCommand;
        /// <summary>
        /// Group button with a printer icon and an empty caption; CreateToolBar adds every print
        /// command to it.
        /// </summary>
        protected MyGroupCommand CheckupPrintGroupCommand;

        /// <summary>
        /// Текущий владелец ТС
        /// </summary>
        private PersonView _currentPerson;

        /// <summary>
        /// Owner number cached once in the constructor; RefreshCollection queries by this value, so
        /// assigning CurrentPerson later changes _person_Id but not which owner's rows are loaded.
        /// </summary>
        private long _personNumber;

        /// <summary>
        /// currentPerson must be non-null and have Number set, because Number.Value is read before
        /// any null check.
        /// </summary>
        public CheckupOtherInspectorateDataViewModel(IOperationDataView<TempRegistrationOperation> view, PersonView currentPerson) : base(view, currentPerson)
        {
            AddGroupCommand = new MyGroupCommand()
            {
                Caption = "Операции",
                LargeGlyph = BarIconHelper.GetGlyph(@"/Images/Icons32/document_gear_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph(@"/Images/Icons16/document_gear_16.png")
            };
            CheckupPrintGroupCommand = new MyGroupCommand()
            {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph(@"/Images/Icons32/printer_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph(@"/Images/Icons16/printer_16.png")
            };
            _personNumber = currentPerson.Number.Value;
            // Keeps the grid ordered by GRZNumber ascending whenever the collection is refreshed.
            DataCollection.SortDescriptions.Add(new System.ComponentModel.SortDescription(
                GetPropertyName<string>(x => x.GRZNumber),
                System.ComponentModel.ListSortDirection.Ascending
                ));
            // Assigning through the property also sets _person_Id, which Edit and the print
            // methods later read with .Value.
            CurrentPerson = currentPerson;
            // Loads the rows right away, so the grid is filled on first display.
            RefreshCollection();
        }

        public PersonView CurrentPerson
        {
            get { return _currentPerson; }
            // A null value is stored as is, and _person_Id then keeps its previous value.
            set
            {
                _currentPerson = value;
                if (_currentPerson != null)
                {
                    _person_Id = _currentPerson.Id;
                }
            }
        }
        protected override object[] EditFormProperties
        {
            get
            {
                // Fixed argument array: the owner, false and null.
                return new object[] { CurrentPerson, false, null };
            }
        }

        /// <summary>
        /// Like every print command property below, this builds a new MyParentCommand on each read,
        /// so each CreateToolBar call adds fresh instances.
        /// </summary>
        protected MyParentCommand PrintCheckupRegisteredOneCarOperationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Нет, PrintCheckupOneCarOperation)
                {
                    Caption = @"Печать акта ТО на одну машину"
                };
            }
        }
        protected MyParentCommand PrintCheckupRegisteredOneCarOperationNewCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Нет, PrintCheckupOneCarOperationNew)
                {
                    Caption = @"Печать акта ТО на одну машину (2014)"
                };
            }
        }

        protected MyParentCommand PrintDeclarationCheckupOneCarOperationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Нет, PrintDeclarationCheckupOneCarOperation)
                {
                    Caption = @"Печать заявления ТО"
                };
            }
        }
        protected MyParentCommand PrintDeclarationInspectionCheckupPersonOneCarCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Нет, PrintDeclarationInspectionCheckupPersonOneCar)
                {
                    Caption = @"Печать заявления ТО (2020)"
                };
            }
        }
        /// <summary>
        /// Пустое заявление
        /// </summary>
        protected MyParentCommand PrintDeclarationInspectionCheckupPersonOneCarEmptyCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Нет, PrintDeclarationInspectionCheckupPersonOneCarEmpty)
                {
                    Caption = @"Печать пустого заявления ТО (2020)"
                };
            }
        }

        protected MyParentCommand PrintDeclarationCheckupMoreCarOperationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Нет, PrintDeclarationCheckupMoreCarOperation)
                {
                    Caption = @"Печать заявления ТО на группу машин"
                };
            }
        }

        protected MyParentCommand PrintEmptyCheckupRegisteredOneCarOperationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Нет, PrintEmptyCheckupOneCarOperation)
                {
                    Caption = @"Печать пустого акта ТО на одну машину"
                };
            }
        }

        protected MyParentCommand PrintEmptyCheckupRegisteredOneCarOperationNewCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Нет, PrintEmptyCheckupOneCarOperationNew)
                {
                    Caption = @"Печать пустого акта ТО на одну машину (2014)"
                };
            }
        }
        
        protected MyParentCommand PrintCheckupRegisteredGroupCarOperationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Нет, PrintActCheckupMoreCarOperation)
                {
                    Caption = @"Печать акта ТО на группу машин"
                };
            }
        }

        protected MyParentCommand PrintEmptyCheckupRegisteredGroupCarOperationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Нет, PrintEmptyActCheckupMoreCarOperation)
                {
                    Caption = @"Печать пустого акта ТО на группу машин"
                };
            }
        }
        
        /// <summary>
        /// Whether the command is enabled is decided on each read from the user's "DL" right on the
        /// table that stores TempRegistrationOperation.
        /// </summary>
        private MyParentCommand ReregistrationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Нет, ReRegistration, Current.UserHasRights(_context.GetTableName<TempRegistrationOperation>(), @"DL"))
                {
                    Caption = @"Перерегистрация"
                };
            }
        }

        protected override void CreateToolBar()
        {
            var mainBar = new BarModel();
            // Bars are cleared before the single main bar is added, so the previous toolbar is
            // dropped.
            Bars.Clear();
            Bars.Add(mainBar);
            // Add, reregistration, delete and edit appear only while editing; show, refresh and
            // print are always added.
            if (IsEditing)
            {
                mainBar.Commands.Add(AddGroupCommand);
                AddGroupCommand.Commands.Add(AddCommand);
                // The shared AddCommand gets a new caption and loses its icons so it appears as a
                // plain entry inside the Operations group.
                AddCommand.Caption = @"Проведение ТО";
                AddCommand.LargeGlyph = null;
                AddCommand.SmallGlyph = null;
                AddGroupCommand.Commands.Add(ReregistrationCommand);
                mainBar.Commands.Add(DeleteCommand);
                mainBar.Commands.Add(EditCommand);
            }
            mainBar.Commands.Add(ShowCommand);
            mainBar.Commands.Add(RefreshCommand);

            mainBar.Commands.Add(CheckupPrintGroupCommand);
            // When HideOldActTOTemplates is set, the older filled and empty one-car acts are left
            // out; the 2014 acts are added in either case.
            if (!ClientOptionManager.HideOldActTOTemplates)//можно скрыть старые шаблоны
            {
                CheckupPrintGroupCommand.Commands.Add(PrintCheckupRegisteredOneCarOperationCommand);
            }
            CheckupPrintGroupCommand.Commands.Add(PrintCheckupRegisteredOneCarOperationNewCommand);

            if (!ClientOptionManager.HideOldActTOTemplates)//можно скрыть старые шаблоны
            {
                CheckupPrintGroupCommand.Commands.Add(PrintEmptyCheckupRegisteredOneCarOperationCommand);
            }
            CheckupPrintGroupCommand.Commands.Add(PrintEmptyCheckupRegisteredOneCarOperationNewCommand);

            CheckupPrintGroupCommand.Commands.Add(PrintDeclarationCheckupOneCarOperationCommand);

            
            CheckupPrintGroupCommand.Commands.Add(PrintDeclarationInspectionCheckupPersonOneCarCommand); //новый шаблон!
            CheckupPrintGroupCommand.Commands.Add(PrintDeclarationInspectionCheckupPersonOneCarEmptyCommand); //новый шаблон!

            CheckupPrintGroupCommand.Commands.Add(PrintDeclarationCheckupMoreCarOperationCommand);
            CheckupPrintGroupCommand.Commands.Add(PrintCheckupRegisteredGroupCarOperationCommand);
            CheckupPrintGroupCommand.Commands.Add(PrintEmptyCheckupRegisteredGroupCarOperationCommand);
            // Called after all commands are in place, so visibility is applied to the finished
            // bar.
            ChangeToolbarVisibility();
        }

        /// <summary>
        /// Deletion goes ahead only when the payment-document check and the charge-reference check
        /// both return true.
        /// </summary>
        protected override void Delete()
        {
            if (CheckCanDeletePaymentDocument())
            {
                if (CheckGISGMPChargeReference())
                {
                    // For a row whose IsCheckup is true, its checkup car operations are loaded;
                    // when there is exactly one, its own charge reference must also pass, or
                    // deletion stops. With zero or several, this extra check is skipped.
                    if (SelectedItem.IsCheckup.HasValue)
                    {
                        if (SelectedItem.IsCheckup.Value)
                        {
                            List<CheckupTempRegistrationCarOperation> lstcheckupRegOperation = GetDAO<CheckupTempRegistrationCarOperationDAO>().Get(SelectedItem.Id);
                            if ((lstcheckupRegOperation.Count == 1) && (!CheckGISGMPChargeReference(lstcheckupRegOperation[0].Id)))                                
                            {
                                return;
                            }
                        }
                    }
                    try
                    {
                        // Stocked special documents for the operation are processed first; a false
                        // result ends Delete before anything is removed.
                        if (!StockedSpecialDocumentsHelper.PerformProductionRetrieve(SelectedItem.Id, _view))
                        {
                            return;
                        }
                        GetDAO<TempRegistrationOperationDAO>().DeleteAndCommitForOtherInsp(SelectedItem.Id);
                        RefreshCollection();
                    }
                    catch (DocumentsWrittenOffException ex)
                    {
                        // A DocumentsWrittenOffException from either step is shown as a warning,
                        // and the list is not refreshed.
                        _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
        }

        protected override void Edit()
        {
            // Editing is refused when CheckGuardControlByPerson returns true for the owner.
            if (CheckGuardControlByPerson(_person_Id.Value))
            {
                return;
            }
            // Only the selected id is passed; the form is opened in CheckEditing mode and the list
            // is reloaded in its callback.
            _view.EditForm.Execute(ExecuteType.CheckEditing, new TempRegistrationOperation { Id = SelectedItem.Id }, item =>
            {
                RefreshCollection();
            }, null);
        }

        /// <summary>
        /// Reloads every row for the cached owner number and passes item on to
        /// CollectionHelper.Refresh; nothing happens while no owner is set.
        /// </summary>
        protected override void RefreshCollection(TempRegistrationView item)
        {
            if (_currentPerson != null)
            {
                CollectionHelper.Refresh(DataCollection, Client.GetByPersonNumber(_personNumber), item);
            }
        }

        protected override void RefreshCollectionById(DomainObject item)
        {
            // A null item is ignored rather than passed to the base refresh.
            if (item != null)
            {
                base.RefreshCollectionById(item);
            }
        }

        /// <summary>
        /// Prints the filled act for the selected row, using the owner record and operation loaded
        /// by id plus the current inspector, inspectorate and client print options; without a
        /// selection a warning is shown.
        /// </summary>
        private void PrintCheckupOneCarOperation()
        {
            if (SelectedItem != null)
            {
                PersonView person = GetDAO<PersonViewDAO>().GetById(_person_Id.Value); //для связывания с платежным документом по данным о плательщике
                var item = GetDAO<TempRegistrationOperationDAO>().GetById(SelectedItem.Id);

                CarDataControlPrinter.PrintCheckupOneCarOperation(
                    SelectedItem,
                    person,
                    item,
                    new UnitOfWork(),
                    Current.Inspector_Id,
                    Current.Inspectorate_Id,
                    Current.InspectorateCode,
                    Current.Inspector.NumberForActOfCheckup,
                    ClientOptionManager.RemoveCommas,
                    ClientOptionManager.TemplatesType);
            }
            else
                _view.ShowMessage(@"Не выбрана запись.", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
        
        /// <summary>
        /// 2014 act: for a non-physical owner, the juridical person record with the same id is
        /// loaded as well; for a physical owner it stays null. Nothing is printed when no row is
        /// selected.
        /// </summary>
        private void PrintCheckupOneCarOperationNew()
        {
            if (SelectedItem != null)
            {
                PersonView person = GetDAO<PersonViewDAO>().GetById(_person_Id.Value); //для связывания с платежным документом по данным о плательщике
                JuridicalPerson juridicalPerson = null;
                if (!person.IsPhysical)
                {
                    juridicalPerson = GetDAO<JuridicalPersonDAO>().GetById(_person_Id.Value);//для связывания с платежным документом по данным о плательщике
                }
                var item = GetDAO<TempRegistrationOperationDAO>().GetById(SelectedItem.Id);

                CarDataControlPrinter.PrintCheckupOneCarOperationNew(item, SelectedItem,
                    person, juridicalPerson, 
                    new UnitOfWork(),
                    Current.Inspectorate_Id,
                    Current.Inspector_Id,
                    Current.InspectorateCode,
                    Current.Inspector.NumberForActOfCheckup,
                    ClientOptionManager.TemplatesType,
                    ClientOptionManager.RemoveCommas);
            }
        }

        private void PrintDeclarationCheckupOneCarOperation()
        {
            if (SelectedItem != null)
            {
                // The region's print settings choose the path: if the YANAO one-car command is in
                // use, the person is loaded through a new PersonViewDAO with the extra argument 2
                // and printed by the regional manager; otherwise the generic declaration is
                // printed from the selected row.
                if (new CheckupPrintFromSettingsFactory(Current.RegionCode).GetPrintDisplayFormSettings().PrintCheckupForOneCarOperationCommandYANAO.IsUsed)
                {
                    PersonView person = new PersonViewDAO(new UnitOfWork()).GetById(_person_Id.Value, 2);
                    CheckupPrintYNAOManagerBLL.PrintCheckupForOneCarOperationYANAO(SelectedItem, person, Current.Inspector, ClientOptionManager.TemplatesType);
                }
                else
                {
                    CarDataControlPrinter.PrintDeclarationCheckupOneCarOperation(SelectedItem, new UnitOfWork(), ClientOptionManager.TemplatesType);
                }
            }
            else
                _view.ShowMessage(@"Не выбрана машина!", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        private void PrintDeclarationInspectionCheckupPersonOneCarEmpty()
        {
                // Chooses the physical-person or legal-person blank by the owner's IsPhysical and
                // prints it without data; no row needs to be selected.
                WordHelper.PrintEmptyTemplate(_currentPerson.IsPhysical ? @"Бланки\Заявление на проведение ТО для физ. лиц на одну машину.dot" : @"Бланки\Заявление на проведение ТО для юр. лиц на одну машину.dot",null);
        }

        /// <summary>
        /// Prints the 2020 declaration for the checkup operation linked to the current row, with
        /// the owner, its first payments and the identity document types.
        /// </summary>
        private void PrintDeclarationInspectionCheckupPersonOneCar()
        {
            if (SelectedItem == null)
            {
                _view.ShowMessage("Не выбран техосмотр!", "Внимание", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Taken from the collection's CurrentItem; a null item or a null
            // CheckupTempRegistration_Id becomes 0 through Convert.ToInt64.
            long checkupRefOpId = Convert.ToInt64(((TempRegistrationView)DataCollection?.CurrentItem)?.CheckupTempRegistration_Id);

            CheckupTempRegistrationCarOperation carOperationTemp;
            // Any exception from this lookup is reported as "no checkup selected", and printing
            // stops.
            try
            {
                carOperationTemp = GetDAO<CheckupTempRegistrationCarOperationDAO>().GetById(checkupRefOpId);
            }
            catch
            {
                _view.ShowMessage("Не выбран техосмотр!", "Внимание", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            
            // The declaration gets a fresh CarView that carries only the checkup serial number.
            CarView carView = new CarView(); 
            carView.CheckupSerieNumber = carOperationTemp.CheckupSerieNumber;

            // If loading the parent operation throws, the error is swallowed and printing goes on
            // with whatever TempRegistrationOperation already holds.
            try
            {
                carOperationTemp.TempRegistrationOperation = GetDAO<TempRegistrationOperationDAO>().GetById(Convert.ToInt64(carOperationTemp.TempRegistrationOperation_Id));
            }
            catch
            {
                // ignored
            }

            
            // Full Person record for the owner, loaded by the id of the cached PersonView.
            var person= GetDAO<PersonDAO>().GetById(_currentPerson.Id);

            List<PaymentDocument> payments = new List<PaymentDocument>();
            // Only the first paid action counts: payments for its operation are loaded, then the
            // loop breaks. With no paid actions, the list stays empty.
            foreach (var paidAction in carOperationTemp.PaidAction)
            {
                payments = GetDAO<PaymentDocumentDAO>().GetOnOperation(Convert.ToInt64(paidAction.Operation_Id));
                break;
                
            }

            IS.DaldeNia.UI.NSI.Print.Checkup.PrintDeclarationInspectionCheckupPersonOneCarOther(carView, 
                carOperationTemp.TempRegistrationOperation, person,payments,
                carOperationTemp.ActCheckupSerieNumber,
                new IdentityDocumentTypeBLL(Current.UserRights, _context).GetAll(),
                Current.Inspectorate, Current.Inspector,
                ClientOptionManager.RemoveCommas);
        }

        private void PrintEmptyCheckupOneCarOperation()
        {
            // Prints the older act template without data; no row or owner is read.
            CarDataControlPrinter.PrintEmptyCheckupOneCarOperation(ClientOptionManager.TemplatesType);
        }

        private void PrintEmptyCheckupOneCarOperationNew()
        {
            // Prints the 2014 act template without data.
            CarDataControlPrinter.PrintEmptyCheckupOneCarOperationNew(ClientOptionManager.TemplatesType);
        }
        

        /// <summary>
        /// Returns a new form on each read, so no state is carried between runs.
        /// </summary>
        public IExecutableForm<CheckupTempRegistrationCarOperation> PrintActOnMoreCarEditForm
        {
            get { return new ActCheckupOnMoreCarTempEditWinForm(); }
        }

        private void PrintActCheckupMoreCarOperation()
        {
            // The cast needs the view's source to be a List<TempRegistrationView>; the form
            // receives every loaded row, regardless of selection.
            List<TempRegistrationView> lstTempRegistrationView = (List<TempRegistrationView>)DataCollection.SourceCollection;
            //объект для создания.
            PrintActOnMoreCarEditForm.Execute(ExecuteType.None, null,
                 item => OnRefreshParent(), new object[] 
                {
                    PlatformOperationTypeConsts.TempRegistrationOperation,
                    _person_Id,
                    lstTempRegistrationView,
                    false,
                    CurrentPerson
                });
        }

        private void PrintEmptyActCheckupMoreCarOperation()
        {
            List<TempRegistrationView> lstTempRegistrationView = (List<TempRegistrationView>)DataCollection.SourceCollection;
            //объект для создания.
            PrintActOnMoreCarEditForm.Execute(ExecuteType.None, null,
                 item => OnRefreshParent(), new object[] 
                {
                    PlatformOperationTypeConsts.TempRegistrationOperation,
                    _person_Id,
                    lstTempRegistrationView,
                    true
                });
        }

        private void PrintDeclarationCheckupMoreCarOperation()
        {
            List<TempRegistrationView> lstTempRegistrationView = (List<TempRegistrationView>)DataCollection.SourceCollection;
            //объект для создания.
            PrintDeclarationCheckupOnMoreCarTempEditForm.Execute(ExecuteType.None, null,
                 item => OnRefreshParent(), new object[] 
                {
                    PlatformOperationTypeConsts.CheckupOperation,
                    _person_Id,
                    lstTempRegistrationView,
                    false
                });
        }

        public IExecutableForm<CheckupTempRegistrationCarOperation> PrintDeclarationCheckupOnMoreCarTempEditForm
        {
            get
            {
                // Creates a new form instance on each read.
                return new PrintDeclarationOnMoreCarTempWinForm();
            }
        }


        /// <summary>
        /// Ignores the passed item and reloads the whole list.
        /// </summary>
        private void RefreshAfterExecute(TempRegistrationOperation item)
        {
            RefreshCollection();
        }

    }
}
