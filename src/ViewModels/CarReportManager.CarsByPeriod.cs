/*
 * Fills an Excel report template with machine counts for an inspectorate and a period. It opens
 * Excel, loads the template, writes a title and the inspectorate name, then fills a 3×7 block from
 * three data-access queries. Row 0 sums the counts from the begin-date query, row 1 sums
 * registrations in the period and row 2 sums deregistrations in it. The application's reference
 * style is read before the template loads and written back before Excel is released.
 */
using System;
using System.Linq;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.ViewModels;


namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        public static void PrintReportCarByPeriod(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate, string templatesType, string inspectorateName = null)
        {
            object objApp = null;
            object objBook = null;

            // This stays null if Excel could not be opened, and then the restore near the end is
            // skipped.
            object originalStyle = null;

            objApp = ExcelHelper.OpenWorkbook();

            if (objApp != null)
                originalStyle = ((Microsoft.Office.Interop.Excel.Application)objApp).ReferenceStyle;

            // 1 - Открыть шаблон
            objBook = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByPeriod, ref objApp, true);

            // A missing template stops the method only when templatesType is "2". In service mode
            // it throws; otherwise it returns quietly.
            if (templatesType == "2" && objBook == null)
            {
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            object xlsheet = ExcelHelper.GetSheet(objBook, 1);
            ExcelHelper.SetCell(xlsheet, 1, 1, string.Format("{0} с {1:dd.MM.yyyy} по {2:dd.MM.yyyy}", "Отчет о регистрации машин за период", beginDate, endDate));
            ExcelHelper.SetCell(xlsheet, 2, 1, inspectorateName == null ? Current.Inspectorate.Name : inspectorateName);

            // Rows are total, registered and deregistered. Columns 0–6 hold the total, trailer,
            // car, tractor, road-building, other and agricultural counts.
            object[,] values = new object[3, 7];

            #region Общеее
            // Only the begin date goes to this query, while the two queries below take both ends
            // of the period.
            var total = new IS.DaldeNia.DAL.Registration.CarReportDAO(new IS.DaldeNia.DAL.Common.UnitOfWork(false)).ReportCarByInspectorate(
                 inspectorate_Id, beginDate);
            // Each cell sums one count over all returned records, so an empty result puts 0 in
            // every column.
            values[0, 0] = total.Sum(x => x.TotalCount);
            values[0, 1] = total.Sum(x => x.TrailerCount);
            values[0, 2] = total.Sum(x => x.CarCount);
            values[0, 3] = total.Sum(x => x.TractorCount);
            values[0, 4] = total.Sum(x => x.RoadBuildingCount);
            values[0, 5] = total.Sum(x => x.OtherCount);
            values[0, 6] = total.Sum(x => x.AgriculturalCount);
            #endregion
            #region Регистрация машин за период
            var reg = new IS.DaldeNia.DAL.Registration.CarReportDAO(new IS.DaldeNia.DAL.Common.UnitOfWork(false)).ReportCarRegistration(inspectorate_Id, beginDate, endDate);
            values[1, 0] = reg.Sum(x => x.TotalCount);
            values[1, 1] = reg.Sum(x => x.TrailerCount);
            values[1, 2] = reg.Sum(x => x.CarCount);
            values[1, 3] = reg.Sum(x => x.TractorCount);
            values[1, 4] = reg.Sum(x => x.RoadBuildingCount);
            values[1, 5] = reg.Sum(x => x.OtherCount);
            values[1, 6] = reg.Sum(x => x.AgriculturalCount);
            #endregion
            #region Снятие с регистрации машин за период
            var dereg = new IS.DaldeNia.DAL.Registration.CarReportDAO(new IS.DaldeNia.DAL.Common.UnitOfWork(false)).ReportCarDeregistration(inspectorate_Id, beginDate, endDate);
            values[2, 0] = dereg.Sum(x => x.TotalCount);
            values[2, 1] = dereg.Sum(x => x.TrailerCount);
            values[2, 2] = dereg.Sum(x => x.CarCount);
            values[2, 3] = dereg.Sum(x => x.TractorCount);
            values[2, 4] = dereg.Sum(x => x.RoadBuildingCount);
            values[2, 5] = dereg.Sum(x => x.OtherCount);
            values[2, 6] = dereg.Sum(x => x.AgriculturalCount);
            #endregion

            // The block starts at row 5, column 2. The values 7 and 8 are the last row and column
            // a 3×7 block reaches from there: 5+3−1 and 2+7−1.
            ExcelHelper.SetCellValues(xlsheet, 5, 2, 7, 8, values);

            // Writes back the style read at the start, so the user's Excel setting outlasts the
            // report.
            if (originalStyle != null)
                ((Microsoft.Office.Interop.Excel.Application)objApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)originalStyle;

            ExcelHelper.ReleaseExcel(objApp, objBook);
        }
    }
}
