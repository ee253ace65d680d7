/*
 * Adds a lazily built command to the view model that starts temporary registration by calling Add,
 * gated by whether the user holds the "IN" right.
 */
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarTempRegistrationOperationDataViewModel
    {
        /// Команда "Постановка на временный учёт"
        private MyParentCommand TempRegistrationCommand
        {
            get
            {
                // Built on first read and cached, so the rights check runs only once, when the
                // command is created.
                return _tempRegistrationCommand ??
                       (_tempRegistrationCommand = new MyParentCommand(MyParentCommandType.Add,
                                                                    () => Add(),
                                                                    UserHasRights("IN"))
                                                       {Caption = "Постановка на временный учёт"});
            }
        }
    }
}
