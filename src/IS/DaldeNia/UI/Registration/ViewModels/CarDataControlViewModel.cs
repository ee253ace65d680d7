using System;
using System.Collections.Generic;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// The operations of the owner's cars that open the change dialog: a change of the
    /// registration data, the duplicates of the registration documents and the removal of
    /// numbered aggregates (each in the dialog's mode of its operation type), and the leasing
    /// removal with re-registration.
    /// </summary>
    public partial class CarDataControlViewModel
    {
        /// <summary>The operation type of a change of the registration data.</summary>
        private const long CarChangeOperationTypeId = 25;

        /// <summary>The operation type of a leasing removal with re-registration.</summary>
        private const long CarLeasingRemovalOperationTypeId = 97;

        /// <summary>
        /// Внесение изменений в регистрационные данные (или, для снятия с лизинга, снятие с лизинга
        /// с перерегистрацией): the change dialog for the selected car.
        /// </summary>
        private void CarChangeOperation()
        {
            if (isLeasingOperation && SelectedItem != null && SelectedItem.IsInLeasing != true)
            {
                _view.ShowMessage("Машина не в лизинге.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            OpenCarChangeOperation(isLeasingOperation ? CarLeasingRemovalOperationTypeId : CarChangeOperationTypeId,
                SetCarChangeViewTitle, RefreshAfterCarChangeOperation);
        }

        /// <summary>Выдача дубликатов регистрационных документов: the change dialog in the duplicate mode.</summary>
        private void CarDuplicateOperation()
        {
            OpenCarChangeOperation(Core.Data.Consts.PlatformOperationTypeConsts.CarDuplicateOperation,
                x => x.ChangeViewTitle("Выдача дубликатов регистрационных документов"), RefreshAfterCarOperation);
        }

        /// <summary>Снятие номерных агрегатов без отметок в ПСМ (разукомплектование): the change dialog in the aggregate mode.</summary>
        private void CarAggregateOperation()
        {
            OpenCarChangeOperation(Core.Data.Consts.PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation,
                x => x.ChangeViewTitle("Снятие номерных агрегатов без отметок в ПСМ (разукомплектование)"), RefreshAfterCarOperation);
        }

        /// <summary>
        /// Opens the change dialog on the selected car for a new operation of the type, when the
        /// car's state and the owner allow operations (not under guard control, not stolen, the
        /// violations confirmed) and operations may be made here; the list is refreshed after the save.
        /// </summary>
        private void OpenCarChangeOperation(long operationTypeId, Action<CarChangeOperationEditViewModel> setTitle, AfterExecuteAction<CarOperation> afterSave)
        {
            if (SelectedItem == null)
            {
                _view.ShowMessage("Машина не выбрана.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            if (!GetDAO<OperationDAO>().CanCreateOperation())
            {
                _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            if (!CanExecuteOperation())
                return;

            _view.CarChangeOperationEditForm.Execute(ExecuteType.Create, null, afterSave,
                new object[] { operationTypeId, _currentPerson, SelectedItem.Car_Id.Value, null,
                    new List<Action<CarChangeOperationEditViewModel>> { setTitle } });
        }
    }
}
