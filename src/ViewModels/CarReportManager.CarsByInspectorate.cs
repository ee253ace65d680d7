/*
 * Each method builds one vehicle-count report in Excel: it reads aggregated rows from
 * CarReportDAO, stops with a message box if there are more than 64000 rows, opens Excel and loads
 * a report template, then fills in the sheet. The calls run in a fixed order. OpenWorkbook comes
 * first, the reference style is saved, then GetXlc and GetSheet run. Rows 1–2 get the title and
 * inspectorate name, and the data goes in as one object[,] block. The range is then formatted as a
 * table, the reference style is restored, and ReleaseExcel runs last. The grouped detailed report
 * arranges rows into four-row blocks and adds total rows from the DAO; the other four write rows
 * in DAO order and add a sum row with SetSummRow.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;
using System.Windows;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        /// <summary>
        /// Вывод в Excel отчета о машинах по группам владельцев по инспекциям (детализированный)
        /// </summary>
        /// <param name="inspectorate_Id">ID инспекции</param>
        /// <param name="reportDate">По состоянию на</param>
        /// <param name="inspectorateName">Имя инспекции</param>
        public static void PrintReportCarByInspectorateAndGroupOwnerDetailed(long? inspectorate_Id, DateTime? reportDate, string templatesType, string inspectorateName = null)
        {
            // Each call creates a new UnitOfWork and DAO. Below, the list is expected to hold
            // per-inspectorate rows tagged ВСЕ, АПК, ФЛ and ЮЛ in OwnerType, plus one row for each
            // of the four ИТОГО owner types.
            var items = new CarReportDAO(new UnitOfWork()).ReportCarByInspectorateAndGroupOwnerDetailed(inspectorate_Id, reportDate);
            // Check the count of rows
            // Excel can handle up to 1,048,576 rows, but it has residual safety margin
            if (items.Count > 64000)
            {
                // The size check runs before any Excel object is created, so an oversized result
                // ends with only this message box and nothing opened.
                MdiManager.ShowMessage(String.Format("Найдено {0} позиций, что превышает максимальное количество строк в Excel.", items.Count), "Ошибка", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            object excelApp = null;
            object excelXlc = null;
            object excelSheet = null;
            object oldRefStyle = null;

            // The reference style is read only when OpenWorkbook returned an application. GetXlc
            // takes excelApp by ref, so it may replace that reference, and the later restore and
            // release use whatever it holds afterwards.
            excelApp = ExcelHelper.OpenWorkbook();
            if (excelApp != null)
                oldRefStyle = ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle;
            excelXlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByInspectorateAndGroupOwnerDetailed, ref excelApp);

            // Only template type "2" treats a missing template as fatal. With IsService set it
            // throws; otherwise the method returns without writing anything. For other types,
            // execution goes on to GetSheet with whatever GetXlc returned.
            if (templatesType == "2" && excelXlc == null)
            {
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                else
                {
                    return;
                }
            }
            // All writes below go to the template's first sheet.
            excelSheet = ExcelHelper.GetSheet(excelXlc, 1);

            // Row 1 holds the title with the date in dd.MM.yyyy form. A null reportDate prints
            // today's date instead.
            ExcelHelper.SetCell(excelSheet, 1, 1, String.Format("{0} от {1:dd.MM.yyyy}", "Отчет о машинах по группам владельцев по инспекциям подробный", reportDate ?? DateTime.Today));
            // Row 2 holds the passed name, or the current inspectorate's name when none was
            // passed.
            ExcelHelper.SetCell(excelSheet, 2, 1, inspectorateName ?? Current.Inspectorate.Name);

            // There is one array row per DAO item and 24 columns. They are code, label, total,
            // trailers, cars, four tractor counts, three road-building counts, five agricultural
            // counts and seven other counts.
            object[,] values = new object[items.Count, 24];    // Create array
            // Holds 1-based sheet row numbers for bolding. Array row r lands on sheet row 7 + r
            // because the data block starts at row 7.
            List<int> bolds = new List<int>();
            // The position of a type in this array is its offset inside each four-row inspectorate
            // block.
            string[] ownerTypes = new string[] { "ВСЕ", "АПК", "ФЛ", "ЮЛ" };
            // The outer loop fills one offset per pass, handling all rows of one owner type before
            // the next type.
            for (int j = 0; j <= 3; j++)
            {
                var owners = items.Where(x => x.OwnerType == ownerTypes[j]).ToList();
                // counter starts at the type's offset j and steps by 4, so the nth row of type j
                // goes to array row 4n + j. With two inspectorates, ВСЕ lands at rows 0 and 4, АПК
                // at 1 and 5, ФЛ at 2 and 6, and ЮЛ at 3 and 7. This only pairs up correctly if
                // the DAO returns every owner type's rows in the same inspectorate order.
                int counter = j;
                foreach (var item in owners)
                {
                    // Keeps writes inside the array when one owner type has more rows than fit;
                    // any such extra rows are skipped.
                    if(counter < values.GetLength(0))
                    {
                        values[counter, 0] = item.InspectorateCode;
                        // Only the ВСЕ row shows the inspectorate name and is bolded. The three
                        // sub-rows get fixed labels, so the block reads as a total followed by its
                        // parts.
                        if (item.OwnerType == "ВСЕ")
                        {
                            values[counter, 1] = item.InspectorateName;
                            bolds.Add(7 + counter);
                        }
                        else if (item.OwnerType == "АПК")
                        {
                            values[counter, 1] = "в том числе АПК";
                        }
                        else if (item.OwnerType == "ФЛ")
                        {
                            values[counter, 1] = "в том числе физические лица";
                        }
                        else if (item.OwnerType == "ЮЛ")
                        {
                            values[counter, 1] = "в том числе прочие юридические лица";
                        }

                        // Columns 2 to 23 copy the counts in the template's column order; the
                        // totals loop below uses the same mapping.
                        values[counter, 2] = item.TotalCount;
                        values[counter, 3] = item.TrailerCount;
                        values[counter, 4] = item.CarCount;
                        values[counter, 5] = item.TractorCount;
                        values[counter, 6] = item.TractorTractorWheeledCount;
                        values[counter, 7] = item.TractorTractorCaterpillarCount;
                        values[counter, 8] = item.TractorMiniTractorCount;
                        values[counter, 9] = item.RoadBuildingCount;
                        values[counter, 10] = item.RoadBuildingRoadBuildingCount;
                        values[counter, 11] = item.RoadBuildingIndustrialCount;
                        values[counter, 12] = item.AgriculturalCount;
                        values[counter, 13] = item.AgriculturalGrainCombineCount;
                        values[counter, 14] = item.AgriculturalFoodCombineCount;
                        values[counter, 15] = item.AgriculturalOtherCombineCount;
                        values[counter, 16] = item.AgriculturalMowCount;
                        values[counter, 17] = item.OtherCount;
                        values[counter, 18] = item.OtherAutoloaderCount;
                        values[counter, 19] = item.OtherKvadroCount;
                        values[counter, 20] = item.OtherMotoCount;
                        values[counter, 21] = item.OtherSnowmobileCount;
                        values[counter, 22] = item.OtherSelfmadeCount;
                        values[counter, 23] = item.OtherOtherCount;
                        // Jumps to the same offset in the next inspectorate's block.
                        counter = counter + 4;
                    }
                }
            }


             // Rows with these ИТОГО owner types match none of the ownerTypes, so the first loop
             // left the last four array rows empty; this loop fills them in this order.
             string[] totalTypes = new string[] { "ИТОГО", "ИТОГО АПК", "ИТОГО ФЛ", "ИТОГО ЮЛ" };
            for (int j = 0; j <= 3; j++)
            {
                // First() throws InvalidOperationException if any of the four total types is
                // missing from the result. If a type appears more than once, only its first row is
                // used.
                var subItem = items.Where(x => x.OwnerType == totalTypes[j]).ToList().First();
                // With 12 items (two inspectorates of four rows plus four totals), j = 0..3 goes
                // to array rows 8..11, which are sheet rows 15..18. Every total row is bolded.
                int current = items.Count - 4 + j;
                bolds.Add(7 + current);
                // Total rows have no inspectorate code.
                values[current, 0] = "";
                // The grand total row is labelled ИТОГО, and its three sub-totals reuse the same
                // labels as the per-inspectorate sub-rows.
                if (subItem.OwnerType == "ИТОГО")
                {
                    values[current, 1] = "ИТОГО";
                }
                else if (subItem.OwnerType == "ИТОГО АПК")
                {
                    values[current, 1] = "в том числе АПК";
                }
                else if (subItem.OwnerType == "ИТОГО ФЛ")
                {
                    values[current, 1] = "в том числе физические лица";
                }
                else if (subItem.OwnerType == "ИТОГО ЮЛ")
                {
                    values[current, 1] = "в том числе прочие юридические лица";
                }

                // Same column mapping as the per-inspectorate rows, so totals line up under their
                // columns.
                values[current, 2] = subItem.TotalCount;
                values[current, 3] = subItem.TrailerCount;
                values[current, 4] = subItem.CarCount;
                values[current, 5] = subItem.TractorCount;
                values[current, 6] = subItem.TractorTractorWheeledCount;
                values[current, 7] = subItem.TractorTractorCaterpillarCount;
                values[current, 8] = subItem.TractorMiniTractorCount;
                values[current, 9] = subItem.RoadBuildingCount;
                values[current, 10] = subItem.RoadBuildingRoadBuildingCount;
                values[current, 11] = subItem.RoadBuildingIndustrialCount;
                values[current, 12] = subItem.AgriculturalCount;
                values[current, 13] = subItem.AgriculturalGrainCombineCount;
                values[current, 14] = subItem.AgriculturalFoodCombineCount;
                values[current, 15] = subItem.AgriculturalOtherCombineCount;
                values[current, 16] = subItem.AgriculturalMowCount;
                values[current, 17] = subItem.OtherCount;
                values[current, 18] = subItem.OtherAutoloaderCount;
                values[current, 19] = subItem.OtherKvadroCount;
                values[current, 20] = subItem.OtherMotoCount;
                values[current, 21] = subItem.OtherSnowmobileCount;
                values[current, 22] = subItem.OtherSelfmadeCount;
                values[current, 23] = subItem.OtherOtherCount;
            }

            // Bolding casts to the Interop Worksheet and touches only column 2, the label column.
            // It is skipped for template type "2".
            if (templatesType != "2")
            {
                // Делаем жирным итоги!
                foreach (var row in bolds)
                {
                    ((Microsoft.Office.Interop.Excel.Worksheet)excelSheet).Cells[row, 2].Font.Bold = true;
                }
            }
            // A single range write covers rows 7 to Count + 6 and 24 columns. With 12 items that
            // is rows 7..18.
            ExcelHelper.SetCellValues(excelSheet, 7, 1, (items.Count + 7 - 1), 24, values);
            // Here the table range ends at the last data row and no SetSummRow follows, because
            // the totals already come from the DAO rows.
            ExcelHelper.MakeTableAtRange(excelSheet, 7, 1, (items.Count + 7 - 1), 24, false, true);
            // Возвращаем настройки Excel в первоначальное состояние.
            if (oldRefStyle != null)
                ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldRefStyle;
            // Release is the final step and follows the style restore, which still uses excelApp.
            ExcelHelper.ReleaseExcel(excelApp, excelXlc);
        }


        /// <summary>
        /// Вывод в Excel отчета о машинах по адресам (краткий)
        /// </summary>
        /// <param name="inspectorate_Id">ID инспекции</param>
        /// <param name="reportDate">По состоянию на</param>
        /// <param name="inspectorateName">Имя инспекции</param>
        public static void PrintReportCarByAddress(long? inspectorate_Id, DateTime? reportDate, string templatesType, string inspectorateName = null)
        {
            // The brief address report writes one sheet row per DAO item, in the order returned,
            // with no regrouping or bolding.
            var items = new CarReportDAO(new UnitOfWork()).ReportCarByAddress(inspectorate_Id, reportDate);
            // Check the count of rows
            // Excel can handle up to 1,048,576 rows, but it has residual safety margin
            if (items.Count > 64000)
            {
                MdiManager.ShowMessage(String.Format("Найдено {0} позиций, что превышает максимальное количество строк в Excel.", items.Count), "Ошибка", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            object excelApp = null;
            object excelXlc = null;
            object excelSheet = null;
            object oldRefStyle = null;

            // Same open, save-style and load-template sequence as the grouped report, with this
            // report's template constant.
            excelApp = ExcelHelper.OpenWorkbook();
            if (excelApp != null)
                oldRefStyle = ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle;
            excelXlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByAddress, ref excelApp);
            // A missing template is fatal only for type "2": it throws under IsService and
            // otherwise returns silently.
            if (templatesType == "2" && excelXlc == null)
            {
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                else
                {
                    return;
                }
            }
            excelSheet = ExcelHelper.GetSheet(excelXlc, 1);


            // Only the title text differs from the other reports; the date rule and row 2 fallback
            // are the same.
            ExcelHelper.SetCell(excelSheet, 1, 1, String.Format("{0} от {1:dd.MM.yyyy}", "Отчет о машинах по адресам", reportDate ?? DateTime.Today));
            ExcelHelper.SetCell(excelSheet, 2, 1, inspectorateName ?? Current.Inspectorate.Name);

            // The brief layout has 9 columns: code, address name and seven counts.
            object[,] values = new object[items.Count, 9];    // Create array
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                values[i, 0] = item.InspectorateCode;
                // Column 1 holds the address object name instead of an inspectorate name.
                values[i, 1] = item.AddressObjectName;

                // In the brief layouts Other is column 7 and Agricultural column 8, the reverse of
                // their order in the 24-column layouts.
                values[i, 2] = item.TotalCount;
                values[i, 3] = item.TrailerCount;
                values[i, 4] = item.CarCount;
                values[i, 5] = item.TractorCount;
                values[i, 6] = item.RoadBuildingCount;
                values[i, 7] = item.OtherCount;
                values[i, 8] = item.AgriculturalCount;                                
            }
            // Data starts at row 6. With 10 items it fills rows 6..15.
            ExcelHelper.SetCellValues(excelSheet, 6, 1, (items.Count + 6 - 1), 9, values);
            // The table range reaches one row past the data, to row 16 in that example.
            ExcelHelper.MakeTableAtRange(excelSheet, 6, 1, (items.Count + 6), 9, false, true);
            // The sum row is produced by the helper from the start row, item count and the column
            // bounds 3 and 9 passed here; the DAO rows carry no total row.
            ExcelHelper.SetSummRow(excelSheet, 6, items.Count, 9, 3, 9);
            // Возвращаем настройки Excel в первоначальное состояние.
            if (oldRefStyle != null)
                ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldRefStyle;
            // Release comes after the style restore, which still uses excelApp.
            ExcelHelper.ReleaseExcel(excelApp, excelXlc);
        }

        /// <summary>
        /// Вывод в Excel отчета о машинах по адресам (детализированный)
        /// </summary>
        /// <param name="inspectorate_Id">ID инспекции</param>
        /// <param name="reportDate">По состоянию на</param>
        /// <param name="inspectorateName">Имя инспекции</param>
        public static void PrintReportCarByAddressDetailed(long? inspectorate_Id, DateTime? reportDate, string templatesType, string inspectorateName = null)
        {
            // Uses the same ReportCarByAddress query as the brief address report, but writes all
            // 24 count columns of each item.
            var items = new CarReportDAO(new UnitOfWork()).ReportCarByAddress(inspectorate_Id, reportDate);
            // Check the count of rows
            // Excel can handle up to 1,048,576 rows, but it has residual safety margin
            if (items.Count > 64000)
            {
                MdiManager.ShowMessage(String.Format("Найдено {0} позиций, что превышает максимальное количество строк в Excel.", items.Count), "Ошибка", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            object excelApp = null;
            object excelXlc = null;
            object excelSheet = null;
            object oldRefStyle = null;

            excelApp = ExcelHelper.OpenWorkbook();
            if (excelApp != null)
                oldRefStyle = ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle;
            excelXlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByAddressDetailed, ref excelApp);
            // A missing template is fatal only for type "2": it throws under IsService and
            // otherwise returns silently.
            if(templatesType == "2" && excelXlc == null)
            {
                if(ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                else
                {
                    return;
                }
            }
            excelSheet = ExcelHelper.GetSheet(excelXlc, 1);


            // The title differs only in its text; a null date still prints today's date.
            ExcelHelper.SetCell(excelSheet, 1, 1, String.Format("{0} от {1:dd.MM.yyyy}", "Отчет о машинах по адресам подробный", reportDate ?? DateTime.Today));
            ExcelHelper.SetCell(excelSheet, 2, 1, inspectorateName ?? Current.Inspectorate.Name);

            // The 24-column layout matches the grouped report, but with one row per item and no
            // bolding.
            object[,] values = new object[items.Count, 24];    // Create array
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                values[i, 0] = item.InspectorateCode;
                // Column 1 is the address object name.
                values[i, 1] = item.AddressObjectName;

                // Group totals sit before their subtypes: tractors in 5–8, road-building in 9–11,
                // agricultural in 12–16 and other in 17–23.
                values[i, 2] = item.TotalCount;
                values[i, 3] = item.TrailerCount;
                values[i, 4] = item.CarCount;
                values[i, 5] = item.TractorCount;
                values[i, 6] = item.TractorTractorWheeledCount;
                values[i, 7] = item.TractorTractorCaterpillarCount;
                values[i, 8] = item.TractorMiniTractorCount;
                values[i, 9] = item.RoadBuildingCount;
                values[i, 10] = item.RoadBuildingRoadBuildingCount;
                values[i, 11] = item.RoadBuildingIndustrialCount;
                values[i, 12] = item.AgriculturalCount;
                values[i, 13] = item.AgriculturalGrainCombineCount;
                values[i, 14] = item.AgriculturalFoodCombineCount;
                values[i, 15] = item.AgriculturalOtherCombineCount;
                values[i, 16] = item.AgriculturalMowCount;
                values[i, 17] = item.OtherCount;
                values[i, 18] = item.OtherAutoloaderCount;
                values[i, 19] = item.OtherKvadroCount;
                values[i, 20] = item.OtherMotoCount;
                values[i, 21] = item.OtherSnowmobileCount;
                values[i, 22] = item.OtherSelfmadeCount;
                values[i, 23] = item.OtherOtherCount;
            }
            // Data starts at row 7 here, one row lower than in the brief layouts. With 10 items it
            // fills rows 7..16.
            ExcelHelper.SetCellValues(excelSheet, 7, 1, (items.Count + 7 - 1), 24, values);
            // The table range extends one row past the data, to row 17 in that example.
            ExcelHelper.MakeTableAtRange(excelSheet, 7, 1, (items.Count + 7), 24, false, true);
            // The sum row covers count columns 3 to 24, passed as bounds to the helper.
            ExcelHelper.SetSummRow(excelSheet, 7, items.Count, 24, 3, 24);

            // Возвращаем настройки Excel в первоначальное состояние.
            if (oldRefStyle != null)
                ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldRefStyle;

            // Release is the last step, after the reference style has been put back.
            ExcelHelper.ReleaseExcel(excelApp, excelXlc);
        }

        /// <summary>
        /// Вывод в Excel отчета о машинах по инспекциям (краткий)
        /// </summary>
        /// <param name="inspectorate_Id">ID инспекции</param>
        /// <param name="reportDate">По состоянию на</param>
        /// <param name="inspectorateName">Имя инспекции</param>
        public static void PrintReportCarByInspectorate(long? inspectorate_Id, DateTime? reportDate, string templatesType, string inspectorateName = null)
        {
            // The brief inspectorate report writes one row per DAO item with the inspectorate name
            // in column 1.
            var items = new CarReportDAO(new UnitOfWork()).ReportCarByInspectorate(inspectorate_Id, reportDate);
            // Check the count of rows
            // Excel can handle up to 1,048,576 rows, but it has residual safety margin
            if (items.Count > 64000)
            {
                MdiManager.ShowMessage(String.Format("Найдено {0} позиций, что превышает максимальное количество строк в Excel.", items.Count), "Ошибка", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            object excelApp = null;
            object excelXlc = null;
            object excelSheet = null;
            object oldRefStyle = null;

            // Same open, save-style and load-template order as the other reports.
            excelApp = ExcelHelper.OpenWorkbook();
            if (excelApp != null)
                oldRefStyle = ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle;
            excelXlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByInspectorate, ref excelApp);

            // Type "2" without a template throws under IsService and otherwise returns before any
            // cell is written.
            if (templatesType == "2" && excelXlc == null)
            {
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                else
                {
                    return;
                }
            }
            excelSheet = ExcelHelper.GetSheet(excelXlc, 1);


            // The title date falls back to today when reportDate is null.
            ExcelHelper.SetCell(excelSheet, 1, 1, String.Format("{0} от {1:dd.MM.yyyy}", "Отчет о машинах по инспекциям", reportDate ?? DateTime.Today));
            ExcelHelper.SetCell(excelSheet, 2, 1, inspectorateName ?? Current.Inspectorate.Name);

            // Same 9-column brief layout as the address report.
            object[,] values = new object[items.Count, 9];    // Create array
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                values[i, 0] = item.InspectorateCode;
                // Column 1 is the inspectorate name, not an address.
                values[i, 1] = item.InspectorateName;

                values[i, 2] = item.TotalCount;
                values[i, 3] = item.TrailerCount;
                values[i, 4] = item.CarCount;
                values[i, 5] = item.TractorCount;
                // As in the brief address report, Other comes before Agricultural in columns 7 and
                // 8.
                values[i, 6] = item.RoadBuildingCount;
                values[i, 7] = item.OtherCount;
                values[i, 8] = item.AgriculturalCount;
            }
            // Data starts at row 6, so N items fill rows 6 to N + 5.
            ExcelHelper.SetCellValues(excelSheet, 6, 1, (items.Count + 6 - 1), 9, values);
            // The table range includes one row past the data.
            ExcelHelper.MakeTableAtRange(excelSheet, 6, 1, (items.Count + 6), 9, false, true);
            // The sum row covers count columns 3 to 9, starting from data row 6.
            ExcelHelper.SetSummRow(excelSheet, 6, items.Count, 9, 3, 9);
            // Возвращаем настройки Excel в первоначальное состояние.
            if (oldRefStyle != null)
                ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldRefStyle;

            // Release is the last step, after the reference style has been put back.
            ExcelHelper.ReleaseExcel(excelApp, excelXlc);
        }

        /// <summary>
        /// Вывод в Excel отчета о машинах по инспекциям (детализированный)
        /// </summary>
        /// <param name="inspectorate_Id">ID инспекции</param>
        /// <param name="reportDate">По состоянию на</param>
        /// <param name="inspectorateName">Имя инспекции</param>
        public static void PrintReportCarByInspectorateDetailed(long? inspectorate_Id, DateTime? reportDate, string templatesType, string inspectorateName = null)
        {
            // Uses the same ReportCarByInspectorate query as the brief version, but writes all 24
            // columns of each item.
            var items = new CarReportDAO(new UnitOfWork()).ReportCarByInspectorate(inspectorate_Id, reportDate);
            // Check the count of rows
            // Excel can handle up to 1,048,576 rows, but it has residual safety margin
            if (items.Count > 64000)
            {
                MdiManager.ShowMessage(String.Format("Найдено {0} позиций, что превышает максимальное количество строк в Excel.", items.Count), "Ошибка", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            object excelApp = null;
            object excelXlc = null;
            object excelSheet = null;
            object oldRefStyle = null;

            excelApp = ExcelHelper.OpenWorkbook();
            if (excelApp != null)
                oldRefStyle = ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle;
            // Loads this report's own template; GetXlc may replace excelApp through the ref
            // argument.
            excelXlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByInspectorateDetailed, ref excelApp);

            // Type "2" without a template throws under IsService and otherwise returns with
            // nothing written.
            if (templatesType == "2" && excelXlc == null)
            {
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                else
                {
                    return;
                }
            }
            excelSheet = ExcelHelper.GetSheet(excelXlc, 1);


            // The title text marks the detailed version; the date rule is the same.
            ExcelHelper.SetCell(excelSheet, 1, 1, String.Format("{0} от {1:dd.MM.yyyy}", "Отчет о машинах по инспекциям подробный", reportDate ?? DateTime.Today));
            ExcelHelper.SetCell(excelSheet, 2, 1, inspectorateName ?? Current.Inspectorate.Name);

            // One row per item in the 24-column layout, without the four-row grouping of the
            // owner-group report.
            object[,] values = new object[items.Count, 24];    // Create array
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                values[i, 0] = item.InspectorateCode;
                // Column 1 is the inspectorate name.
                values[i, 1] = item.InspectorateName;

                // The column mapping is identical to the detailed address report.
                values[i, 2] = item.TotalCount;
                values[i, 3] = item.TrailerCount;
                values[i, 4] = item.CarCount;
                values[i, 5] = item.TractorCount;
                values[i, 6] = item.TractorTractorWheeledCount;
                values[i, 7] = item.TractorTractorCaterpillarCount;
                values[i, 8] = item.TractorMiniTractorCount;
                values[i, 9] = item.RoadBuildingCount;
                values[i, 10] = item.RoadBuildingRoadBuildingCount;
                values[i, 11] = item.RoadBuildingIndustrialCount;
                values[i, 12] = item.AgriculturalCount;
                values[i, 13] = item.AgriculturalGrainCombineCount;
                values[i, 14] = item.AgriculturalFoodCombineCount;
                values[i, 15] = item.AgriculturalOtherCombineCount;
                values[i, 16] = item.AgriculturalMowCount;
                values[i, 17] = item.OtherCount;
                values[i, 18] = item.OtherAutoloaderCount;
                values[i, 19] = item.OtherKvadroCount;
                values[i, 20] = item.OtherMotoCount;
                values[i, 21] = item.OtherSnowmobileCount;
                values[i, 22] = item.OtherSelfmadeCount;
                values[i, 23] = item.OtherOtherCount;
            }
            // Data starts at row 7, so N items fill rows 7 to N + 6.
            ExcelHelper.SetCellValues(excelSheet, 7, 1, (items.Count + 7 - 1), 24, values);
            // The table range reaches one row past the data.
            ExcelHelper.MakeTableAtRange(excelSheet, 7, 1, (items.Count + 7), 24, false, true);
            // The sum row covers count columns 3 to 24, starting from data row 7.
            ExcelHelper.SetSummRow(excelSheet, 7, items.Count, 24, 3, 24);

            // Возвращаем настройки Excel в первоначальное состояние.
            if (oldRefStyle != null)
                ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldRefStyle;

            // Release is the last step, after the reference style has been put back.
            ExcelHelper.ReleaseExcel(excelApp, excelXlc);
        }
    }
}
