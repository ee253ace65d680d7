using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.EPGU.ViewModels
{
    /// <summary>A statement asking for a technical check-up, received from the public services portal.</summary>
    public class EPGUCarCheckupStatementEditViewModel : EPGUStatementEditViewModel<EPGUCarCheckupStatement, EPGUCarCheckupStatementDAO>
    {
        public EPGUCarCheckupStatementEditViewModel(ExecuteType executeType, EPGUCarCheckupStatement item, IEditView view)
            : base(executeType, item, view)
        {
        }
    }
}
