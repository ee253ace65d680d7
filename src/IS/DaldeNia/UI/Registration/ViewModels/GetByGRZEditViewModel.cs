using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// The seizure or return of a car's plate (ГРЗ): a car whose plate is in use has it seized,
    /// with the reason; a car whose plate was seized gets it back (the reason is cleared).
    /// </summary>
    public class GetByGRZEditViewModel : AbstractEditViewModel<Car, CarDAO, IEditView>
    {
        public GetByGRZEditViewModel(ExecuteType executeType, Car item, IEditView view)
            : base(executeType, item, view)
        {
            IsReturn = Model.IsGetByGRZ;
            Reason = Model.GetByGRZReason;
        }

        /// <summary>Whether the plate is given back (it was seized); otherwise it is seized.</summary>
        public bool IsReturn { get; private set; }

        /// <summary>The window's title for its branch.</summary>
        public string Caption
        {
            get { return IsReturn ? "Возврат ГРЗ" : "Изъятие ГРЗ"; }
        }

        /// <summary>Why the plate is seized (required for a seizure, only shown for a return).</summary>
        public string Reason { get; set; }

        /// <summary>Seizes the plate with the reason given, or returns it; a seizure without a reason is refused.</summary>
        protected override bool Save(bool exit)
        {
            if (IsReturn)
            {
                Model.IsGetByGRZ = false;
                Model.GetByGRZReason = null;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(Reason))
                {
                    _view.ShowMessage("Укажите причину изъятия ГРЗ.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
                Model.IsGetByGRZ = true;
                Model.GetByGRZReason = Reason.Trim();
            }
            return base.Save(exit);
        }
    }
}
