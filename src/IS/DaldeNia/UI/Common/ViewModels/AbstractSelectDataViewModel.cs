using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// List view model of a window that is only opened to pick a row: the rows are not edited
    /// there, so its toolbar only reads them again.
    /// </summary>
    public abstract class AbstractSelectDataViewModel<TRow, TDAO> : AbstractDataViewModel<TRow, TDAO, IDataView<TRow>>
        where TRow : DomainObject, new()
        where TDAO : AbstractDAO<TRow>
    {
        protected AbstractSelectDataViewModel(IDataView<TRow> view)
            : base(view)
        {
        }

        /// <summary>Builds the toolbar and reads the rows (after the subclass has set what the rows depend on).</summary>
        protected void Load()
        {
            CreateToolBar();
            RefreshCollection();
        }

        protected override void CreateToolBar()
        {
            var toolBar = new BarModel();
            toolBar.Commands.Add(RefreshCommand);
            Bars.Add(toolBar);
        }
    }
}
