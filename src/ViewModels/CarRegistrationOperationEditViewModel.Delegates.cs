/*
 * Declares two nested delegate types on the car registration edit view model, each taking
 * property-change arguments, plus a standalone type holding one name.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation
        , CarOperationDAO, ICarRegistrationOperationEditView>
    {
        public delegate void MyCarPropertyChangedDelegate(System.ComponentModel.PropertyChangedEventArgs e);

        /// <summary>
        /// Same signature as the delegate above, yet instances of the two types cannot be assigned
        /// to each other.
        /// </summary>
        public delegate void MyModelPropertyChangedDelegate(System.ComponentModel.PropertyChangedEventArgs e);
    }

    /// <summary>
    /// Name starts null until set, with no validation.
    /// </summary>
    public class UtilizationTaxType
    {
        public string Name
        {
            get;
            set;
        }
    }
}
