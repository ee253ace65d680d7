/*
 * Builds the rows of a consolidated vehicle-registration report for a date range, with filters
 * passed through to the data-access object. Without details it returns the rows the data-access
 * object produces. With details it takes per-row detail data, adds one summary row per
 * inspectorate code holding the column sums of that code's rows, and numbers the detail rows
 * within each code. The final sort then places each summary row directly above its own numbered
 * detail rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Core.Data;
using System.Windows.Forms;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Менеджер построения отчетов по модулю "Регистрация (ГТО)"
    /// </summary>
    public static partial class CarReportManager
    {
        /// <summary>
        /// isApk and isFL are passed unchanged to whichever data-access query runs. withDetails
        /// picks between the two result shapes, so callers get a plain list in one case and
        /// summary-plus-detail rows in the other.
        /// </summary>
        private static List<ReportKCH1ConsolidatedView> ReportKCH1ConsolidatedVar3(DateTime? beginDate, DateTime? endDate, bool isApk, bool isFL, bool withDetails)
        {
            CarReportDAO dao = new CarReportDAO(new UnitOfWork(false));
            // Widens the range to whole days before querying, so a begin and end on the same
            // calendar day cover all of that day rather than one instant.
            beginDate = DateHelper.StartOfDay(beginDate);
            endDate = DateHelper.EndOfDay(endDate);

            if (withDetails)
            {
                // Materialised into a List because the loop below appends summary rows to it and
                // filters it many times.
                var detailed = dao.GetReportKCH1ConsolidatedVar3Details(beginDate, endDate, isApk, isFL).ToList();
                // The groups are fixed before the loop starts, so summary rows appended during the
                // loop never form groups of their own.
                foreach (var detailGroup in detailed.GroupBy(x => x.InspectorateCode).ToList())
                {
                    // The summary row takes its inspectorate name from the first detail row with
                    // the same code.
                    ReportKCH1ConsolidatedView gr = new ReportKCH1ConsolidatedView { InspectorateCode = detailGroup.Key, InspectorateName = detailed.First(x => x.InspectorateCode == detailGroup.Key).InspectorateName  };
                    // Zero sorts the summary row ahead of the detail rows, which are numbered from
                    // 1 below.
                    gr.TempNumber = 0;
                    // Each column is summed over detailed filtered by this code. The list already
                    // holds summary rows from earlier groups, but they carry other codes, so they
                    // do not enter these sums.
                    gr.RowTotal1 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowTotal1);
                    gr.RowTotal2 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowTotal2);
                    gr.RowTotal3 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowTotal3);
                    gr.RowTotal4 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowTotal4);
                    gr.RowSam1 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowSam1);
                    gr.RowSam2 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowSam2);
                    gr.RowSam3 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowSam3);
                    gr.RowSam4 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowSam4);
                    gr.RowS1 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowS1);
                    gr.RowS2 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowS2);
                    gr.RowS3 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowS3);
                    gr.RowS4 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.RowS4);
                    gr.Row11 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row11);
                    gr.Row12 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row12);
                    gr.Row13 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row13);
                    gr.Row14 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row14);
                    gr.Row21 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row21);
                    gr.Row22 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row22);
                    gr.Row23 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row23);
                    gr.Row24 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row24);
                    gr.Row31 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row31);
                    gr.Row32 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row32);
                    gr.Row33 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row33);
                    gr.Row34 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row34);
                    gr.Row41 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row41);
                    gr.Row42 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row42);
                    gr.Row43 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row43);
                    gr.Row44 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row44);
                    gr.Row51 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row51);
                    gr.Row52 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row52);
                    gr.Row53 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row53);
                    gr.Row54 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row54);
                    gr.Row61 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row61);
                    gr.Row62 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row62);
                    gr.Row63 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row63);
                    gr.Row64 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row64);
                    gr.Row71 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row71);
                    gr.Row72 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row72);
                    gr.Row73 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row73);
                    gr.Row74 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row74);
                    gr.Row81 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row81);
                    gr.Row82 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row82);
                    gr.Row83 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row83);
                    gr.Row84 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row84);
                    gr.Row91 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row91);
                    gr.Row92 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row92);
                    gr.Row93 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row93);
                    gr.Row94 = detailed.Where(x => x.InspectorateCode == detailGroup.Key).Sum(x => x.Row94);
                    // Numbers only this code's detail rows, 1 to n, in list order. This runs
                    // before the summary row is added, so the summary keeps 0. If Add came first,
                    // the summary would be renumbered 1 and land among its details.
                    int n = 0;
                    foreach (var dr in detailed.Where(x => x.InspectorateCode == detailGroup.Key).ToList())
                    {
                        dr.TempNumber = ++n;
                    }
                    // Appended at the end. Its place in the output comes from the sort below, not
                    // from its position in the list.
                    detailed.Add(gr);
                }
                // Example: codes A (two rows) and B (one row) come out as summary A 0, A 1, A 2,
                // then summary B 0, B 1.
                return detailed.OrderBy(x => x.InspectorateCode).ThenBy(x => x.TempNumber).ToList();
            }

            // The plain path returns the query result as is, with no summary rows added and no
            // TempNumber assigned.
            return dao.GetReportKCH1ConsolidatedVar3(beginDate, endDate, isApk, isFL).ToList();
        }
    }
}
