using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.Core.Configuration.Common;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Common;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Infrastructure;

namespace IS.DaldeNia.UI.Registration.ViewModels.Checkup
{
    /// <summary>
    /// List of inspection results kept for notes, ordered by name.
    /// </summary>
    public class CheckupResultForNoteDataViewModel : AbstractDataViewModel<CheckupResultForNote, CheckupResultForNoteDAO, IDataView<CheckupResultForNote>>
    {
        public CheckupResultForNoteDataViewModel(DataFormExecuteType executeType, IDataView<CheckupResultForNote> view)
            : base(executeType, view)
        {
            DataCollection.SortDescriptions.Add(new System.ComponentModel.SortDescription(GetPropertyName<string>(x => x.Name), System.ComponentModel.ListSortDirection.Ascending));
        }
    }
}
