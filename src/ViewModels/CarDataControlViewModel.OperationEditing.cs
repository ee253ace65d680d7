/*
 * Runs the car list's operation actions: reporting the selected car as stolen, editing or deleting
 * its single operation, and opening its history by work number. Each action starts from
 * SelectedItem. Editing and deleting first assign it to OperationDataModel.CarView and then read
 * DataCollection. They act directly only when it holds exactly one operation, and with several
 * they switch the view to tab index 5. Commands are built on first access and cached in backing
 * fields. Form callbacks refresh the collection after a save.
 */
#region

using System;
using System.Linq;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Stealing.Infrastructure;

#endregion

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>
    {
        #region StealingCommand
        /// <summary>
        /// Gathers everything the stealing form is prefilled with: the car operation loaded by the
        /// row's Id, the inspectorate names of the last operations that issued each document,
        /// document fields from the selected row, and the owner's document. Nothing happens when no
        /// row is selected, and a car already marked IsInStealing only gets a warning.
        /// </summary>
        private void Stealing()
        {
            if (SelectedItem != null)
            {
                if (SelectedItem.IsInStealing == true)
                {
                    _view.ShowMessage("Машина уже находится в угоне.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    return;
                }

                // One UnitOfWork is passed to both BLL objects, so all their reads below share it.
                var unitOfWork = new UnitOfWork(false);
                var carBLL = new CarOperationBLL(Current.UserRights, unitOfWork);
                var carOp = carBLL.GetById(SelectedItem.Id);

                var insBLL = new InspectorateBLL(Current.UserRights, unitOfWork);

                var psmCarOp = carBLL.GetLastCarOperationWithPsmIssue(SelectedItem.Car_Id.Value);
                // When the car has no such operation, psmCarOp is null and GetName receives a null
                // Id instead of the call failing here.
                var psmInspectorateName = insBLL.GetName(psmCarOp?.Inspectorate_Id);

                var svrCarOp = carBLL.GetLastCarOperationWithSvrIssue(SelectedItem.Car_Id.Value);
                var svrInspectorateName = insBLL.GetName(svrCarOp?.Inspectorate_Id);

                //ПСМ
                var psmNumber = SelectedItem.PsmNumber;
                var psmSeries = SelectedItem.PsmSerie;
                var psmIssueDate = SelectedItem.PsmIssueDate;

                //СВР
                var svrNumber = SelectedItem.SvrNumber;
                var svrSeries = SelectedItem.SvrSerie;
                var svrIssueDate = SelectedItem.SvrIssueDate;

                //Документ, которым владеет собственник
                var docDAO = GetDAO<OwnershipDocumentDAO>();
                // Ownership documents are read by the Car_Id of the loaded operation, not of the
                // grid row.
                var ownDocs = docDAO.Get(carOp.Car_Id.Value);

                // The document flagged IsMain is preferred, with the first document as the
                // fallback. With no documents ownDoc is null and all three identity values below
                // stay null.
                var ownDoc = ownDocs.Where(x => x.IsMain).FirstOrDefault() ?? ownDocs.FirstOrDefault();

                // Type name and number are joined with a space, so type "X" and number "123" give
                // "X 123". A null number yields null rather than the type name alone.
                var identityDocumentSeries = ownDoc?.Number == null ? null : string.Format("{0} {1}", ownDoc.OwnershipDocumentTypeName, ownDoc.Number);
                var identityDocumentIssued = ownDoc?.Issued;
                var identityDocumentIssueDate = ownDoc?.IssueDate;

                //ГРЗ
                var grzNumber = SelectedItem.GrzNumber;
                var grzSeries = SelectedItem.GrzSerie;
                var grzRegion = SelectedItem.GrzRegion;
                var grzIssueDate = SelectedItem.GrzIssueDate;

                // Opens the form in Create mode with no entity. The remaining arguments are
                // positional and must match the form's parameter order. The callback reloads the
                // list and, outside the archive, also reloads the person's car list.
                _view.StealingEditForm.Execute(ExecuteType.Create, null, item =>
                {
                    RefreshCollection(null);
                    if (_isArchive == false)
                        CheckupRegisteredCarOperationDataModel.CarListBox = Client.Get(_currentPerson.Number.Value, false);
                }, carOp, psmNumber, psmSeries, psmIssueDate, svrNumber, svrSeries, svrIssueDate, identityDocumentSeries, identityDocumentIssued, identityDocumentIssueDate,
                    grzNumber, grzSeries, grzRegion, grzIssueDate, svrInspectorateName, psmInspectorateName);
            }
        }
        #endregion

        #region EditOperation
        private MyCommand EditOperationCommand
        {
            get
            {
                // Created once and reused. UserHasRights("IN") is called only when the command is
                // first built.
                return _editOperationCommand ??
                       (_editOperationCommand =
                           new MyParentCommand(MyParentCommandType.Data, EditOperation, UserHasRights("IN"))
                           {
                               Caption = @"Изменить",
                               LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/replace2_32.png"),
                               SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/replace2_16.png"),
                           });
            }
        }

        /// <summary>
        /// Edits the selected car's operation in the form that matches its type. The attempt is
        /// cancelled if a stealing check fails or CheckCanEdit rejects the operation.
        /// </summary>
        private void EditOperation()
        {
            if (SelectedItem != null)
            {
                // Both stealing checks run before the operations are loaded, and a false result
                // from either cancels the edit.
                var stealCarChecker = new StealingCarChecker();
                stealCarChecker.CheckCar(SelectedItem);
                if (!stealCarChecker.ShowStealingIfFound(true))
                    return;

                var stealDocChecker = new StealingSpecialDocumentChecker();
                if (!stealDocChecker.CheckDocuments(SelectedItem, true))
                    return;

                // The count checks below read DataCollection right after this assignment, so it
                // must then hold the selected car's operations.
                OperationDataModel.CarView = this.SelectedItem;

                // With zero operations nothing happens and no message is shown. With one it is
                // edited here, and with several the user is sent to the operations tab.
                if (OperationDataModel.DataCollection.Count == 1)
                {
                    var item = (Operation) OperationDataModel.DataCollection.GetItemAt(0);
                    
                    if (CheckCanEdit(item) == false)
                        return;

                    if (IsArchive == false)
                    {
                        // Outside the archive, a CarOperation with OperationType_Id 8 opens the
                        // registration form, any other CarOperation the change form, and a
                        // CarDeregistrationOperation its own form. Any other Operation subclass
                        // throws NotSupportedException.
                        if (item is CarOperation && ((CarOperation) item).OperationType_Id == 8)
                        {
                            _view.CarRegistrationOperationEditForm.Execute(ExecuteType.Update, (CarOperation) item, entity => RefreshCollection(SelectedItem));
                        }
                        else if (item is CarOperation)
                            _view.CarChangeOperationEditForm.Execute(ExecuteType.Update, (CarOperation) item, entity => RefreshCollection(SelectedItem));
                        else if (item is CarDeregistrationOperation)
                            _view.CarDeregistrationOperationEditForm.Execute(ExecuteType.Update, (CarDeregistrationOperation) item, entity => RefreshCollection(SelectedItem));
                        else
                            throw new NotSupportedException(string.Format("Выбранный тип операции над машинами не поддерживается: {0}", item.GetType().Name));
                        
                    }
                    else
                    {
                        // In the archive, only a CarOperation of type
                        // CarAggregateWithoutPsmOperation or a CarDeregistrationOperation can be
                        // edited. Anything else gets a warning.
                        if (item is CarOperation && item.OperationType_Id == Consts.PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation)
                            _view.CarChangeOperationEditForm.Execute(ExecuteType.Update, (CarOperation)item, entity => RefreshCollection(SelectedItem));
                        else
                        {
                            if (item is CarDeregistrationOperation)
                                _view.CarDeregistrationOperationEditForm.Execute(ExecuteType.Update, (CarDeregistrationOperation)item, entity => RefreshCollection(SelectedItem));
                            else
                                _view.ShowMessage("Редактирование этой операции из архива запрещено.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                            return;
                        }

                    }
                  
                }
                else if (OperationDataModel.DataCollection.Count > 1)
                {
                    MdiManager.ShowMessage(string.Format("Было найдено несколько операций по выбранной самоходной машине. Для работы с ними используйте форму операций, которая будет открыта."));
                    // Tab index 5 is the tab the message tells the user to work in.
                    _view.SelectedTabIndex = 5;
                }
            }
            else
            {
                _view.ShowMessage("Машина не выбрана.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
            }
        }
        #endregion

        #region DeleteOperator
        private MyCommand DeleteOperationCommand
        {
            get
            {
                return _deleteOperationCommand ??
                       (_deleteOperationCommand =
                           new MyParentCommand(MyParentCommandType.Data, DeleteOperation, UserHasRights("IN"))
                           {
                               Caption = @"Удалить",
                               LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/delete2_32.png"),
                               SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/delete2_16.png"),
                           });
            }
        }

        /// <summary>
        /// Deletes the car's operation only when there is exactly one and it is a CarOperation.
        /// Deletion also needs a Yes to the confirmation and a true result from
        /// CheckGISGMPChargeReference. Any other single operation, or several operations, sends the
        /// user to tab 5.
        /// </summary>
        private void DeleteOperation()
        {
            OperationDataModel.CarView = this.SelectedItem;

            if (OperationDataModel.DataCollection.Count == 1)
            {
                var item = (Operation) OperationDataModel.DataCollection.GetItemAt(0);
                // The same CheckCanEdit gate as editing applies before any confirmation is shown.
                if (CheckCanEdit(item) == false)
                    return;

                if (!(item is CarOperation))
                {
                    // A deregistration is deleted on the operations tab, which handles it.
                    _view.SelectedTabIndex = 5;
                    return;
                }

                if (MdiManager.ShowMessage(@"Вы действительно хотите удалить операцию регистрации самоходной машины?", @"Внимание!",
                                           System.Windows.MessageBoxButton.YesNo,
                                           System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                {
                    //Проверка привязки начисления в ГИС ГМП
                    if (CheckGISGMPChargeReference())
                    {
                        try
                        {
                            var dao = GetDAO<CarOperationDAO>();
                            // The item is passed with an 'as' cast; only a CarOperation reaches
                            // this point.
                            dao.DeleteRegistrationOperation(item as CarOperation);
                            // Reached only if the delete did not throw, so a failed delete leaves
                            // the list unrefreshed.
                            RefreshCollection();
                        }
                        catch (ApplicationException ex)
                        {
                            // Only ApplicationException becomes a warning with the full message
                            // chain; other exceptions propagate to the caller.
                            _view.ShowMessage("Невозможно удалить запись. " + ExceptionHelper.GetFullMessage(ex), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                        }
                    }
                }
            }
            else if (OperationDataModel.DataCollection.Count > 1)
            {
                MdiManager.ShowMessage(string.Format("Было найдено несколько операций по выбранной самоходной машине. Для работы с ними используйте форму операций, которая будет открыта."));
                _view.SelectedTabIndex = 5;
            }
        }
        #endregion

        #region CarHistoryCommand
        private MyCommand CarHistoryCommand
        {
            get
            {
                // No rights argument is passed here, unlike the edit and delete commands.
                return _carHistoryCommand ??
                       (_carHistoryCommand = new MyParentCommand(MyParentCommandType.Data, CarHistory)
                       {
                           Caption = @"История по ТС",
                           LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/history_32.png"),
                           SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/history_16.png"),
                       });
            }
        }

        /// <summary>
        /// Opens the history for the selected row only when it has a real work number. With no
        /// selection it does nothing.
        /// </summary>
        private void CarHistory()
        {
            if (SelectedItem != null)
            {
                // Null or a placeholder value is treated as a missing work number. Values are
                // compared exactly after ToUpper, so "б/н" becomes "Б/Н" and is rejected, while
                // the same text with surrounding spaces would not match.
                if (SelectedItem.WorkNumber != null && 
                    SelectedItem.WorkNumber.ToUpper() != @"НОМЕР ОТСУТСТВУЕТ" &&
                    SelectedItem.WorkNumber.ToUpper() != @"ОТСУТСТВУЕТ" &&
                    SelectedItem.WorkNumber.ToUpper() != @"Б/Н" &&
                    SelectedItem.WorkNumber.ToUpper() != @"Н/У" &&
                    SelectedItem.WorkNumber.ToUpper() != @"ОТС" &&
                    SelectedItem.WorkNumber.ToUpper() != @"ОТС.") 
                {
                    // History is looked up by work number together with the issue year.
                    _view.OpenCarHistory(SelectedItem.WorkNumber, SelectedItem.IssueYear);
                }
                else
                {
                    _view.ShowMessage("Просмотр истории ТС без заводского номера невозможен.", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                }
            }
        }
        #endregion
    }
}
