using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.EPGU.ViewModels
{
    /// <summary>A statement asking for a pledge of cars, received from the public services portal.</summary>
    public class EPGUMortgageStatementEditViewModel : EPGUStatementEditViewModel<EPGUMortgageStatement, EPGUMortgageStatementDAO>
    {
        public EPGUMortgageStatementEditViewModel(ExecuteType executeType, EPGUMortgageStatement item, IEditView view)
            : base(executeType, item, view)
        {
        }
    }
}
