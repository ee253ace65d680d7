/*
 * Supplies the toolbar and row actions for two nested grids of a car data control: the car's
 * checkup operations and its mortgage operations. The checkup view model builds a toolbar of
 * operation and print commands. It blocks editing and deleting of checkups tied to a temporary
 * registration or added for another inspectorate, and sends viewing of those rows to their own
 * forms. The mortgage view model exposes commands that open the mortgage edit form in insert mode
 * with an argument array of operation type, person id and, where needed, car id and selected row.
 * After a successful edit, each mortgage form callback refreshes the parent. Almost every mortgage
 * action first passes CheckGuardControlByPerson and then CheckPersonViolations.
 */
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.DAL.SpecialDocument;
using System.Windows;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Configuration.Checkup;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>
    {
        public partial class CheckupRegisteredCarOperationDataViewModel : AbstractOperationDataViewModel<CheckupOperationView,
            CheckupRegisteredCarOperation, CheckupOperationViewDAO, ICarDataControlView>
        {
            /// <summary>
            /// Rebuilds the whole toolbar from scratch into one bar, so it can run more than once
            /// without duplicating buttons. Within each group, the order of the Add calls is the
            /// order the commands appear in.
            /// </summary>
            protected override void CreateToolBar()
            {
                // Clearing the bars and both group command lists first is what keeps a repeated
                // call from appending a second copy of every command.
                Bars.Clear();
                OperationGroupCommand.Commands.Clear();
                CheckupPrintGroupCommand.Commands.Clear();

                var bar1 = new BarModel();
                Bars.Add(bar1);
                bar1.Commands.Add(OperationGroupCommand);
                // The operations group holds the three checkup operation commands: single,
                // duplicate and group.
                OperationGroupCommand.Commands.Add(CheckupRegisteredCarOperationCommand);
                OperationGroupCommand.Commands.Add(CheckupRegisteredCarDuplicateOperationCommand);
                OperationGroupCommand.Commands.Add(CheckupRegisteredCarOnGroupCommand);
                // The diagnostic card group goes into the print group before its own children are
                // filled; the four vehicle-kind commands are added to it further down through a
                // cast to MyGroupCommand.
                CheckupPrintGroupCommand.Commands.Add(PrintDiagnosticCardGroup);
                bar1.Commands.Add(DeleteCommand);
                bar1.Commands.Add(EditCommand);
                bar1.Commands.Add(CheckupPrintGroupCommand);

                //Проверка для отображения кнопки печати бланка ТО (Акта ТО)
                var settings = new CheckupPrintFromSettingsFactory(Current.RegionCode).GetPrintDisplayFormSettings();
                // The old filled act template is shown unless hiding is on and neither settings
                // flag is used. For example, Hide on with
                // PrintCheckupForOneCarOperationCommand.IsUsed true still adds it, while Hide on
                // with both flags false leaves it out.
                if (!ClientOptionManager.HideOldActTOTemplates || settings.PrintCheckupMoreCarOperationCommand.IsUsed ||
                    settings.PrintCheckupForOneCarOperationCommand.IsUsed)
                {
                    CheckupPrintGroupCommand.Commands.Add(PrintCheckupRegisteredOneCarOperationCommand);
                }
                
                // The new variant of the single-car act is added in every case, independent of the
                // hiding option and the region settings.
                CheckupPrintGroupCommand.Commands.Add(PrintCheckupRegisteredOneCarOperationNewCommand);

                // Отображение пустого бланка ТО (Акта ТО) при включенной настройке
                if (!ClientOptionManager.HideOldActTOTemplates)
                {
                    // Unlike the filled act, the empty old blank depends only on the hiding
                    // option; the region print settings read above play no part here.
                    CheckupPrintGroupCommand.Commands.Add(PrintEmptyCheckupRegisteredOneCarOperationCommand);
                }
                // From here on, every print entry is added unconditionally.
                CheckupPrintGroupCommand.Commands.Add(PrintEmptyCheckupRegisteredOneCarOperationNewCommand);
                CheckupPrintGroupCommand.Commands.Add(PrintCheckupRegisteredMoreCarOperationCommand);
                CheckupPrintGroupCommand.Commands.Add(PrintEmptyCheckupRegisteredMoreCarOperationCommand);
                CheckupPrintGroupCommand.Commands.Add(PrintDeclarationCheckupMoreCarOperationCommand);
                CheckupPrintGroupCommand.Commands.Add(PrintDeclarationCheckupOneCarOperationCommand);
                CheckupPrintGroupCommand.Commands.Add(PrintDeclarationInspectionCheckupPersonOneCarCommand);
                CheckupPrintGroupCommand.Commands.Add(PrintDeclarationInspectionCheckupPersonOneCarEmptyCommand);
                CheckupPrintGroupCommand.Commands.Add(PrintStatementDuplicateCheckupCertificateOperationCommand);
                CheckupPrintGroupCommand.Commands.Add(PrintStatementExecuteCheckupOperationCommand);
                CheckupPrintGroupCommand.Commands.Add(PrintConclusionCheckupCheckupOperationCommand);
                CheckupPrintGroupCommand.Commands.Add(PrintConclusionCheckupCheckupOnGroupOperationCommand);
                ((MyGroupCommand)PrintDiagnosticCardGroup).Commands.Add(WheeledPrintDiagnosticCardCommand);
                ((MyGroupCommand) PrintDiagnosticCardGroup).Commands.Add(CatterpillarPrintDiagnosticCardCommand);
                ((MyGroupCommand) PrintDiagnosticCardGroup).Commands.Add(TrailerPrintDiagnosticCardCommand);
                ((MyGroupCommand) PrintDiagnosticCardGroup).Commands.Add(SnowmobilePrintDiagnosticCardCommand);
                
                bar1.Commands.Add(ShowCommand); //Добавляем кнопку выбранного ТО для просмотра
                bar1.Commands.Add(RefreshCommand);

                // Runs last so the visibility pass sees the complete set of bars and commands
                // built above.
                ChangeToolbarVisibility();
            }

            protected override object[] EditFormProperties
            {
                get
                {
                    // Builds a new two-element array on each read: the car id first, then the car
                    // view object itself.
                    return new object[] {_carView.Car_Id, _carView};
                }
            }

            /// <summary>
            /// Edit goes through three checks in order: the person guard, the two row flags, and
            /// then the base edit.
            /// </summary>
            protected override void Edit()
            {
                // The guard reads _person_Id.Value, so _person_Id must hold a value here; when the
                // guard returns true, editing stops without any message from this method.
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }
                
                // A row flagged both ways gets the other-inspectorate message, because
                // IsCheckupForOtherInsp is tested first inside this branch.
                if (SelectedItem.IsTempRegistration || SelectedItem.IsCheckupForOtherInsp)
                {
                    if (SelectedItem.IsCheckupForOtherInsp)
                    {
                        _view.ShowMessage("Запрещено изменять ТО, добавленное через вкладку \"ТО для друг. инсп.\"!",
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else
                    {
                        _view.ShowMessage("Запрещено изменять ТО на временной регистрации!",
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                else
                    base.Edit();
            }

            /// <summary>
            /// Viewing takes one of three routes. Ordinary rows use base.Show.
            /// Temporary-registration rows open the temporary-registration checkup form with an
            /// operation carrying only the row Id. Other-inspectorate rows open their own form,
            /// whatever the temporary flag says.
            /// </summary>
            protected override void Show()
            {
                if (!SelectedItem.IsTempRegistration && !SelectedItem.IsCheckupForOtherInsp)
                {
                    base.Show();
                }
                else
                {
                    if (!SelectedItem.IsCheckupForOtherInsp)
                    {
                        // Only Id is set on the new CheckupTempRegistrationCarOperation; the form
                        // receives no other field from this row.
                        _view.CheckupTempRegistrationEditForm.Execute(ExecuteType.Show, new CheckupTempRegistrationCarOperation() { Id = SelectedItem.Id });
                    }
                    else
                    {
                        // Открытие окна ТО для других инспекций
                        _view.CheckupForOtherInspectorate.Execute(ExecuteType.Show, new TempRegistrationOperation() { Id = SelectedItem.TempRegistration_Id.Value });
                    }
                }
            }

            /// <summary>
            /// Follows the same rules as Edit, with the same flag precedence and messages, except
            /// that there is no person guard; only rows with neither flag reach base.AskAndDelete.
            /// </summary>
            protected override void AskAndDelete()
            {
                if (SelectedItem.IsTempRegistration || SelectedItem.IsCheckupForOtherInsp)
                {
                    if (SelectedItem.IsCheckupForOtherInsp)
                    {
                        _view.ShowMessage("Запрещено удалять ТО, добавленное через вкладку \"ТО для друг. инсп.\"!",
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else
                    {
                        _view.ShowMessage("Запрещено удалять ТО на временной регистрации!",
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                else
                    base.AskAndDelete();
            }
        }

        public partial class MortgageOperationDataViewModel : AbstractOperationDataViewModel<MortgageOperation, 
            MortgageOperationDAO, ICarDataControlView>
        {
            /// <summary>
            /// Backing field for the lazily built removal command, so that one instance is reused
            /// across reads.
            /// </summary>
            private MyCommand _mortgageRemovalCommand;
            /// <summary>
            /// Source of Person_Id, Id and HasNoCheckup for the mortgage commands below.
            /// </summary>
            private CarView _carView;

            public MortgageOperationDataViewModel(ICarDataControlView view, PersonView person)
                : base(view, person)
            {
            }

            /// <summary>
            /// Passes a null person to the base constructor.
            /// </summary>
            public MortgageOperationDataViewModel(ICarDataControlView view)
                : base(view, null)
            {

            }

            private MyGroupCommand OperationGroupCommand = new MyGroupCommand()
            {
                Caption = "Операции",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png")
            };
            /// <summary>
            /// Built on first read and cached; the UserHasRights("DL") argument is therefore
            /// evaluated once, at that first read.
            /// </summary>
            private MyCommand MortgageRemovalCommand
            {
                get
                {
                    return _mortgageRemovalCommand ??
                           (_mortgageRemovalCommand =
                            new MyCommand(MortgageRemoval, UserHasRights("DL"))
                            {
                                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_error_32.png"),
                                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_error_16.png"),
                                Caption = "Снятие залога"
                            });
                }
            }
            private MyParentCommand MortgageOperationCommand
            {
                get
                {
                    // Unlike the removal command, this getter and the four below build a new
                    // MyParentCommand on every read, so UserHasRights("IN") is re-evaluated each
                    // time.
                    return new MyParentCommand(MyParentCommandType.View, 
                        MortgageOperation, UserHasRights("IN"))
                               {
                                   Caption = "Выдача свидетельства о залоге на 1 машину"
                               };
                }
            }
            private MyParentCommand MortgageContinueCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.View,
                        MortgageContinueOperation, UserHasRights("IN"))
                               {
                                   Caption = "Продолжение регистрации залога"
                               };
                }
            }
            private MyParentCommand MortgageDuplicateOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.View,
                        MortgageDuplicateOperation, UserHasRights("IN"))
                               {
                                   Caption = "Выдача дубликата свидетельства о залоге на 1 машину"
                               };
                }
            }
            private MyParentCommand MortgageGroupOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.View,
                        MortgageGroupOperation, UserHasRights("IN"))
                               {
                                   Caption = "Выдача свидетельства о залоге на группу машин"
                               };
                }
            }
            private MyParentCommand MortgageGroupDuplicateOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.View,
                        MortgageGroupDuplicateOperation, UserHasRights("IN"))
                               {
                                   Caption = "Выдача дубликата свидетельства о залоге на группу машин"
                               };
                }
            }

            /// <summary>
            /// Creates a single-car mortgage. It requires the person guard to pass and the
            /// OperationDAO to allow operation creation. It then requires CheckPersonViolations to
            /// return true, confirms when the car has no checkup, and opens the insert form.
            /// </summary>
            private void MortgageOperation()
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }
                // When the DAO refuses creation, the user is told the operation is only possible
                // from a public services portal application, and nothing opens.
                if (!GetDAO<OperationDAO>().CanCreateOperation())
                {
                    _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", 
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                if (CheckPersonViolations())
                {
                    // HasNoCheckup is compared with true, so a null value counts as having a
                    // checkup and skips the prompt; answering No aborts.
                    if (_carView.HasNoCheckup == true)
                        if (_view.ShowMessage("Заложить машину без ТО?", MessageBoxButton.YesNo,
                                              MessageBoxImage.Question) == MessageBoxResult.No)
                            return;
                    ((IDataView<MortgageOperation>)_view).EditForm.Execute(ExecuteType.Insert, null,
                                           (item) => OnRefreshParent(),
                                           new object[] { PlatformOperationTypeConsts.MortgageOperation,
                                               _carView.Person_Id.Value, _carView.Id });
                }
            }
            /// <summary>
            /// Continues a mortgage registration from the selected row. It acts only when that row
            /// has operation type 34, and otherwise returns silently. It has no CanCreateOperation
            /// check.
            /// </summary>
            private void MortgageContinueOperation()
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }
                if (CheckPersonViolations())
                {
                    if (SelectedItem != null && SelectedItem.OperationType_Id == 34)
                    ((IDataView<MortgageOperation>)_view).EditForm.Execute(ExecuteType.Insert, null,
                                           (item) => OnRefreshParent(),
                                           new object[] { 34L, _carView.Person_Id.Value, SelectedItem } );
                }
            }
            /// <summary>
            /// Issues a duplicate of a single-car certificate. The selected row may be either the
            /// original mortgage type or type 33 itself, so a duplicate can be duplicated again.
            /// </summary>
            private void MortgageDuplicateOperation()
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }
                if (CheckPersonViolations())
                {
                    if (SelectedItem != null && 
                        (SelectedItem.OperationType_Id == PlatformOperationTypeConsts.MortgageOperation ||
                         SelectedItem.OperationType_Id == 33))
                        ((IDataView<MortgageOperation>)_view).EditForm.Execute(ExecuteType.Insert, null,
                                               (item) => OnRefreshParent(),
                                               new object[] { 33L, _carView.Person_Id.Value, _carView.Id, SelectedItem.Id });
                }
            }
            /// <summary>
            /// Starts a group mortgage. It has the same guard, creation and violation checks as the
            /// single-car command, but there is no no-checkup prompt and no car id.
            /// </summary>
            private void MortgageGroupOperation()
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }
                if (!GetDAO<OperationDAO>().CanCreateOperation())
                {
                    _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.",
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                if (CheckPersonViolations())
                {
                    ((IDataView<MortgageOperation>)_view).EditForm.Execute(ExecuteType.Insert, null,
                                           (item) => OnRefreshParent(),
                                           new object[] { 34L, _carView.Person_Id.Value });
                }
            }
            /// <summary>
            /// Issues a group duplicate from a selected row of type 34 or 5, passing type 5 with
            /// the person id, car id and selected id.
            /// </summary>
            private void MortgageGroupDuplicateOperation()
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }
                if (CheckPersonViolations())
                {
                    if (SelectedItem != null && (SelectedItem.OperationType_Id == 34 ||
                        SelectedItem.OperationType_Id == 5))
                        ((IDataView<MortgageOperation>)_view).EditForm.Execute(ExecuteType.Insert, null,
                                               (item) => OnRefreshParent(),
                                               new object[] { 5L, _carView.Person_Id.Value, _carView.Id, SelectedItem.Id });
                }
            }

            /// <summary>
            /// Toggles the release of the selected mortgage. With no removal records yet, it opens
            /// the removal form to create one. Otherwise, after a confirmation, it deletes the
            /// current removal record. A selected row is required, and nothing happens when
            /// Current.IsMain is true.
            /// </summary>
            private void MortgageRemoval()
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }
                if (SelectedItem != null && !Current.IsMain)
                {
                    // A count of zero means the pledge has not been released yet, so the removal
                    // form opens in insert mode with the selected operation.
                    if (SelectedItem.MortgageRemoval.Count == 0)
                    {
                        _view.MortgageRemovalEditForm.Execute(ExecuteType.Insert, null,
                                                              (item) => OnRefreshParent(), SelectedItem);
                    }
                    else
                    {
                        // Only the inspectorate that recorded the current removal may cancel it;
                        // any other inspectorate gets a message and the method returns before the
                        // confirmation prompt.
                        if (MortgageOperationDAO.GetCurrentRemoval(SelectedItem).Inspectorate_Id !=
                            Current.Inspectorate_Id)
                        {
                            _view.ShowMessage("Редактирование и удаление записей других инспекций запрещено.",
                                              MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }

                        if (_view.ShowMessage("Отменить снятие залога?", MessageBoxButton.YesNo,
                                              MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            // The delete goes through a MortgageRemovalDAO bound to this unit of
                            // work, and SaveChanges is called before the using block disposes it.
                            using (var unitOfWork = new UnitOfWork(false))
                            {
                                // GetCurrentRemoval is called again here rather than reused, so
                                // the record deleted is whatever it returns at this moment.
                                new MortgageRemovalDAO(unitOfWork).DeleteAndCommit(
                                    MortgageOperationDAO.GetCurrentRemoval(SelectedItem).Id);
                                unitOfWork.SaveChanges();
                            }
                            // Both the parent and this grid are refreshed so the released state
                            // disappears from each view.
                            OnRefreshParent();
                            RefreshCollection();
                        }
                    }
                }
            }

            /// <summary>
            /// Deletes the selected mortgage only when CheckCanDeletePaymentDocument returns true.
            /// The delete is committed through Client by id, this grid is refreshed, and then the
            /// parent is refreshed.
            /// </summary>
            protected override void Delete()
            {
                if (CheckCanDeletePaymentDocument())
                {
                    Client.DeleteAndCommit(SelectedItem.Id);
                    RefreshCollection();
                    OnRefreshParent();
                }
            }
        }
    }
}
