/*
 * Edit view model that records the lifting of a car constraint: the constructor stamps the removal
 * date and current inspector onto the model, ReloadAndFill loads the stored record or keeps an
 * unsaved one, and Save checks the reason and validation before passing the model on through the
 * execution-finished event.
 */
using System;
using System.Diagnostics;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class CarConstraintRemovalItemEditViewModel : AbstractEditViewModel<CarConstraintCarConstraintType, DAL.Registration.CarConstraintCarConstraintTypeDAO, IEditView>
    {
        public CarConstraintRemovalItemEditViewModel(ExecuteType executeType, CarConstraintCarConstraintType item, IEditView view, object[] properties)
            : base(executeType, item, view)
        {
            // Runs after the base constructor, so any removal date or inspector the model already
            // carried is replaced with now and the current inspector.
            Model.RemovalDate = DateTime.Now;
            Model.Inspector_Id = Current.Inspector.Id;
        }

        protected override void ReloadAndFill(CarConstraintCarConstraintType item)
        {
            Trace.Assert(item != null, "На сервере не найдена запрошенная запись.");
            // A positive Id means a stored record, which is fetched afresh through the client; an
            // Id of zero or below keeps the passed item as is.
            if (item.Id > 0)
                Model = Client.GetById(item.Id);
            else
                Model = item;
        }


        protected override bool Save(bool exit)
        {
            if (string.IsNullOrWhiteSpace(Model.RemovalReason))
            {
                {
                    _view.ShowMessage("Укажите причину снятия ограничения ", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            if (IsValidate())
            {
                try
                {
                    // The model reaches listeners only when exit is true; with exit false the
                    // method still returns true once the checks pass.
                    if (exit)
                    {
                         RaiseExecutionFinishedEvent(Model);
                        
                    }
                    return true;
                }
                catch (ApplicationException ex)
                {
                    _view.ShowMessage("Невозможно сохранить запись: " + ExceptionHelper.GetFullMessage(ex), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            return false;
        }
    }
}
