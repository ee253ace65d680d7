/*
 * Fills Excel report templates through COM interop with consolidated per-inspectorate statistics
 * for a date range. Both methods follow the same sequence: open an Excel application through
 * ExcelHelper, remember its cell reference style, load a template, take its first sheet, and query
 * PaymentReportDAO over a fresh UnitOfWork. They then write a title and one line of figures per
 * result record, remove unused template rows or columns, and restore the reference style. Once the
 * try block is entered, the application and template are handed to ExcelHelper.ReleaseExcel in a
 * finally block. The medium report puts each inspectorate on a row from row 8 down, while the
 * other report puts each on a column from column 3 across.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common;
using System.IO;
using IS.DaldeNia.Core.Data;
using System.Drawing.Imaging;
using IS.DaldeNia.DAL.Payment;
using Excel = Microsoft.Office.Interop.Excel;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        /// <summary>
        /// Builds the medium consolidated report; inspectorateName only affects the title of the
        /// default template, and regionCode both picks the template and is passed on to the query.
        /// </summary>
        public static void PrintConsolidationReportMedium(long? inspectorate_id, DateTime beginDate, DateTime endDate,
            String templatesType, byte? regionCode = null, string inspectorateName = null)
        {
            // Template type "2" is rejected before any Excel object is created, so nothing needs
            // releasing on this path and the finally block is never reached.
            if(templatesType == "2")
            {
                MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice, "Внимание!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                return;
            }
            
            DateTime dtb = DateTime.Now;
            object app = null;
            object xlTemplate = null;
            string ext = null;
            try
            {
                object xlSheet = null;
                object saveReferenceStyle = null;
                // The application object can come back null; the reference style is then not
                // captured and later not restored.
                app = ExcelHelper.OpenWorkbook();
                if (app != null)
                {
                    // The current reference style is stored so it can be written back after the
                    // template has been filled.
                    saveReferenceStyle = ((Excel.Application)app).ReferenceStyle;
                }

                // When no region is passed, the current session's region decides the template and
                // title, while the DAO call below still receives the original, possibly null,
                // regionCode.
                byte? regCode1 = regionCode == null ? Current.RegionCode : regionCode;
                switch((int?)regCode1)
                {
                    case 48:
                        // Region code 48 has its own template and title text; every other region,
                        // including a null one, falls to the default template.
                        xlTemplate = ExcelHelper.GetXlc(ReportTemplateConsts.ConsolidationReportMedium48, ref app);
                        // The extension of the chosen template is kept for ReleaseExcel, so it
                        // must match the template actually loaded by GetXlc.
                        ext = Path.GetExtension(ReportTemplateConsts.ConsolidationReportMedium48);
                        break;
                    default:
                        xlTemplate = ExcelHelper.GetXlc(ReportTemplateConsts.ConsolidationReportMedium, ref app);
                        ext = Path.GetExtension(ReportTemplateConsts.ConsolidationReportMedium);
                        break;
                }

                if (templatesType == "2" && xlTemplate == null)
                {
                    if (ExcelHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    return;
                }
               
                // Only the first sheet of the template is filled.
                xlSheet = ExcelHelper.GetSheet(xlTemplate, 1);
                
                // The DAO receives a query name alongside the filter values and returns one record
                // per inspectorate; report.Count is used below to trim the template.
                var report = new PaymentReportDAO(new UnitOfWork(false)).ReportConsolidatedMedium(inspectorate_id, beginDate, endDate, "fnReportMediumCarRegistrationNewOld", regionCode);

                //Заголовок
                switch((int?)regCode1)
                {
                    case 48:
                        ExcelHelper.SetCell(xlSheet, 1, 2, string.Format("Отчет инспекции гостехнадзора Липецкой области о проделанной работе в период с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", beginDate, endDate));
                        ExcelHelper.SetCell(xlSheet, 1, 37, string.Format("Отчет инспекции гостехнадзора Липецкой области о проделанной работе в период с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", beginDate, endDate));
                        ExcelHelper.SetCell(xlSheet, 1, 44, string.Format("Отчет инспекции гостехнадзора Липецкой области о проделанной работе в период с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", beginDate, endDate));
                        break;
                    default:
                        // The title is written into three cells of row 1 (columns 2, 37 and 44),
                        // each with the same text; the inspectorate part falls back to the current
                        // inspectorate's name when none is passed.
                        ExcelHelper.SetCell(xlSheet, 1, 2, string.Format("Отчет о проделанной работе с {0:dd.MM.yyyy} по {1:dd.MM.yyyy} по {2}", beginDate, endDate, inspectorateName != null ? inspectorateName : Current.Inspectorate.Name));
                        ExcelHelper.SetCell(xlSheet, 1, 37, string.Format("Отчет о проделанной работе с {0:dd.MM.yyyy} по {1:dd.MM.yyyy} по {2}", beginDate, endDate, inspectorateName != null ? inspectorateName : Current.Inspectorate.Name));
                        ExcelHelper.SetCell(xlSheet, 1, 44, string.Format("Отчет о проделанной работе с {0:dd.MM.yyyy} по {1:dd.MM.yyyy} по {2}", beginDate, endDate, inspectorateName != null ? inspectorateName : Current.Inspectorate.Name));
                        break;
                }

                // i is the zero-based record index, so record i lands on sheet row 8 + i: with
                // three records the data fills rows 8, 9 and 10.
                int i = 0;
                foreach (var r in report)
                {
                    // Column numbers are fixed positions in the template; gaps such as columns
                    // 2–4, 7 or 12 are left untouched, so moving a field means changing the
                    // template too.
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 1, r.InspectorateName);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 5, r.CarsApkCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 6, r.CarsLastYearApkCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 8, r.CarsJuridicalCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 9, r.CarsLastYearJuridicalCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 10, r.CarsPhysicalCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 11, r.CarsLastYearPhysicalCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 13, r.RegistrationLastYearCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 15, r.RegistrationNewCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 16, r.RegistrationNewLastYearCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 18, r.RegistrationOldCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 19, r.WriteOffCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 20, r.WriteOffLastYearCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 22, r.DeregistrationCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 26, r.CertificateCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 27, r.CertificateIssueLastYearCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 29, r.CertificateChangeCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 30, r.CertificateChangeLastYearCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 33, r.AdministrativeViolationCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 34, r.AdministrativeViolationLastYearCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 36, r.PrescriptionCount);
                    // A missing plan value is written as 0 rather than leaving the template cell
                    // as it was.
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 37, r.PenaltyPlan ?? 0);
                    // The fine column shows the net amount, e.g. PenaltySum 5000 with
                    // CanceledPenaltySum 1000 writes 4000.
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 38, r.PenaltySum - r.CanceledPenaltySum);
                    // As with the penalty plan, a null tax plan becomes 0, while GostaxSum is
                    // written as returned.
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 40, r.GostaxPlan ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 41, r.GostaxSum);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 45, r.CheckupShownCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 46, r.CheckupShownOtherRegionCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 48, r.CheckupNotDoneCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 49, r.CheckupNotDoneOtherRegionCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 53, r.CheckupDoneOtherRegionCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 55, r.CheckupDoneApkCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 56, r.CheckupDoneLastYearApkCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 58, r.CheckupDoneJuridicalCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 59, r.CheckupDoneLastYearJuridicalCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 61, r.CheckupDonePhysicalCount);
                    ExcelHelper.SetObjCell(xlSheet, 8 + i, 62, r.CheckupDoneLastYearPhysicalCount);
                    i++;
                }
                // Deletion starts at row report.Count + 8, the first row after the data: with
                // three records that is row 11. With no records it starts at row 8, so only the
                // title remains.
                ExcelHelper.DeleteRows(xlSheet, report.Count + 8, 1, 107, 1);

                // Restoring happens inside the try block after filling; if an exception occurs
                // earlier, control goes straight to the finally block.
                if (saveReferenceStyle != null)
                {
                    ((Excel.Application)app).ReferenceStyle = (XlReferenceStyle)saveReferenceStyle;
                }
            }
            finally
            {
                // Release receives the application, template and the template's file extension
                // captured above; ext stays null if the failure came before the template was
                // chosen.
                ExcelHelper.ReleaseExcel(app, xlTemplate, ext);
            }

        }

        /// <summary>
        /// Builds the second consolidated report, where each inspectorate fills one column and each
        /// statistic has a fixed row.
        /// </summary>
        public static void PrintConsolidationReportKHMAO(long? inspectorate_id, DateTime beginDate, DateTime endDate,
            String templatesType, byte? regionCode = null)
        {
            DateTime dtb = DateTime.Now;
            object app = null;
            object xlTemplate = null;
            try
            {
                object xlSheet = null;
                object saveReferenceStyle = null;
                // The reference style is captured and later restored exactly as in the medium
                // report.
                app = ExcelHelper.OpenWorkbook();
                if (app != null)
                {
                    saveReferenceStyle = ((Excel.Application)app).ReferenceStyle;
                }
                // A single template is used regardless of region; regionCode is only passed to the
                // query.
                xlTemplate = ExcelHelper.GetXlc(ReportTemplateConsts.ConsolidationReportKHMAO, ref app);
                // With template type "2" and no template loaded, the method throws when
                // ExcelHelper reports service mode, otherwise it returns quietly and the finally
                // block still releases the application.
                if (templatesType == "2" && xlTemplate == null)
                {
                    if (ExcelHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    return;
                }
               
                // All values go to the first sheet of the loaded template.
                xlSheet = ExcelHelper.GetSheet(xlTemplate, 1);

                
                // report is indexed by position below, and its Count sets how many columns stay in
                // the sheet.
                var report = new PaymentReportDAO(new UnitOfWork(false)).ReportConsolidatedKHMAO(inspectorate_id, beginDate, endDate, regionCode);

                //Заголовок
                ExcelHelper.SetCell(xlSheet, 1, 1, string.Format("Период: с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", beginDate, endDate));

                // Record z goes to column 3 + z: with two inspectorates, columns 3 and 4 are
                // filled and column 5 is the first unused one.
                for (int z = 0; z < report.Count; z++)
                {
                    var row = report[z];
                    // Row 2 holds the inspectorate name as the column header for that record's
                    // figures.
                    ExcelHelper.SetObjCell(xlSheet, 2, 3 + z, row.InspectorateName);

                    // Every nullable count is written as 0 when absent, so a filled column never
                    // keeps template values; rows 7, 10, 13 and similar gaps are left as the
                    // template has them.
                    ExcelHelper.SetObjCell(xlSheet, 5, 3 + z, row.RegistrationCountPh ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 6, 3 + z, row.RegistrationCountJr ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 8, 3 + z, row.DeregistrationCountPh ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 9, 3 + z, row.DeregistrationCountJr ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 11, 3 + z, row.DeregistrationWithTransitCountPh ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 12, 3 + z, row.DeregistrationWithTransitCountJr ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 14, 3 + z, row.CheckupCountPh ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 15, 3 + z, row.CheckupCountJr ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 17, 3 + z, row.AdmissionTicketCountPh ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 18, 3 + z, row.AdmissionTicketCountJr ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 20, 3 + z, row.TempRegistrationCountPh ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 21, 3 + z, row.TempRegistrationCountJr ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 22, 3 + z, row.CertificateTotalCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 23, 3 + z, row.ProtocolCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 24, 3 + z, row.PrescriptionCount ?? 0);
                    // Money fields fall back to a decimal zero, keeping the value type consistent
                    // with non-null sums.
                    ExcelHelper.SetObjCell(xlSheet, 25, 3 + z, row.FineSum ?? 0.0m);
                    ExcelHelper.SetObjCell(xlSheet, 26, 3 + z, row.PsmDataChangeCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 28, 3 + z, row.AggregateCertificateCountPh ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 29, 3 + z, row.AggregateCertificateCountJr ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 30, 3 + z, row.PsmToTradeOrgCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 32, 3 + z, row.AttractionRegistrationCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 33, 3 + z, row.AttractionDeregistrationCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 34, 3 + z, row.CheckupATCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 35, 3 + z, row.AdmissionTicketATCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 36, 3 + z, row.AttractionChangeCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 37, 3 + z, row.ProtocolATCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 38, 3 + z, row.PrescriptionATCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 39, 3 + z, row.FineATSum ?? 0.0m);
                    ExcelHelper.SetObjCell(xlSheet, 41, 3 + z, row.TaxiLicenseCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 42, 3 + z, row.TaxiLicenseReturnedCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 43, 3 + z, row.ProtocolTaxiCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 44, 3 + z, row.PrescriptionTaxiCount ?? 0);
                    ExcelHelper.SetObjCell(xlSheet, 45, 3 + z, row.FineTaxiSum ?? 0.0m);
                }

                // Column deletion starts at 3 + report.Count, the first column after the data;
                // with two records that is column 5. The other arguments are fixed template
                // bounds.
                ExcelHelper.DeleteColumns(xlSheet, 1, 3 + report.Count, 45, 102);
                // Row 1 holding the period title is merged across columns 1 to 3 + report.Count
                // and centred, so the title width follows the number of filled inspectorate
                // columns.
                ExcelHelper.MergeCellsHorizontalAligment(xlSheet, 1, 1, 3 + report.Count, 1, (int)Excel.XlHAlign.xlHAlignCenter);

                // The saved reference style is written back only when it was captured, which needs
                // a non-null application.
                if (saveReferenceStyle != null)
                {
                    ((Excel.Application)app).ReferenceStyle = (XlReferenceStyle)saveReferenceStyle;
                }

                // Selecting A1 leaves the sheet positioned at its top-left cell once the report is
                // shown.
                ExcelHelper.SelectCell(xlSheet, 1, 1);
            }
            finally
            {
                // Unlike the medium report, no extension is passed to ReleaseExcel here.
                ExcelHelper.ReleaseExcel(app, xlTemplate, null);
            }
        }
    }
}
