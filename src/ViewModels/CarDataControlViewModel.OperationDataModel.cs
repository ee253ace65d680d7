/*
 * Two nested view models list the operations of one car: one handles mortgage operations, the
 * other car operations and deregistration operations. Assigning CarView stores the car, copies its
 * Person_Id into _person_Id and reloads the list through RefreshCollection; a null car empties the
 * list. Each model builds a one-bar toolbar in CreateToolBar and then calls
 * ChangeToolbarVisibility, which ends by raising OnToolbarCreated. In the operations model, Edit
 * and Show pick one of three forms on the view from the selected item's runtime type and operation
 * type id, and edit callbacks call OnRefreshParent.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Properties;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Stealing.Infrastructure;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>
    {
        #region Типы данных
        public partial class MortgageOperationDataViewModel : AbstractOperationDataViewModel<MortgageOperation, MortgageOperationDAO, ICarDataControlView>
        {
            /// <summary>
            /// Nothing happens without a selected row, and a true result from the person check
            /// stops the edit before Edit runs. The person id comes from the CarView setter, so a
            /// car should have been assigned before editing.
            /// </summary>
            protected override void EditWithCheck()
            {
                if (SelectedItem != null)
                {
                    if (CheckGuardControlByPerson(_person_Id.Value))
                        return;
                    Edit();
                }
            }

            public CarView CarView
            {
                set
                {
                    // Assigning the same reference does nothing, so the list is not reloaded
                    // needlessly. Assigning null still refreshes, which clears the list, but
                    // _person_Id keeps the previous car's value.
                    if (value != _carView)
                    {
                        _carView = value;
                        if (_carView != null)
                            _person_Id = _carView.Person_Id;
                        RefreshCollection();
                    }
                }
            }

            /// <summary>
            /// Reloads the rows for the current car from Client.Get, keyed by the car id, and
            /// passes item on to CollectionHelper.Refresh. With no car, the collection is emptied.
            /// </summary>
            protected override void RefreshCollection(MortgageOperation item)
            {
                if (_carView != null)
                    CollectionHelper.Refresh(DataCollection, Client.Get(_carView.Car_Id.Value), item);
                else
                    DataCollection.Clear();
            }

            /// <summary>
            /// The group, delete, edit and removal commands are visible only while IsEditing is
            /// true, and Show and Refresh are left unchanged. OnToolbarCreated is raised last, so
            /// listeners see the final visibility.
            /// </summary>
            protected override void ChangeToolbarVisibility()
            {
                OperationGroupCommand.IsVisible = IsEditing;
                DeleteCommand.IsVisible = IsEditing;
                EditCommand.IsVisible = IsEditing;
                MortgageRemovalCommand.IsVisible = IsEditing;

                OnToolbarCreated();
            }

            /// <summary>
            /// Clearing Bars first lets the toolbar be rebuilt repeatedly without duplicate bars.
            /// The five mortgage operation commands go into the OperationGroupCommand submenu, not
            /// directly onto the bar.
            /// </summary>
            protected override void CreateToolBar()
            {
                Bars.Clear();

                var barModel = new BarModel();
                Bars.Add(barModel);

                barModel.Commands.Add(OperationGroupCommand);
                OperationGroupCommand.Commands.Add(MortgageOperationCommand);
                OperationGroupCommand.Commands.Add(MortgageDuplicateOperationCommand);
                OperationGroupCommand.Commands.Add(MortgageGroupOperationCommand);
                OperationGroupCommand.Commands.Add(MortgageGroupDuplicateOperationCommand);
                OperationGroupCommand.Commands.Add(MortgageContinueCommand);
                barModel.Commands.Add(DeleteCommand);
                barModel.Commands.Add(EditCommand);
                barModel.Commands.Add(MortgageRemovalCommand);
                barModel.Commands.Add(ShowCommand);
                barModel.Commands.Add(RefreshCommand);

                // Runs after all commands are added, so the editing state applies to the freshly
                // built commands.
                ChangeToolbarVisibility();
            }

            /// <summary>
            /// A removal changes data owned by the parent, so the parent is asked to refresh rather
            /// than only this list.
            /// </summary>
            private void OnMortgageRemoved(MortgageRemoval item)
            {
                OnRefreshParent();
            }
        }

        public partial class OperationDataViewModel : AbstractOperationDataViewModel<Operation, IS.DaldeNia.DAL.Operation.OperationDAO, ICarDataView>
        {
            /// <summary>
            /// CarOperation rows with this type id open in the registration form in both Edit and
            /// Show. Every other CarOperation opens in the change form.
            /// </summary>
            private const long CarRegistrationOperationTypeId = 8;

            /// <summary>
            /// Only the second constructor sets these two delegates; with the first constructor
            /// they stay null.
            /// </summary>
            private SetPersonViewSummury _setPersonViewSummury;
            private GetPersonViewSummury _getPersonViewSummury;
            private CarView _carView;

            /// <summary>
            /// Конструктор модели представления операций без привязки к операциям сдирания\возврата транспортного
            /// </summary>
            /// <param name="view">Представление модели</param>
            public OperationDataViewModel(ICarDataView view)
                : base(view)
            {
                //упорядочивание по дате операции
                DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<Operation, DateTime?>(x => x.OperationDate), ListSortDirection.Descending));
            }

            /// <summary>
            /// Конструктор модели представления операций с привязкеой к операциям сдирания\возврата транспортного
            /// </summary>
            /// <param name="view">Представление модели</param>
            /// <param name="getPersonViewSummury">Метод, возвращающий текущую запись о человеке</param>
            /// <param name="setPersonViewSummury">Метод, устанавливающий текущую запись о человеке</param>
            public OperationDataViewModel(ICarDataView view, PersonView person, GetPersonViewSummury getPersonViewSummury, SetPersonViewSummury setPersonViewSummury)
                : base(view, person)
            {
                _setPersonViewSummury = setPersonViewSummury;
                _getPersonViewSummury = getPersonViewSummury;
                //упорядочивание по дате операции
                DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<Operation, DateTime?>(x => x.OperationDate), ListSortDirection.Descending));
            }

            /// <summary>
            /// Both variants pass the result of a "DL" rights check on the table mapped to
            /// CarOperation, not to Operation. withCaption only decides whether DeleteCaption is
            /// set; the icons are the same.
            /// </summary>
            protected override MyCommand CreateDeleteCommand(Action action, bool withCaption)
            {
                if (withCaption)
                {
                    return new MyCommand(action, Current.UserHasRights(_context.GetTableName<CarOperation>(), "DL"))
                        {
                            Caption = DeleteCaption,
                            LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/delete2_32.png"),
                            SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/delete2_16.png"),
                        };
                }
                else
                {
                    return new MyCommand(action, Current.UserHasRights(_context.GetTableName<CarOperation>(), "DL"))
                            {
                                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/delete2_32.png"),
                                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/delete2_16.png"),
                            };
                }
            }

            /// <summary>
            /// Same pattern as the delete command, but with an "UP" rights check, EditCaption and
            /// the replace icons.
            /// </summary>
            protected override MyCommand CreateEditCommand(Action action, bool withCaption)
            {
                if (withCaption)
                {
                    return new MyCommand(action, Current.UserHasRights(_context.GetTableName<CarOperation>(), "UP"))
                        {
                            Caption = EditCaption,
                            LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/replace2_32.png"),
                            SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/replace2_16.png"),
                        };
                }
                else
                {
                    return new MyCommand(action, Current.UserHasRights(_context.GetTableName<CarOperation>(), "UP"))
                        {
                            LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/replace2_32.png"),
                            SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/replace2_16.png"),
                        };
                }
            }

            public CarView CarView
            {
                set
                {
                    // Works the same way as the mortgage model's setter: same reference means no
                    // reload, and null clears the list while _person_Id is kept.
                    if (value != _carView)
                    {
                        _carView = value;
                        if (_carView != null)
                            _person_Id = _carView.Person_Id;
                        RefreshCollection();
                    }
                }
            }

            /// <summary>
            /// Rows come from CarOperationDAO.GetCarOperations for the car id, and null is passed
            /// as the item to CollectionHelper.Refresh. The assert states that an assigned car is
            /// expected to carry an id.
            /// </summary>
            protected override void RefreshCollection(Operation item)
            {
                if (_carView != null)
                {
                    System.Diagnostics.Trace.Assert(_carView.Car_Id.HasValue);
                    CollectionHelper.Refresh(DataCollection, GetDAO<DAL.Registration.CarOperationDAO>().GetCarOperations(_carView.Car_Id.Value), null);
                }
                else
                    DataCollection.Clear();
            }

            /// <summary>
            /// No command here depends on the editing state, so only the notification is raised.
            /// </summary>
            protected override void ChangeToolbarVisibility()
            {
                OnToolbarCreated();
            }

            /// <summary>
            /// Rebuilds the single bar from scratch and then applies visibility, the same order as
            /// in the mortgage model.
            /// </summary>
            protected override void CreateToolBar()
            {
                Bars.Clear();

                var barModel = new BarModel();
                Bars.Add(barModel);

                barModel.Commands.Add(EditCommand);
                barModel.Commands.Add(DeleteCommand);
                barModel.Commands.Add(ShowCommand);
                barModel.Commands.Add(RefreshCommand);

                ChangeToolbarVisibility();
            }

            /// <summary>
            /// The person check runs first in both modes. In editing mode two more checks on the
            /// car follow, and a false result from either aborts before any form opens.
            /// </summary>
            protected override void Edit()
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                    return;
                if (IsEditing)
                {
                    var stealingChecker = new StealingCarChecker();
                    stealingChecker.CheckCar(_carView);
                    if (!stealingChecker.ShowStealingIfFound(true))
                        return;
                    //проверка наличия операции "Передача ТС аресте"
                    if (!new StealingSpecialDocumentChecker().CheckDocuments(_carView, true))
                        return;
                    // The type-id test must come before the plain CarOperation branch, because a
                    // registration operation is also a CarOperation and would otherwise open the
                    // change form. For example, OperationType_Id 8 opens the registration form,
                    // and any other id opens the change form.
                    if (SelectedItem is CarOperation && ((CarOperation)SelectedItem).OperationType_Id == CarRegistrationOperationTypeId)
                        _view.CarRegistrationOperationEditForm.Execute(ExecuteType.Edit, (CarOperation)SelectedItem, _ => OnRefreshParent());
                    else if (SelectedItem is CarOperation)
                        _view.CarChangeOperationEditForm.Execute(ExecuteType.Edit, (CarOperation)SelectedItem, _ => OnRefreshParent());
                    else if (SelectedItem is CarDeregistrationOperation)
                        _view.CarDeregistrationOperationEditForm.Execute(ExecuteType.Edit, (CarDeregistrationOperation)SelectedItem, _ => OnRefreshParent());
                    else
                        throw new NotSupportedException(string.Format("Выбранный тип операции над машинами не поддерживается: {0}", SelectedItem.GetType().Name));
                }
                else
                {
                    // Outside editing mode, the registration form and most change-form calls also
                    // receive the car's DeregistrationDate. Operations of type
                    // CarAggregateWithoutPsmOperation open in the change form without it, so that
                    // branch must precede the general CarOperation one.
                    if (SelectedItem is CarOperation && ((CarOperation)SelectedItem).OperationType_Id == CarRegistrationOperationTypeId)
                        _view.CarRegistrationOperationEditForm.Execute(ExecuteType.Edit, (CarOperation)SelectedItem, _ => OnRefreshParent(), _carView.DeregistrationDate);
                    else if (SelectedItem is CarOperation && ((CarOperation)SelectedItem).OperationType_Id == PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation)
                        _view.CarChangeOperationEditForm.Execute(ExecuteType.Edit, (CarOperation)SelectedItem, _ => OnRefreshParent());
                    else if (SelectedItem is CarOperation)
                        _view.CarChangeOperationEditForm.Execute(ExecuteType.Edit, (CarOperation)SelectedItem, _ => OnRefreshParent(), _carView.DeregistrationDate);
                    else if (SelectedItem is CarDeregistrationOperation)
                        _view.CarDeregistrationOperationEditForm.Execute(ExecuteType.Edit, (CarDeregistrationOperation)SelectedItem, _ => OnRefreshParent());
                    else
                        throw new NotSupportedException(string.Format("Выбранный тип операции над машинами не поддерживается: {0}", SelectedItem.GetType().Name));
                }
                
            }

            /// <summary>
            /// Uses ExecuteType.Show with no callback, so nothing is refreshed afterwards, and the
            /// branch order matches Edit. Any other item type throws NotSupportedException naming
            /// its runtime type.
            /// </summary>
            protected override void Show()
            {
                if (SelectedItem is CarOperation && ((CarOperation)SelectedItem).OperationType_Id == CarRegistrationOperationTypeId)
                    _view.CarRegistrationOperationEditForm.Execute(ExecuteType.Show, (CarOperation)SelectedItem);
                else if (SelectedItem is CarOperation)
                    _view.CarChangeOperationEditForm.Execute(ExecuteType.Show, (CarOperation)SelectedItem);
                else if (SelectedItem is CarDeregistrationOperation)
                    _view.CarDeregistrationOperationEditForm.Execute(ExecuteType.Show, (CarDeregistrationOperation)SelectedItem);
                else
                    throw new NotSupportedException(string.Format("Выбранный тип операции над машинами не поддерживается: {0}", SelectedItem.GetType().Name));
            }
        }
        #endregion Типы данных
    }
}
