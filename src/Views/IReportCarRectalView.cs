/*
 * A report view over CarRectalView rows that refreshes its table and exposes the visible rows.
 * Unlike IReportCarImnsView, it has no loading window or grid columns.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface IReportCarRectalView : IDataView<CarRectalView>
    {
        void UpdateDataTable();

        List<CarRectalView> VisibleRows { get; }
    }
}
