/*
 * Partial view model code that supplies commands, cancel handling and small helpers for a checkup
 * operation edit form. CheckString copies a 1-based, inclusive range of characters from a string.
 * Each read of a command property builds a new RelayCommand around CreateCheckup or Print. Cancel
 * asks for confirmation only while a new operation is still uncreated, and otherwise closes
 * straight away with a null result.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.Forms
{
    public partial class CheckupTempRegistrationCarOperationOnGroupEditViewModel :
                AbstractOperationEditViewModel<CheckupTempRegistrationCarOperation, CheckupTempRegistrationCarOperationDAO, IEditView>
    {
        public string CheckString(string text, int startIndex, int endIndex)
        {
            string str = "";

            // The end index is capped at the text length, so an end past the text stops at the
            // last character.
            endIndex = endIndex <= text.Count() ? endIndex : text.Count();

            // startIndex is 1-based: for "ABCDE" with start 2 and end 10, the end becomes 5 and i
            // runs from 1 to 4, giving "BCDE".
            for (int i = startIndex - 1; i < endIndex; i++)
            {
                str += text[i];
            }

            return str;
        }

        public virtual ICommand CreateCheckupCommand
        {
            get
            {
                return new RelayCommand(CreateCheckup);
            }
        }

        public virtual ICommand PrintCheckUpCommand
        {
            get
            {
                return new RelayCommand(Print);
            }
        }

        protected override void Cancel()
        {
            // Confirmation applies only in Create mode before the operation exists; in every other
            // case the form closes without asking.
            if (_executeType == ExecuteType.Create && IsNotCreated)
            {
                if (_view.ShowMessage("Вы уверены, что хотите отменить операцию?", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) == MessageBoxResult.OK)
                {
                    this.RaiseExecutionFinishedEvent(null);
                }
            }
            else
            {
                this.RaiseExecutionFinishedEvent(null);
            }
        }

        private void SetPaymentDocument_Id(PersonPaymentView item)
        {
            // A null selection clears the stored payment document id.
            _paymentDocument_Id = item == null ? null : (long?)item.Id;
        }

        private bool CheckPaidAction(PaidAction x)
        {
            // A paid action matches when its type equals the type of the current PaidTax.
            return x.PaidActionType_Id == this.PaidTax.PaidActionType_Id;
        }
    }
}
