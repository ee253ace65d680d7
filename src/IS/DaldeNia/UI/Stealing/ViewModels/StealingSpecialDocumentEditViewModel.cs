using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Stealing.ViewModels
{
    /// <summary>A blank in the wanted list, as the number checks of the operation windows find it.</summary>
    public class StealingSpecialDocumentEditViewModel : AbstractEditViewModel<StealingSpecialDocument, StealingSpecialDocumentDAO, IEditView>
    {
        public StealingSpecialDocumentEditViewModel(ExecuteType executeType, StealingSpecialDocument item, IEditView view)
            : base(executeType, item, view)
        {
        }
    }
}
