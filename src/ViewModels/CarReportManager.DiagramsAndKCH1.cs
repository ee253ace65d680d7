/*
 * Builds four Excel reports from report templates: three monthly diagrams (car registrations, car
 * deregistrations, technical inspections) and the КЧ-1 form. Each method follows the same
 * sequence. It fetches rows through CarReportDAO inside a short-lived UnitOfWork, then opens Excel
 * and saves the application's ReferenceStyle. It then loads a template, writes onto the first
 * sheet, restores the saved style and releases Excel through ExcelHelper. The diagram methods
 * write all month rows in one block starting at sheet row 5, add a table and a sum row, and point
 * the template's chart at the data. The КЧ-1 method writes each row into a column chosen by its
 * position number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Common;
using System.Windows;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        #region "CarRegistrationDiagram"
        /// <summary>
        /// Печать документа "Диаграмма регистрации машин"
        /// </summary>
        /// <param name="inspectorate_Id">id инспекции</param>
        /// <param name="beginDate">с даты</param>
        /// <param name="endDate">по дату</param>
        public static void PrintReportCarRegistrationDiagram(long? inspectorate_Id, DateTime beginDate, DateTime endDate, string templatesType, string inspectorateName = null)
        {
            // Template type "2" is refused before any data is read or Excel is started, so a
            // refused request costs no database query and leaves no Excel process open.
            if (templatesType == "2")
                throw new Exception("Печать документа не поддерживается в OpenOffice");
            List<CarOperationDiagramView> reestr;
            // The unit of work is disposed as soon as the list is fetched, so all the Excel work
            // below uses only the in-memory rows and holds no database connection.
            using (UnitOfWorkBase unitOfWork = new UnitOfWork())
            {
                var dao = new CarReportDAO(unitOfWork);
                reestr = dao.ReportCarRegistrationDiagram(inspectorate_Id, beginDate, endDate);
            }


            dynamic excelApplication = null;
            dynamic excelBook = null;
            dynamic excelSheet = null;
            // When OpenWorkbook returns no application, this stays null and the restore step at
            // the end is skipped.
            dynamic oldReferenceStyle = null;

            excelApplication = ExcelHelper.OpenWorkbook();
            if (excelApplication != null)
            {
                oldReferenceStyle = excelApplication.ReferenceStyle;
            }

            // The application is passed by ref, so the helper may replace it; the charts, the
            // style restore and the release below all use whatever instance it leaves in that
            // variable.
            excelBook = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarRegistrationDiagram, ref excelApplication,true);
            // When the template failed to load for type "2", service mode turns this into an
            // exception, while interactive mode returns quietly without writing anything.
            if (templatesType == "2" && excelBook == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            // Excel sheet collections are 1-based, so index 1 is the template's first sheet.
            excelSheet = ExcelHelper.GetSheet(excelBook, 1);

            // Row 1 gets the title and period, with day and month zero-padded and a four-digit
            // year, for example "... с 01.02.2023 по 30.04.2023".
            ExcelHelper.SetCell(excelSheet, 1, 1, string.Format("{0} с {1:dd.MM.yyyy} по {2:dd.MM.yyyy}", "Диаграмма регистрации машин", beginDate, endDate));
            // A name passed by the caller wins; otherwise the current inspectorate's name fills
            // row 2.
            ExcelHelper.SetCell(excelSheet, 2, 1, inspectorateName != null ? inspectorateName : Current.Inspectorate.Name);

            // One array row per month and eight columns, which land in sheet columns 1 to 8 in the
            // order assigned below: a text label first, then seven counts.
            var modelArray = new object[reestr.Count, 8];
            for (var i = 0; i < reestr.Count; i++)
            {
                var item = reestr[i];
                
                // The label is year/month without zero padding, so month 3 of 2023 becomes
                // "2023/3"; CurrentMonth must be set, because .Value throws
                // InvalidOperationException on null.
                modelArray[i, 0] = string.Format("{0}/{1}", item.CurrentMonth.Value.Year, item.CurrentMonth.Value.Month);
                // A missing count becomes 0, so every numeric cell holds a number rather than
                // staying empty.
                modelArray[i, 1] = item.TotalCount.HasValue ? item.TotalCount : 0;
                modelArray[i, 2] = item.TrailerCount.HasValue ? item.TrailerCount : 0;
                modelArray[i, 3] = item.CarCount.HasValue ? item.CarCount : 0;
                modelArray[i, 4] = item.TractorCount.HasValue ? item.TractorCount : 0;
                modelArray[i, 5] = item.RoadBuildingCount.HasValue ? item.RoadBuildingCount : 0;
                modelArray[i, 6] = item.OtherCount.HasValue ? item.OtherCount : 0;
                modelArray[i, 7] = item.AgriculturalCount.HasValue ? item.AgriculturalCount : 0;
               
                
            }
            // The whole block is written in one call starting at row 5; with 3 months it covers
            // rows 5 to 7 (3 + 5 - 1) and columns 1 to 8.
            ExcelHelper.SetCellValues(excelSheet, 5, 1, reestr.Count + 5 - 1, 8, modelArray);
            // The table range ends at row Count + 5, one row past the last data row, so with 3
            // months it spans rows 5 to 8.
            ExcelHelper.MakeTableAtRange(excelSheet, 5, 1, reestr.Count + 5, 8, false, true);
            // The helper receives data start row 5, the number of data rows and the column numbers
            // 8, 2 and 8; columns 2 to 8 hold the counts and column 1 holds the text label.
            ExcelHelper.SetSummRow(excelSheet, 5, reestr.Count, 8, 2, 8);
                      
            // Takes the first chart in the application's Charts collection, which comes with the
            // loaded template, and casts it to the interop Chart type.
            var chart = excelApplication.Charts[1] as Microsoft.Office.Interop.Excel.Chart;
            // Only the label and total columns are plotted; with 3 months the source is the range
            // from row 5, column 1 to row 7, column 2.
            chart.SetSourceData(excelSheet.Range[excelSheet.Cells[5, 1], excelSheet.Cells[reestr.Count + 5 - 1, 2]]);
            chart.ChartTitle.Caption = "Диаграмма регистрации машин";

            // Writes back the style read before the template was loaded, so the application ends
            // the report with the reference style it started with.
            if (oldReferenceStyle != null)
            {
                excelApplication.ReferenceStyle = oldReferenceStyle;
            }
            // Release comes after the restore, because the restore needs the application object
            // still alive.
            ExcelHelper.ReleaseExcel(excelApplication, excelBook);

        }
        #endregion
        #region "CarDeregistrationDiagram"
        /// <summary>
        /// Печать документа "Диаграмма снятия с учета машин"
        /// </summary>
        /// <param name="inspectorate_Id">id инспекции</param>
        /// <param name="beginDate">с даты</param>
        /// <param name="endDate">по дату</param>
        public static void PrintReportCarDeregistrationDiagram(long? inspectorate_Id, DateTime beginDate, DateTime endDate, string templatesType, string inspectorateName = null)
        {
            // Same sequence as the registration diagram; only the DAO query, the template and the
            // title text differ.
            if (templatesType == "2")
                throw new Exception("Печать документа не поддерживается в OpenOffice");
            List<CarOperationDiagramView> reestr;
            using (UnitOfWorkBase unitOfWork = new UnitOfWork())
            {
                var dao = new CarReportDAO(unitOfWork);
                reestr = dao.ReportCarDeregistrationDiagram(inspectorate_Id, beginDate, endDate);
            }


            dynamic excelApplication = null;
            dynamic excelBook = null;
            dynamic excelSheet = null;
            dynamic oldReferenceStyle = null;

            excelApplication = ExcelHelper.OpenWorkbook();
            if (excelApplication != null)
            {
                oldReferenceStyle = excelApplication.ReferenceStyle;
            }

            // Uses the deregistration template; its first chart is the one retargeted below.
            excelBook = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarDeregistrationDiagram, ref excelApplication,true);
            if (templatesType == "2" && excelBook == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            excelSheet = ExcelHelper.GetSheet(excelBook, 1);

            ExcelHelper.SetCell(excelSheet, 1, 1, string.Format("{0} с {1:dd.MM.yyyy} по {2:dd.MM.yyyy}", "Диаграмма снятия с учета машин", beginDate, endDate));
            ExcelHelper.SetCell(excelSheet, 2, 1, inspectorateName != null ? inspectorateName : Current.Inspectorate.Name);

            var modelArray = new object[reestr.Count, 8];
            for (var i = 0; i < reestr.Count; i++)
            {
                var item = reestr[i];
                
                modelArray[i, 0] = string.Format("{0}/{1}", item.CurrentMonth.Value.Year, item.CurrentMonth.Value.Month);
                modelArray[i, 1] = item.TotalCount.HasValue ? item.TotalCount : 0;
                modelArray[i, 2] = item.TrailerCount.HasValue ? item.TrailerCount : 0;
                modelArray[i, 3] = item.CarCount.HasValue ? item.CarCount : 0;
                modelArray[i, 4] = item.TractorCount.HasValue ? item.TractorCount : 0;
                modelArray[i, 5] = item.RoadBuildingCount.HasValue ? item.RoadBuildingCount : 0;
                modelArray[i, 6] = item.OtherCount.HasValue ? item.OtherCount : 0;
                modelArray[i, 7] = item.AgriculturalCount.HasValue ? item.AgriculturalCount : 0;
               
                
            }
            // With N months, data occupies rows 5 to N + 4 over eight columns, and the table and
            // sum-row calls use the same bounds as the registration report.
            ExcelHelper.SetCellValues(excelSheet, 5, 1, reestr.Count + 5 - 1, 8, modelArray);
            ExcelHelper.MakeTableAtRange(excelSheet, 5, 1, reestr.Count + 5, 8, false, true);
            ExcelHelper.SetSummRow(excelSheet, 5, reestr.Count, 8, 2, 8);
            var chart = excelApplication.Charts[1] as Microsoft.Office.Interop.Excel.Chart;
            // Plots columns 1 and 2 from row 5 to the last data row.
            chart.SetSourceData(excelSheet.Range[excelSheet.Cells[5, 1], excelSheet.Cells[reestr.Count + 5 - 1, 2]]);
            chart.ChartTitle.Caption = "Диаграмма снятия с учета машин";


            if (oldReferenceStyle != null)
            {
                excelApplication.ReferenceStyle = oldReferenceStyle;
            }
            ExcelHelper.ReleaseExcel(excelApplication, excelBook);

        }
        #endregion
        #region "CheckupDiagram"
        /// <summary>
        /// Печать документа "Диаграмма прохождения ТО"
        /// </summary>
        /// <param name="inspectorate_Id">id инспекции</param>
        /// <param name="beginDate">с даты</param>
        /// <param name="endDate">по дату</param>
        public static void PrintReportCheckupDiagram(long? inspectorate_Id, DateTime beginDate, DateTime endDate, string templatesType, string inspectorateName = null)
        {
            if (templatesType == "2")
                throw new Exception("Печать документа не поддерживается в OpenOffice");

            // Periods of 100 months or more, as counted by DateHelper.TotalMonth, stop here with a
            // warning before any query or Excel work happens.
            if (DateHelper.TotalMonth(beginDate, endDate) >= 100)
            {
                MdiManager.ShowMessage("Количество месяцев должно быть менее 100", "Внимание!", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }


            List<CheckupDiagramView> reestr;
            using (UnitOfWorkBase unitOfWork = new UnitOfWork())
            {
                var dao = new CarReportDAO(unitOfWork);
                reestr = dao.ReportCheckupDiagram(inspectorate_Id, beginDate, endDate);
            }


            dynamic excelApplication = null;
            dynamic excelBook = null;
            dynamic excelSheet = null;
            dynamic oldReferenceStyle = null;

            excelApplication = ExcelHelper.OpenWorkbook();
            if (excelApplication != null)
            {
                oldReferenceStyle = excelApplication.ReferenceStyle;
            }

            excelBook = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarCheckupDiagram, ref excelApplication,true);
            if (templatesType == "2" && excelBook == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            excelSheet = ExcelHelper.GetSheet(excelBook, 1);

            ExcelHelper.SetCell(excelSheet, 1, 1, string.Format("{0} с {1:dd.MM.yyyy} по {2:dd.MM.yyyy}", "Диаграмма прохождения ТО", beginDate, endDate));
            ExcelHelper.SetCell(excelSheet, 2, 1, inspectorateName != null ? inspectorateName : Current.Inspectorate.Name);

            // Ten columns: the month label, the total, then the eight further counts in the order
            // assigned below.
            var modelArray = new object[reestr.Count, 10];
            for (var i = 0; i < reestr.Count; i++)
            {
                var item = reestr[i];

                modelArray[i, 0] = string.Format("{0}/{1}", item.CurrentMonth.Value.Year, item.CurrentMonth.Value.Month);
                modelArray[i, 1] = item.TotalCount.HasValue ? item.TotalCount : 0;
                modelArray[i, 2] = item.PassedCount.HasValue ? item.PassedCount : 0;
                modelArray[i, 3] = item.NotPassedCount.HasValue ? item.NotPassedCount : 0;
                modelArray[i, 4] = item.EngineCount.HasValue ? item.EngineCount : 0;
                modelArray[i, 5] = item.WheelsCount.HasValue ? item.WheelsCount : 0;
                modelArray[i, 6] = item.BreaksCount.HasValue ? item.BreaksCount : 0;
                modelArray[i, 7] = item.WheelsCount.HasValue ? item.WheelsCount : 0;
                modelArray[i, 8] = item.LightsCount.HasValue ? item.LightsCount : 0;
                modelArray[i, 9] = item.OtherCount.HasValue ? item.OtherCount : 0;


            }
            // With N months, the ten-column block fills rows 5 to N + 4.
            ExcelHelper.SetCellValues(excelSheet, 5, 1, reestr.Count + 5 - 1, 10, modelArray);
            ExcelHelper.MakeTableAtRange(excelSheet, 5, 1, reestr.Count + 5, 10, false, true);
            ExcelHelper.SetSummRow(excelSheet, 5, reestr.Count, 10, 2, 10);

            var chart = excelApplication.Charts[1] as Microsoft.Office.Interop.Excel.Chart;
            // This chart source starts at row 3 rather than row 5 and spans columns 1 to 4. With 3
            // months it is rows 3 to 7, covering the label, total, passed and not-passed columns
            // plus the two template rows above the data.
            chart.SetSourceData(excelSheet.Range[excelSheet.Cells[3, 1], excelSheet.Cells[reestr.Count + 5 - 1, 4]]);
            chart.ChartTitle.Caption = "Диаграмма прохождения ТО";

            if (oldReferenceStyle != null)
            {
                excelApplication.ReferenceStyle = oldReferenceStyle;
            }
            ExcelHelper.ReleaseExcel(excelApplication, excelBook);

        }
        #endregion
        #region "KCH1"
        /// <summary>
        /// Печать документа "КЧ-1"
        /// </summary>
        /// <param name="inspectorate_Id">id инспекции</param>
        /// <param name="beginDate">с даты</param>
        /// <param name="endDate">по дату</param>
        public static void PrintReportKCH1(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate, string templatesType)
        {
            // There is no up-front template-type refusal here, so type "2" reaches the loading
            // step; the nullable dates go to the query unchanged.
            List<ReportKCH1View> reestr;
            using (UnitOfWorkBase unitOfWork = new UnitOfWork())
            {
                var dao = new CarReportDAO(unitOfWork);
                reestr = dao.ReportKCH1(inspectorate_Id, beginDate, endDate);
            }

            dynamic excelApplication = null;
            dynamic excelBook = null;
            dynamic excelSheet = null;
            dynamic oldReferenceStyle = null;
            excelApplication = ExcelHelper.OpenWorkbook();
            if (excelApplication != null)
            {
                oldReferenceStyle = excelApplication.ReferenceStyle;
            }

            excelBook = ExcelHelper.GetXlc(ReportTemplateConsts.ReportKCH1, ref excelApplication,true);
            // For this report the null-template branch can actually run with type "2".
            if (templatesType == "2" && excelBook == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            excelSheet = ExcelHelper.GetSheet(excelBook, 1);

            // Each row fills one sheet column chosen by its PositionNumber rather than one sheet
            // row. If two rows share a position, the later one overwrites the earlier.
            for (var i = 0; i < reestr.Count; i++)
            {
                var item = reestr[i];

                // Values go into fixed sheet rows 18 to 20 and 23 to 26, leaving rows 21 and 22 as
                // the template has them. ToString makes each value a text cell.
                ExcelHelper.SetCell(excelSheet, 18, (int)item.PositionNumber, item.Row1.ToString());
                ExcelHelper.SetCell(excelSheet, 19, (int)item.PositionNumber, item.Row2.ToString());
                ExcelHelper.SetCell(excelSheet, 20, (int)item.PositionNumber, item.Row3.ToString());
                ExcelHelper.SetCell(excelSheet, 23, (int)item.PositionNumber, item.Row4.ToString());
                ExcelHelper.SetCell(excelSheet, 24, (int)item.PositionNumber, item.Row5.ToString());
                ExcelHelper.SetCell(excelSheet, 25, (int)item.PositionNumber, item.Row6.ToString());
                ExcelHelper.SetCell(excelSheet, 26, (int)item.PositionNumber, item.Row7.ToString());
            }

            // Restores the reference style before release, as in the diagram reports.
            if (oldReferenceStyle != null)
            {
                excelApplication.ReferenceStyle = oldReferenceStyle;
            }
            ExcelHelper.ReleaseExcel(excelApplication, excelBook);
        }
        #endregion


    }
}
