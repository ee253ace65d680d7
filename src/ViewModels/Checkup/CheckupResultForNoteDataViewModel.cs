/*
 * Data list view model for CheckupResultForNote records, built on the shared data view model base
 * with its DAO and view.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels.Checkup
{
    public class CheckupResultForNoteDataViewModel : AbstractDataViewModel<CheckupResultForNote, CheckupResultForNoteDAO, IDataView<CheckupResultForNote>>
    {
        public CheckupResultForNoteDataViewModel(DataFormExecuteType executeType, IDataView<CheckupResultForNote> view)
            : base(executeType, view)
        {
            // Rows are kept sorted by Name, A to Z. The sort is added once, when the view model is
            // created.
            DataCollection.SortDescriptions.Add(new System.ComponentModel.SortDescription(GetPropertyName<string>(x => x.Name), System.ComponentModel.ListSortDirection.Ascending));
        }
    }
}
