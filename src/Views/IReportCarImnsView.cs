/*
 * A report view over CarImnsView rows. It refreshes the table, exposes the visible rows and the
 * grid columns as a two-dimensional array, and shows a loading window with step lines.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface IReportCarImnsView:IDataView<CarImnsView>
    {
        void UpdateDataTable();

        List<CarImnsView> VisibleRows { get; }

        object[,] GetGridColumns();

        void VisibleLoadForm(bool visible);

        void SetLoadTexttWithNewLine(string text);
    }
}
