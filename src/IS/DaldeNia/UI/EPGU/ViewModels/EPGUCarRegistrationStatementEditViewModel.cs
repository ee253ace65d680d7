using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.EPGU.ViewModels
{
    /// <summary>A statement asking for a car's registration, received from the public services portal.</summary>
    public class EPGUCarRegistrationStatementEditViewModel : EPGUStatementEditViewModel<EPGUCarRegistrationStatement, EPGUCarRegistrationStatementDAO>
    {
        public EPGUCarRegistrationStatementEditViewModel(ExecuteType executeType, EPGUCarRegistrationStatement item, IEditView view)
            : base(executeType, item, view)
        {
        }

        /// <summary>The code of the car's category.</summary>
        public string CategoryCode
        {
            get { return Model.Category?.Code; }
        }
    }
}
