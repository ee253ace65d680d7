/*
 * Two view models, nested in the car data control view model, drive car-related lists. One lists
 * the selected car's constraints and the other handles checkup operations and their printing. The
 * constraint model receives a car through its write-only CarView setter and reloads its sorted
 * list from the DAO client when the car changes. It sends add, edit, delete and constraint-removal
 * actions through forms on the shared ICarDataControlView and mostly calls OnRefreshParent
 * afterwards. The checkup model builds menu groups and parent commands. Its diagnostic-card and
 * group-act actions run only after a CarView check, using a lazily created DiagnosticCardPrinter
 * or an edit form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.Windows;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using System.Windows.Threading;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Registration.Infrastructure;
using System.ComponentModel;
using IS.DaldeNia.Core.Data.Consts;

using System.Diagnostics;
using System.Linq.Expressions;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    #region CarConstraintDataViewModel

    public partial class CarDataControlViewModel
    {
        #region CarConstraintDataViewModel

        /// <summary>
        /// Lists the constraints of one car, newest ConstraintDate first, on a toolbar of add,
        /// delete, edit, show, refresh and constraint removal. Until a car is set, Add and removal
        /// return silently and a refresh clears the list.
        /// </summary>
        public class CarConstraintDataViewModel
            : AbstractDataViewModel<CarConstraint, DAL.Registration.CarConstraintDAO, ICarDataControlView>
        {
            /// <summary>
            /// Person handed to the edit and removal forms; it stays null when the constructor
            /// without a person is used.
            /// </summary>
            private PersonView _currentPersonView;
            /// <summary>
            /// Car whose constraints are listed; null until CarView is assigned, and every action
            /// that reads its Car_Id needs it set.
            /// </summary>
            private CarView _carView;

            /// <summary>
            /// Steps run in order: sort, then commands, then toolbar. This lets CreateToolBar pick
            /// up the removal command that RefreshCommandsWithoutShowAndRefresh has just built,
            /// rather than making one through the lazy getter.
            /// </summary>
            public CarConstraintDataViewModel(ICarDataControlView view, PersonView person)
                : base(view, person)
            {
                _currentPersonView = person;
                DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName(x => x.ConstraintDate), ListSortDirection.Descending));
                RefreshCommandsWithoutShowAndRefresh();
                CreateToolBar();
            }

            /// <summary>
            /// Variant without a person: _currentPersonView remains null, so the edit form and
            /// removal form receive null as the person.
            /// </summary>
            public CarConstraintDataViewModel(ICarDataControlView view)
                : base(view, null)
            {
                DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName(x => x.ConstraintDate), ListSortDirection.Descending));
                RefreshCommandsWithoutShowAndRefresh();
                CreateToolBar();
            }

            /// <summary>
            /// Extra arguments for the edit form: the car's id first, then the current person. It
            /// reads _carView.Car_Id, so it only works once a car has been set.
            /// </summary>
            protected override object[] EditFormProperties
            {
                get
                {
                    return new object[] { _carView.Car_Id, _currentPersonView };
                }
            }


            /// <summary>
            /// Write-only; assigning a different car reloads the list for it, while assigning the
            /// same instance again skips the reload.
            /// </summary>
            public CarView CarView
            {
                set
                {
                    if (value != _carView)
                    {
                        _carView = value;
                        RefreshCollection();
                    }
                }
            }

            /// <summary>
            /// Rebuilds the base commands, then replaces the removal command with a fresh one,
            /// created with the current result of UserHasRights("DL") each time commands are
            /// refreshed.
            /// </summary>
            protected override void RefreshCommandsWithoutShowAndRefresh()
            {
                base.RefreshCommandsWithoutShowAndRefresh();
                _carConstraintRemovalCommand = new MyCommand(CarConstraintRemoval, UserHasRights("DL"))
                {
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_error_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_error_16.png"),
                    Caption = "Снятие ограничения"
                };
            }

            /// <summary>
            /// With no car selected the call returns without any message. With a car, a new
            /// constraint is allowed only when IsInStealing is exactly false. Any other value shows
            /// the stolen-car warning instead of the add form.
            /// </summary>
            protected override void Add()
            {
                if (_carView != null)
                {
                    if (_carView.IsInStealing == false)
                    {
                        base.Add();
                    }
                    else
                    {
                        _view.ShowMessage("Машина в угоне!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }                        
            }

            /// <summary>
            /// Opens the constraint edit form directly for SelectedItem, with the car id and person
            /// from EditFormProperties. Its callback refreshes the parent rather than this list.
            /// </summary>
            protected override void Edit()
            {
                _view.CarConstraintEditForm.Execute(ExecuteType.Edit, this.SelectedItem, item => OnRefreshParent(), EditFormProperties);
            }

            /// <summary>
            /// Deletes and commits the selected constraint by id, then reloads. Any exception,
            /// including one from a null SelectedItem, is shown as a message instead of
            /// propagating, and OnRefreshParent runs in both cases.
            /// </summary>
            protected override void Delete()
            {
                try
                {
                    Client.DeleteAndCommit(this.SelectedItem.Id);
                    RefreshCollection();
                }
                catch (Exception ex)
                {
                    _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                OnRefreshParent();
            }

            /// <summary>
            /// Reloads the car's constraints through Client.Get by car id and passes item to
            /// DataCollection.Refresh with the new list. With no car, the list is just cleared.
            /// Trace.Assert reports a car without an id before .Value would throw.
            /// </summary>
            protected override void RefreshCollection(CarConstraint item)
            {
                if (_carView != null)
                {
                    Trace.Assert(_carView.Car_Id != null);
                    DataCollection
                        .Refresh(Client.Get(_carView.Car_Id.Value)
                        , (DomainObject)item);
                }
                else
                {
                    DataCollection.Clear();
                }
            }

            /// <summary>
            /// Set by RefreshCommandsWithoutShowAndRefresh; the getter below only builds one when
            /// this is still null.
            /// </summary>
            private MyCommand _carConstraintRemovalCommand;

            private MyCommand CarConstraintRemovalCommand
            {
                get
                {
                    return _carConstraintRemovalCommand ?? (_carConstraintRemovalCommand = new MyCommand(CarConstraintRemoval, UserHasRights("DL"))
                    {
                        LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_error_32.png"),
                        SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_error_16.png"),
                        Caption = "Снятие ограничения"
                    });
                }
            }

            /// <summary>
            /// Removal flow for the selected constraint. With no car it returns silently. If the
            /// car is not stolen and a constraint is selected, a constraint without removal records
            /// opens the removal form in New mode. Otherwise the current removal is loaded and,
            /// after an inspectorate check and a Yes answer, cancelled, and the constraint types it
            /// had lifted are restored.
            /// </summary>
            private void CarConstraintRemoval()
            {
                //Проверяем, не в розыске ли машина
                if (_carView == null)
                {
                    return;
                }
                // Lifting or cancelling a constraint is blocked while the car is reported stolen,
                // the same rule as Add. A null value leads to the stolen-car warning, as in Add.
                if (_carView.IsInStealing == false )
                {
                // With no selection nothing happens and no message is shown.
                if (SelectedItem != null)
                {
                    if (SelectedItem.CarConstraintRemoval.Count == 0)
                    {
                        // Passes the selected constraint and the person as extra form arguments;
                        // the callback refreshes the parent.
                        _view.CarConstraintRemovalEditForm.Execute(ExecuteType.New, null,
                                            x => OnRefreshParent(),
                                            SelectedItem, _currentPersonView);
                    }
                    else
                    {
                        // One unit of work covers the lookup, the removal delete and the type
                        // resets, so the single SaveChanges below writes them together; the unit
                        // is disposed when the block ends.
                        using (DAL.Common.UnitOfWork unitOfWork = new DAL.Common.UnitOfWork())
                        {
                            CarConstraintRemoval constraintRemoval =
                                        new DAL.Registration.CarConstraintDAO(unitOfWork).GetCurrentRemoval(SelectedItem);

                            // Blocks only when the removal came from another inspectorate and the
                            // person chosen in the person data form belongs to the current one. If
                            // that person belongs elsewhere, even a removal made by another
                            // inspectorate can be cancelled.
                            if (constraintRemoval.Inspectorate_Id != Platform.DAL.Common.Current.Inspectorate_Id &&
                                Platform.DAL.Common.Current.SelectedPersonInPersonDataForm.Inspectorate_Id == Platform.DAL.Common.Current.Inspectorate_Id)
                            {
                                _view.ShowMessage("Редактирование и удаление записей других инспекций запрещено.",
                                                  MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }

                            // Any answer other than Yes leaves the data unchanged, since nothing
                            // has been saved before this point.
                            if (_view.ShowMessage("Отменить снятие ограничения?",
                                                  MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                //Снятие ограничения
                                new DAL.Registration.CarConstraintRemovalDAO(unitOfWork).Delete(constraintRemoval);

                                //Удаление снятие ограничение для пункта, который снял ограничение
                                List<CarConstraintCarConstraintType> removedList =
                                    new DAL.Registration.CarConstraintCarConstraintTypeDAO(unitOfWork)
                                    .GetAllRemovedByConstraintRmoval(constraintRemoval);
                                if (removedList.Count > 0)
                                {
                                    foreach (var item in removedList)
                                    {
                                        // Clears every trace of the removal from the type: the
                                        // removed flag, reason, date, and the inspector reference
                                        // together with its id.
                                        item.IsRemoved = false;
                                        item.RemovalReason = null;
                                        item.RemovalDate = null;
                                        item.Inspector = null;
                                        item.Inspector_Id = null;
                                    }
                                }
                                // Commits the removal delete and all type resets at once. An
                                // exception here is not caught in this method and propagates to
                                // the caller.
                                unitOfWork.SaveChanges();

                                //Информация
                                if (removedList.Count < SelectedItem.CarConstraintCarConstraintType.Count)
                                {
                                    // Shown when the cancelled removal had lifted only some of the
                                    // constraint's types. For example, 2 restored out of 5 on the
                                    // selected constraint gives a "2 of 5" message; when all types
                                    // are restored, no message appears.
                                    _view.ShowMessage(string.Format("Удалено {0} из {1} частичных ограничений. \nДля полного удаления снятия ограничений перейдите в редактирование ограничения.",
                                                          removedList.Count, SelectedItem.CarConstraintCarConstraintType.Count),
                                                      MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                }
                                // Runs only after a confirmed cancellation; the inspectorate block
                                // and a No answer both skip it.
                                OnRefreshParent();
                            }
                        }
                    }
                }

                }
                else
                {
                    // Reached for any IsInStealing value other than false, before the selection is
                    // even looked at.
                    _view.ShowMessage("Машина в угоне!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }


            /// <summary>
            /// The removal command is visible only while IsEditing; OnToolbarCreated is then called
            /// so the changed toolbar is announced again.
            /// </summary>
            protected override void ChangeToolbarVisibility()
            {
                base.ChangeToolbarVisibility();
                CarConstraintRemovalCommand.IsVisible = IsEditing;
                this.OnToolbarCreated();
            }

            /// <summary>
            /// Rebuilds a single bar from scratch in a fixed order, with the removal command last,
            /// then applies visibility. Bars.Clear keeps repeated calls from stacking extra bars.
            /// </summary>
            protected override void CreateToolBar()
            {
                Bars.Clear();
                BarModel barModel = new BarModel();
                Bars.Add(barModel);
                barModel.Commands.Add(AddCommand);
                barModel.Commands.Add(DeleteCommand);
                barModel.Commands.Add(EditCommand);
                barModel.Commands.Add(ShowCommand);
                barModel.Commands.Add(RefreshCommand);
                barModel.Commands.Add(CarConstraintRemovalCommand); 
                ChangeToolbarVisibility();
            }
        }

        #endregion


        #region CheckupRegisteredCarOperationDataViewModel

        public partial class CheckupRegisteredCarOperationDataViewModel
            : AbstractOperationDataViewModel<CheckupOperationView, CheckupRegisteredCarOperation, DAL.Registration.CheckupOperationViewDAO, ICarDataControlView>
        {
            private PersonView _currentPerson;

            /// <summary>
            /// Created in the constructor with only a caption and icons.
            /// </summary>
            protected MyGroupCommand OperationGroupCommand;

            protected MyGroupCommand CheckupPrintGroupCommand;
            /// <summary>
            /// Menu group for diagnostic card prints, enabled from construction.
            /// </summary>
            private MyGroupInMenuCommand PrintDiagnosticCardGroup;
            /// <summary>
            /// Builds the menu groups and stores the person through the currentPerson setter, so
            /// the base _person_Id is filled too. It then sorts operations newest first and starts
            /// with an empty CarListBox, which the group act form receives later.
            /// </summary>
            public CheckupRegisteredCarOperationDataViewModel(ICarDataControlView view, PersonView person)
                : base(view, person)
            {
                PrintDiagnosticCardGroup = new MyGroupInMenuCommand()
                {
                    Caption = "Печать диагностической карты",
                    IsEnabled = true,
                };

                currentPerson = person;
                this.DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName(x => x.OperationDate), ListSortDirection.Descending));

                OperationGroupCommand = new MyGroupCommand()
                {
                    Caption = "Операции",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png")
                };

                CheckupPrintGroupCommand = new MyGroupCommand()
                {
                    Caption = "Печать",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
                };

                CarListBox = new List<CarView>();
            }

            protected CarView _carView;

            /// <summary>
            /// The setter copies the person's Id into _person_Id. Assigning null keeps the previous
            /// _person_Id and only clears the person reference.
            /// </summary>
            public PersonView currentPerson
            {
                get { return _currentPerson; }
                set
                {
                    _currentPerson = value;
                    if (_currentPerson != null)
                    {
                        _person_Id = _currentPerson.Id;
                    }
                }
            }

            /// <summary>
            /// Each print command property builds a new MyParentCommand on every read, so nothing
            /// is cached, and none of these print commands is given a rights argument.
            /// </summary>
            protected MyParentCommand PrintCheckupRegisteredOneCarOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintCheckupOneCarOperation)
                    {
                        Caption = "Печать акта ТО на одну машину"
                    };
                }
            }

            protected MyParentCommand PrintCheckupRegisteredOneCarOperationNewCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintCheckupOneCarOperationNew)
                    {
                        Caption = "Печать акта ТО на одну машину (2014)"
                    };
                }
            }

            protected MyParentCommand PrintCheckupRegisteredMoreCarOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintActCheckupMoreCarOperation)
                    {
                        Caption = "Печать акта ТО на группу машин"
                    };
                }
            }

            protected MyParentCommand PrintDeclarationCheckupMoreCarOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintDeclarationCheckupMoreCarOperation)
                    {
                        Caption = "Печать заявления ТО на группу машин"
                    };
                }
            }

            protected MyParentCommand PrintDeclarationCheckupOneCarOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintDeclarationCheckupOneCarOperation)
                    {
                        Caption = "Печать заявления ТО"
                    };
                }
            }

            protected MyParentCommand PrintEmptyCheckupRegisteredOneCarOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintEmptyCheckupOneCarOperation)
                    {
                        Caption = "Печать пустого акта ТО на одну машину"
                    };
                }
            }

            protected MyParentCommand PrintEmptyCheckupRegisteredOneCarOperationNewCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintEmptyCheckupOneCarOperationNew)
                    {
                        Caption = "Печать пустого акта ТО на одну машину (2014)"
                    };
                }
            }

            protected MyParentCommand PrintEmptyCheckupRegisteredMoreCarOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintEmptyActCheckupMoreCarOperation)
                    {
                        Caption = "Печать пустого акта ТО на группу машин"
                    };
                }
            }

            protected MyParentCommand PrintStatementDuplicateCheckupCertificateOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintStatementDuplicateCheckupCertificateOperation)
                    {
                        Caption = "Печать заявления о выдаче дубликата свидетельства о прохождении ТО"
                    };
                }
            }

            protected MyParentCommand PrintStatementExecuteCheckupOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintStatementExecuteCheckupOperation)
                    {
                        Caption = "Печать заявки на проведение ТО"
                    };
                }
            }

            protected MyParentCommand PrintConclusionCheckupCheckupOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintConclusionCheckupCheckupOperation)
                    {
                        Caption = "Печать заключения о проведении ТО"
                    };
                }
            }

            protected MyParentCommand PrintConclusionCheckupCheckupOnGroupOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintConclusionCheckupCheckupOnGroupOperation)
                    {
                        Caption = "Печать заключения о проведении ТО на группу машин"
                    };
                }
            }

            protected MyParentCommand PrintDeclarationInspectionCheckupPersonOneCarCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintDeclarationInspectionCheckupPersonOneCar)
                    {
                        Caption = "Печать заявления ТО (2020)"
                    };
                }
            }

            protected MyParentCommand PrintDeclarationInspectionCheckupPersonOneCarEmptyCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, PrintDeclarationInspectionCheckupPersonOneCarEmpty)
                    {
                        Caption = "Печать пустого заявления ТО (2020)"
                    };
                }
            }

            /// <summary>
            /// Operation commands, unlike the print commands, pass UserHasRights("IN") to the
            /// command; they too are rebuilt on every read.
            /// </summary>
            protected MyParentCommand CheckupRegisteredCarOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, CheckupRegisteredCarOperation,
                            UserHasRights("IN"))
                    {
                        Caption = "Проведение ТО"
                    };
                }
            }

            protected MyParentCommand CheckupRegisteredCarDuplicateOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, CheckupRegisteredCarDuplicateOperation,
                            UserHasRights("IN"))
                    {
                        Caption = "Выдача дубликата"
                    };
                }
            }

            protected MyParentCommand CheckupRegisteredCarOnGroupCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.ParentCommand, CheckupRegisteredCarOnGroupOperation,
                            UserHasRights("IN"))
                    {
                        Caption = "Проведение ТО на группу машин"
                    };
                }
            }

            /// <summary>
            /// The four diagnostic card commands share the IN right and differ only in the printer
            /// method they run.
            /// </summary>
            protected MyParentCommand WheeledPrintDiagnosticCardCommand
            {
                get
                {

                    return new MyParentCommand(MyParentCommandType.ParentCommand, WheeledPrintDiagnosticCardOperation, UserHasRights("IN"))

                    {
                        Caption = "Диагностическая карта для колесных машин"
                    };
                }
            }

            protected MyParentCommand TrailerPrintDiagnosticCardCommand
            {
                get
                {

                    return new MyParentCommand(MyParentCommandType.ParentCommand, TrailerPrintDiagnosticCardOperation, UserHasRights("IN"))

                    {
                        Caption = "Диагностическая карта для прицепа"
                    };
                }
            }

            protected MyParentCommand CatterpillarPrintDiagnosticCardCommand
            {
                get
                {

                    return new MyParentCommand(MyParentCommandType.ParentCommand, CatterpillarPrintDiagnosticCardOperation, UserHasRights("IN"))

                    {
                        Caption = "Диагностическая карта для гусеничных  машин"
                    };
                }
            }

            protected MyParentCommand SnowmobilePrintDiagnosticCardCommand
            {
                get
                {

                    return new MyParentCommand(MyParentCommandType.ParentCommand, SnowmobilePrintDiagnosticCardOperation, UserHasRights("IN"))

                    {
                        Caption = "Диагностическая карта для снегохода"
                    };
                }
            }

            /// <summary>
            /// Guard shared by the printing actions: with no CarView, a message is shown and the
            /// action is not run. Values used inside the passed lambda are therefore only read when
            /// a car is present.
            /// </summary>
            private void CheckCarViewBeforeInvoke(Action action)
            {
                if (CarView == null)
                {
                    _view.ShowMessage("Не выбрана операция.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    action.Invoke();
                }
            }

            /// <summary>
            /// Private backing value for CardPrinter; stays null until the first diagnostic card is
            /// printed.
            /// </summary>
            private DiagnosticCardPrinter _cardPrinter { get; set; }

            /// <summary>
            /// Creates one DiagnosticCardPrinter on first use and reuses it for every later card.
            /// </summary>
            private DiagnosticCardPrinter CardPrinter
            {
                get
                {
                    return _cardPrinter ?? (_cardPrinter = new DiagnosticCardPrinter());
                }
            }

            /// <summary>
            /// Prints the wheeled-vehicle card for CarView. It uses the template type from client
            /// options, the current inspectorate's long print name, and the current inspector's
            /// full name and post, all read at the moment of printing.
            /// </summary>
            private void WheeledPrintDiagnosticCardOperation()
            {
                CheckCarViewBeforeInvoke(() => CardPrinter.WheeledPrintDiagnosticCardOperation(CarView, ClientOptionManager.TemplatesType,
                    Platform.DAL.Common.Current.Inspectorate.LongPrintName,
                    Platform.DAL.Common.Current.Inspector.FullName,
                    Platform.DAL.Common.Current.Inspector.Post));
            }

            /// <summary>
            /// Same inputs as the wheeled card, passed to the printer's trailer method.
            /// </summary>
            private void TrailerPrintDiagnosticCardOperation()
            {
                CheckCarViewBeforeInvoke(() => CardPrinter.TrailerPrintDiagnosticCardOperation(CarView, ClientOptionManager.TemplatesType,
                    Platform.DAL.Common.Current.Inspectorate.LongPrintName,
                    Platform.DAL.Common.Current.Inspector.FullName,
                    Platform.DAL.Common.Current.Inspector.Post));
            }

            /// <summary>
            /// Same inputs as the wheeled card, passed to the printer's caterpillar-vehicle method.
            /// </summary>
            private void CatterpillarPrintDiagnosticCardOperation()
            {
                CheckCarViewBeforeInvoke(() => CardPrinter.CatterpillarPrintDiagnosticCardOperation(CarView, ClientOptionManager.TemplatesType,
                    Platform.DAL.Common.Current.Inspectorate.LongPrintName,
                    Platform.DAL.Common.Current.Inspector.FullName,
                    Platform.DAL.Common.Current.Inspector.Post));
            }

            /// <summary>
            /// Same inputs as the wheeled card, passed to the printer's snowmobile method.
            /// </summary>
            private void SnowmobilePrintDiagnosticCardOperation()
            {
                CheckCarViewBeforeInvoke(() => CardPrinter.SnowmobilePrintDiagnosticCardOperation(CarView, ClientOptionManager.TemplatesType,
                    Platform.DAL.Common.Current.Inspectorate.LongPrintName,
                    Platform.DAL.Common.Current.Inspector.FullName,
                    Platform.DAL.Common.Current.Inspector.Post));
            }

            /// <summary>
            /// Opens the group act form in New mode for the checkup operation type. It passes the
            /// car's Person_Id, the CarListBox list, a false flag and the current person, and its
            /// callback refreshes the parent. Person_Id.Value requires CarView to carry a person
            /// id.
            /// </summary>
            private void PrintActCheckupMoreCarOperation()
            {
                CheckCarViewBeforeInvoke(() =>
                {
                    _view.PrintActOnMoreCarEditForm.Execute(ExecuteType.New, null,
                        item => OnRefreshParent(),
                        PlatformOperationTypeConsts.CheckupOperation,
                        CarView.Person_Id.Value, CarListBox, false,
                        currentPerson);
                });
            }

        }

        #endregion
    }
    #endregion
}
