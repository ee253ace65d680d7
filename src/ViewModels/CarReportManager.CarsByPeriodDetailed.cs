/*
 * Fills the detailed vehicle registration report in an Excel template for one inspectorate and
 * period. The method opens Excel, saves its cell reference style and loads the template. It writes
 * a title and the inspectorate name, then builds a 3×22 block of totals: row 0 sums the
 * by-inspectorate query at beginDate, row 1 sums registrations in the period, and row 2 sums
 * deregistrations. The block goes to the sheet in one call, after which the reference style is put
 * back and Excel is released.
 */
using System;
using System.Linq;
using System.Windows;
using IS.DaldeNia.UI.Common.ViewModels;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace IS.DaldeNia.UI.Registration.ViewModels {
    /// <summary>
    /// Класс отчетов компоненета Регистрация(самоходки)
    /// </summary>
    public static partial class CarReportManager {
        /// <summary>
        /// детальный отчет о регистрации/снятии  с регистрации машин за период
        /// </summary>
        /// <param name="inspectorate_Id">территориальный орган</param>
        /// <param name="beginDate">начало периода</param>
        /// <param name="endDate">конец периода</param>
        public static void PrintReportCarByPeriodDetailed(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate, string templatesType, string inspectorateName = null) {
            object excel_app = null;

            object xlc;

            excel_app = ExcelHelper.OpenWorkbook();

            // The style is read before GetXlc runs so it can be put back at the end. If excel_app
            // is null, the saved value is null and the restore step below is skipped.
            var previousReferenceStyleMode = excel_app == null ? null : (Microsoft.Office.Interop.Excel.XlReferenceStyle?)((Excel.Application)excel_app).ReferenceStyle;//получаем текущий вид отображения адреса ячеек
            // excel_app is passed by ref, so GetXlc may replace it. The later cast and release use
            // whatever it holds after this call.
            xlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByPeriodDetailed, ref excel_app, true);

            // A missing template stops the method only when templatesType is "2". In service mode
            // this throws; otherwise it returns quietly before anything is written or released.
            if (templatesType == "2" && xlc == null) {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");

                return;
            }

            var sheet = ExcelHelper.GetSheet(xlc, 1);

            // string.Format writes a null beginDate or endDate as an empty string, so an open
            // period leaves that part of the title blank.
            ExcelHelper.SetCell(sheet, 1, 1, string.Format("{0} с {1:dd.MM.yyyy} по {2:dd.MM.yyyy}", "Отчет о регистрации машин за период подробный"
              , beginDate, endDate));
            // An explicit inspectorateName, even an empty one, takes precedence; only null falls
            // back to the current user's inspectorate.
            ExcelHelper.SetCell(sheet, 2, 1, inspectorateName == null ? Current.Inspectorate.Name : inspectorateName);

            // Each of the three rows uses the same 22-column order, and that order must match the
            // template's columns. By property name, column 0 is the total, 1 trailers and 2 cars.
            // Column 3 heads tractors with subtypes in 4–6, 7 heads road-building with 8–9, 10
            // heads agricultural with 11–14, and 15 heads other with 16–21.
            object[,] outData = new object[3, 22];

            // Each of the three queries gets its own new UnitOfWork(false), so the rows are read
            // independently.
            var tSource = new CarReportDAO(new UnitOfWork(false)).ReportCarByInspectorate(inspectorate_Id, beginDate);

            // Sum over an empty result gives 0, so an inspectorate with no data still gets a row
            // of zeros rather than blanks.
            outData[0, 0] = tSource.Sum(x => x.TotalCount);
            outData[0, 1] = tSource.Sum(x => x.TrailerCount);
            outData[0, 2] = tSource.Sum(x => x.CarCount);
            outData[0, 3] = tSource.Sum(x => x.TractorCount);
            outData[0, 4] = tSource.Sum(x => x.TractorTractorWheeledCount);
            outData[0, 5] = tSource.Sum(x => x.TractorTractorCaterpillarCount);
            outData[0, 6] = tSource.Sum(x => x.TractorMiniTractorCount);
            outData[0, 7] = tSource.Sum(x => x.RoadBuildingCount);
            outData[0, 8] = tSource.Sum(x => x.RoadBuildingRoadBuildingCount);
            outData[0, 9] = tSource.Sum(x => x.RoadBuildingIndustrialCount);
            outData[0, 10] = tSource.Sum(x => x.AgriculturalCount);
            outData[0, 11] = tSource.Sum(x => x.AgriculturalGrainCombineCount);
            outData[0, 12] = tSource.Sum(x => x.AgriculturalFoodCombineCount);
            outData[0, 13] = tSource.Sum(x => x.AgriculturalOtherCombineCount);
            outData[0, 14] = tSource.Sum(x => x.AgriculturalMowCount);
            outData[0, 15] = tSource.Sum(x => x.OtherCount);
            outData[0, 16] = tSource.Sum(x => x.OtherAutoloaderCount);
            outData[0, 17] = tSource.Sum(x => x.OtherKvadroCount);
            outData[0, 18] = tSource.Sum(x => x.OtherMotoCount);
            outData[0, 19] = tSource.Sum(x => x.OtherSnowmobileCount);
            outData[0, 20] = tSource.Sum(x => x.OtherSelfmadeCount);
            outData[0, 21] = tSource.Sum(x => x.OtherOtherCount);

            //регистрации за период
            var tRegSource = new CarReportDAO(new UnitOfWork(false)).ReportCarRegistration(inspectorate_Id, beginDate, endDate);

            // Row 1 covers registrations between beginDate and endDate, using the same column
            // order as row 0.
            outData[1, 0] = tRegSource.Sum(x => x.TotalCount);
            outData[1, 1] = tRegSource.Sum(x => x.TrailerCount);
            outData[1, 2] = tRegSource.Sum(x => x.CarCount);
            outData[1, 3] = tRegSource.Sum(x => x.TractorCount);
            outData[1, 4] = tRegSource.Sum(x => x.TractorTractorWheeledCount);
            outData[1, 5] = tRegSource.Sum(x => x.TractorTractorCaterpillarCount);
            outData[1, 6] = tRegSource.Sum(x => x.TractorMiniTractorCount);
            outData[1, 7] = tRegSource.Sum(x => x.RoadBuildingCount);
            outData[1, 8] = tRegSource.Sum(x => x.RoadBuildingRoadBuildingCount);
            outData[1, 9] = tRegSource.Sum(x => x.RoadBuildingIndustrialCount);
            outData[1, 10] = tRegSource.Sum(x => x.AgriculturalCount);
            outData[1, 11] = tRegSource.Sum(x => x.AgriculturalGrainCombineCount);
            outData[1, 12] = tRegSource.Sum(x => x.AgriculturalFoodCombineCount);
            outData[1, 13] = tRegSource.Sum(x => x.AgriculturalOtherCombineCount);
            outData[1, 14] = tRegSource.Sum(x => x.AgriculturalMowCount);
            outData[1, 15] = tRegSource.Sum(x => x.OtherCount);
            outData[1, 16] = tRegSource.Sum(x => x.OtherAutoloaderCount);
            outData[1, 17] = tRegSource.Sum(x => x.OtherKvadroCount);
            outData[1, 18] = tRegSource.Sum(x => x.OtherMotoCount);
            outData[1, 19] = tRegSource.Sum(x => x.OtherSnowmobileCount);
            outData[1, 20] = tRegSource.Sum(x => x.OtherSelfmadeCount);
            outData[1, 21] = tRegSource.Sum(x => x.OtherOtherCount);

            //снятия с рег.учета
            var tUnregSource = new CarReportDAO(new UnitOfWork(false)).ReportCarDeregistration(inspectorate_Id, beginDate, endDate);

            // Row 2 covers deregistrations in the same period and column order. A change to the
            // column layout has to be made in all three rows.
            outData[2, 0] = tUnregSource.Sum(x => x.TotalCount);
            outData[2, 1] = tUnregSource.Sum(x => x.TrailerCount);
            outData[2, 2] = tUnregSource.Sum(x => x.CarCount);
            outData[2, 3] = tUnregSource.Sum(x => x.TractorCount);
            outData[2, 4] = tUnregSource.Sum(x => x.TractorTractorWheeledCount);
            outData[2, 5] = tUnregSource.Sum(x => x.TractorTractorCaterpillarCount);
            outData[2, 6] = tUnregSource.Sum(x => x.TractorMiniTractorCount);
            outData[2, 7] = tUnregSource.Sum(x => x.RoadBuildingCount);
            outData[2, 8] = tUnregSource.Sum(x => x.RoadBuildingRoadBuildingCount);
            outData[2, 9] = tUnregSource.Sum(x => x.RoadBuildingIndustrialCount);
            outData[2, 10] = tUnregSource.Sum(x => x.AgriculturalCount);
            outData[2, 11] = tUnregSource.Sum(x => x.AgriculturalGrainCombineCount);
            outData[2, 12] = tUnregSource.Sum(x => x.AgriculturalFoodCombineCount);
            outData[2, 13] = tUnregSource.Sum(x => x.AgriculturalOtherCombineCount);
            outData[2, 14] = tUnregSource.Sum(x => x.AgriculturalMowCount);
            outData[2, 15] = tUnregSource.Sum(x => x.OtherCount);
            outData[2, 16] = tUnregSource.Sum(x => x.OtherAutoloaderCount);
            outData[2, 17] = tUnregSource.Sum(x => x.OtherKvadroCount);
            outData[2, 18] = tUnregSource.Sum(x => x.OtherMotoCount);
            outData[2, 19] = tUnregSource.Sum(x => x.OtherSnowmobileCount);
            outData[2, 20] = tUnregSource.Sum(x => x.OtherSelfmadeCount);
            outData[2, 21] = tUnregSource.Sum(x => x.OtherOtherCount);


            // The target range is rows 6–8 and columns 2–23, which is 8−6+1 = 3 rows by 23−2+1 =
            // 22 columns. This matches outData's dimensions, so index [r, c] lands at sheet row
            // 6+r, column 2+c.
            ExcelHelper.SetCellValues(sheet, 6, 2, 8, 22 + 1, outData);

            // Both checks are needed. A null excel_app cannot be cast and used, and a null saved
            // style means there is nothing to restore.
            if (excel_app != null && previousReferenceStyleMode != null)
                ((Excel.Application)excel_app).ReferenceStyle = (XlReferenceStyle)previousReferenceStyleMode; //восстанавливаем вид отображения адреса ячеек

            // Release comes last so that the style restore above still has a live Excel
            // application to write to.
            ExcelHelper.ReleaseExcel(excel_app, xlc);
        }
    }
}
