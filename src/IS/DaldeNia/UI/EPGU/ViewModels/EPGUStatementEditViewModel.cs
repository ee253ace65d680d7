using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.EPGU.ViewModels
{
    /// <summary>
    /// A statement received from the public services portal, opened to look at its data (the
    /// registration, check-up and pledge statements alike).
    /// </summary>
    public class EPGUStatementEditViewModel<T, TDAO> : AbstractEditViewModel<T, TDAO, IEditView>
        where T : DomainObject, new()
        where TDAO : AbstractDAO<T>
    {
        public EPGUStatementEditViewModel(ExecuteType executeType, T item, IEditView view)
            : base(executeType, item, view)
        {
        }
    }
}
