/*
 * Builds the short consolidated work report in an Excel template: the current period's
 * per-inspectorate rows go first, then an overall total row when no inspectorate is given, then
 * one row for the same period a year earlier. It opens Excel and loads the template, then runs the
 * same query twice, for the period and for the period shifted back one year. All figures go into
 * one object[,] block that is written to the sheet from row 6 and formatted as a table. The
 * application's reference style is restored afterwards, and the finally block releases Excel on
 * every exit path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.Core.Data.Domain.Registration.Views;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraReports.Parameters;


namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        /// <summary>
        /// печать краткого сводного отчета
        /// </summary>
        /// <param name="inspectorate_id">control inspectorate</param>
        /// <param name="beginDate">days from</param>
        /// <param name="endDate">days to</param>
        public static void PrintConsolidationReportShort(Int64? inspectorate_id, DateTime beginDate, DateTime endDate, string templatesType, byte regionCode)
        {
            // Declared outside the try so the finally block can release them even when loading or
            // querying throws.
            Microsoft.Office.Interop.Excel.Application app = null;
            Workbook configSheet = null;

            try
            {
                // Captures the user's reference style so it can be put back after the template is
                // filled; it stays null if no application was obtained.
                XlReferenceStyle? refStyle = null;

                app = ExcelHelper.OpenWorkbook();
                if (app != null)
                    refStyle = app.ReferenceStyle;

                // app is passed by ref, so GetXlc may replace or set the application instance used
                // for the rest of the method.
                configSheet = ExcelHelper.GetXlc(IS.DaldeNia.Core.Data.Consts.ReportTemplateConsts.ConsolidationReportShort, ref app, true);

                // When templatesType is "2" and the template could not be loaded, service mode
                // throws and interactive mode returns silently; the finally block still releases
                // Excel in both cases.
                if(templatesType =="2" && configSheet == null)
                {
                    if (ExcelHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    else
                        return;
                }

                Worksheet sheet = ExcelHelper.GetSheet(configSheet, 1);

                PaymentReportDAO dao = new PaymentReportDAO(new UnitOfWork(false));
                List<CheckupConsolidationReportShortView> carReportList = dao.GetConsolidatedReportShort(inspectorate_id, beginDate, endDate, regionCode);

                // Row count is the data rows plus one previous-year row, plus one total row when
                // no inspectorate is given. For example, 5 inspectorates with no id gives 7 rows:
                // indexes 0–4 are data, 5 is the total and 6 is the previous year. The 18 columns
                // match the width written to the sheet.
                object[,] values = new object[carReportList.Count + (inspectorate_id.HasValue ? 1 : 2), 18];
                for (int i = 0; i < carReportList.Count; i++)
                {
                    CheckupConsolidationReportShortView carReport = carReportList[i];
                    // Column 0 is a 1-based running number.
                    values[i, 0] = i + 1;
                    values[i, 1] = carReport.InspectorateName;
                    values[i, 2] = carReport.AllCar;
                    values[i, 3] = carReport.AllAPK;
                    values[i, 4] = carReport.AllCheckup;
                    values[i, 5] = carReport.APKCheckup;
                    values[i, 6] = carReport.AllGaveCheckup;
                    values[i, 7] = carReport.APKGaveCheckup;
                    // Nullable counts become 0 here via GetValueOrDefault, so missing values print
                    // as 0 rather than blank.
                    values[i, 8] = carReport.RegistrationCount.GetValueOrDefault();
                    values[i, 9] = carReport.ReregistrationCount.GetValueOrDefault();
                    values[i, 10] = carReport.DeregistrationChangeOwnerCount.GetValueOrDefault();
                    values[i, 11] = carReport.DeregistrationWriteOffCount.GetValueOrDefault();
                    values[i, 12] = carReport.MorgaggeCount;
                    values[i, 13] = carReport.LeasingCount.GetValueOrDefault();
                    values[i, 14] = carReport.GaveCertificateCount;
                    values[i, 15] = carReport.ChangeCertificateCount;
                    values[i, 16] = carReport.ProccentChechup;
                    values[i, 17] = carReport.ProccentChechupAPK;
                }

                // The total row exists only for the whole-region report; with an inspectorate id
                // the previous-year row follows the data directly.
                if (!inspectorate_id.HasValue)
                {
                    values[carReportList.Count, 0] = carReportList.Count;
                    values[carReportList.Count, 1] = "По управлению";
                    values[carReportList.Count, 2] = carReportList.Sum(x => x.AllCar);
                    values[carReportList.Count, 3] = carReportList.Sum(x => x.AllAPK);
                    values[carReportList.Count, 4] = carReportList.Sum(x => x.AllCheckup);
                    values[carReportList.Count, 5] = carReportList.Sum(x => x.APKCheckup);
                    values[carReportList.Count, 6] = carReportList.Sum(x => x.AllGaveCheckup);
                    values[carReportList.Count, 7] = carReportList.Sum(x => x.APKGaveCheckup);
                    // Sum over nullable values skips nulls and returns 0 for an empty list, so the
                    // totals are defined even when the query returns nothing.
                    values[carReportList.Count, 8] = carReportList.Sum(x => x.RegistrationCount);
                    values[carReportList.Count, 9] = carReportList.Sum(x => x.ReregistrationCount);
                    values[carReportList.Count, 10] = carReportList.Sum(x => x.DeregistrationChangeOwnerCount);
                    values[carReportList.Count, 11] = carReportList.Sum(x => x.DeregistrationWriteOffCount);
                    values[carReportList.Count, 12] = carReportList.Sum(x => x.MorgaggeCount);
                    values[carReportList.Count, 13] = carReportList.Sum(x => x.LeasingCount);
                    values[carReportList.Count, 14] = carReportList.Sum(x => x.GaveCertificateCount);
                    values[carReportList.Count, 15] = carReportList.Sum(x => x.ChangeCertificateCount);
                    // The total percentage is the ratio of the summed counts, not an average of
                    // the per-row percentages: 30 checkups over 120 cars gives 25.00. A zero car
                    // total yields 0 instead of dividing by zero.
                    if (carReportList.Sum(x => x.AllCar) != 0)
                        values[carReportList.Count, 16] = Decimal.Round(((decimal)carReportList.Sum(x => x.AllCheckup).Value / (decimal)carReportList.Sum(x => x.AllCar).Value) * 100, 2);
                    else
                        values[carReportList.Count, 16] = 0;
                    if (carReportList.Sum(x => x.AllAPK) != 0)
                        values[carReportList.Count, 17] = Decimal.Round(((decimal)carReportList.Sum(x => x.APKCheckup).Value / (decimal)carReportList.Sum(x => x.AllAPK).Value) * 100, 2);
                    else
                        values[carReportList.Count, 17] = 0;

                }

                // Same query and filters with both dates moved back one year, for example
                // 01.03–31.03 of year Y becomes the same days of Y−1. It uses its own DAO and unit
                // of work.
                var prevyear_carreportlist = new PaymentReportDAO(new UnitOfWork(false)).GetConsolidatedReportShort(inspectorate_id,
                                                        beginDate.AddYears(-1),
                                                        endDate.AddYears(-1),
                                                        regionCode);

                // Row index is Count when an inspectorate is given, so the row sits right after
                // the data, and Count+1 otherwise, so it sits after the total row. Its running
                // number is Count+1.
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 0] = carReportList.Count + 1;
                // The label carries the year of the shifted end date.
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 1] = "Аналог. период " + endDate.AddYears(-1).Year.ToString();
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 2] = prevyear_carreportlist.Sum(x => x.AllCar);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 3] = prevyear_carreportlist.Sum(x => x.AllAPK);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 4] = prevyear_carreportlist.Sum(x => x.AllCheckup);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 5] = prevyear_carreportlist.Sum(x => x.APKCheckup);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 6] = prevyear_carreportlist.Sum(x => x.AllGaveCheckup);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 7] = prevyear_carreportlist.Sum(x => x.APKGaveCheckup);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 8] = prevyear_carreportlist.Sum(x => x.RegistrationCount);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 9] = prevyear_carreportlist.Sum(x => x.ReregistrationCount);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 10] = prevyear_carreportlist.Sum(x => x.DeregistrationChangeOwnerCount);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 11] = prevyear_carreportlist.Sum(x => x.DeregistrationWriteOffCount);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 12] = prevyear_carreportlist.Sum(x => x.MorgaggeCount);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 13] = prevyear_carreportlist.Sum(x => x.LeasingCount);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 14] = prevyear_carreportlist.Sum(x => x.GaveCertificateCount);
                values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 15] = prevyear_carreportlist.Sum(x => x.ChangeCertificateCount);
                // Same ratio-of-sums percentage rule and zero guard as the total row, applied to
                // the previous-year sums.
                if (prevyear_carreportlist.Sum(x => x.AllCar) != 0)
                    values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 16] = Decimal.Round(((decimal)prevyear_carreportlist.Sum(x => x.AllCheckup).Value / (decimal)prevyear_carreportlist.Sum(x => x.AllCar).Value) * 100, 2);
                else
                    values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 16] = 0;
                if (prevyear_carreportlist.Sum(x => x.AllAPK) != 0)
                    values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 17] = Decimal.Round(((decimal)prevyear_carreportlist.Sum(x => x.APKCheckup).Value / (decimal)prevyear_carreportlist.Sum(x => x.AllAPK).Value) * 100, 2);
                else
                    values[carReportList.Count + (inspectorate_id.HasValue ? 0 : 1), 17] = 0;

                // Row 1 gets the report title with the end date formatted as dd.MM.yyyy.
                ExcelHelper.SetCell(sheet, 1, 1, string.Format("Отчет о проделанной работе на {0:dd.MM.yyyy}", endDate));
                // Row 2 names the scope, the whole region or a single inspectorate, depending on
                // whether an id was given.
                if (!inspectorate_id.HasValue)
                    ExcelHelper.SetCell(sheet, 2, 1, "по управлению");
                else
                    ExcelHelper.SetCell(sheet, 2, 1, "по инспекции");
                // The block starts at row 6, column 1, and its last row is 6 + rowCount − 1, where
                // rowCount is the same value used to size the array. Continuing the 5-inspectorate
                // example, it fills rows 6–12 across 18 columns.
                ExcelHelper.SetCellValues(sheet, 6, 1, (carReportList.Count + (inspectorate_id.HasValue ? 1 : 2) + 6 - 1), 18, values);
                // Applies table formatting to exactly the same range that was just filled.
                ExcelHelper.MakeTableAtRange(sheet, 6, 1, carReportList.Count + (inspectorate_id.HasValue ? 1 : 2) + 6 - 1, 18, false, true);

                // Puts back the reference style read at startup. This applies only if an
                // application existed before the template was loaded, and it is set on the current
                // app reference.
                if (refStyle != null)
                    app.ReferenceStyle = refStyle.Value;
            }
            finally
            {
                // Runs after success, after the early return and after any exception, passing
                // whatever application and workbook were obtained, including nulls.
                ExcelHelper.ReleaseExcel(app, configSheet);
            }
        }

    }
}
