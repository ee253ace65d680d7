/*
 * Edit view model for a car tax rate band: a new rate takes its car type from the caller's
 * properties, and IsValidate checks the power range and the rate before deferring to the base
 * checks, showing the first failure as a warning.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using System;
using System.Windows;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class CarTaxRateEditViewModel : AbstractEditViewModel<CarTaxRate, CarTaxRateDAO, IEditView>
    {
        public CarTaxRateEditViewModel(ExecuteType executeType, CarTaxRate item, IEditView view, object[] properties)
            : base(executeType, item, view)
        {
            // For a new rate, properties[0] must hold the CarType the rate belongs to, or the cast
            // and indexing fail.
            if (item == null) Model.CarType_Id = ((CarType)properties[0]).Id;

        }
        // проверка введенных данных
        protected override bool IsValidate()
        {
            try
            {
                if (Model.Low == null)
                {
                    throw new ValidateException("Не указан минимальный диапазон мощности");
                }
                // If High is null the lifted comparison is false and the check passes; a range
                // such as Low 150, High 100 is rejected.
                if (Model.Low > Model.High)
                {
                    throw new ValidateException("Минимальное значение не должно быть больше максимального");

                }
                if (Model.TaxRate == null)
                {
                    throw new ValidateException("Не указано значение налоговой ставки");
                }
                if (Model.TaxRate == 0)
                {
                    throw new ValidateException("Значение налоговой ставки не должно быть равно 0");
                }
                return base.IsValidate();
            }
            catch (ValidateException ex)
            {
                // Each check throws at its first failure, so only one message is shown per attempt
                // and later checks, including the base ones, are skipped.
                _view.ShowMessage(ex.Message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                return false;

            }
        }

        private class ValidateException : Exception
        {
            public ValidateException(String message)
                : base(message)
            { }
        }
    }
}
