/*
 * Builds Excel reports about registered vehicles: counts by make, counts by name, privately owned
 * vehicles grouped by owner, vehicles that failed technical inspection grouped by owner, and
 * reissued plate numbers. Each Print method loads rows through a DAO with a fresh UnitOfWork and
 * opens Excel through ExcelHelper. It then saves the application's reference style, loads a
 * template workbook, writes header cells and a block of values starting at sheet row 8, restores
 * the reference style and releases Excel. The two owner-grouped reports build one object[,] with
 * the Concat extension, record where each owner block starts, and call SetFormatHead for each
 * block after the values are written. When templatesType is "2" and no template workbook comes
 * back, a method throws in service mode and otherwise returns without writing anything.
 */
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data.Domain.Reports;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI.CarReferences;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using Microsoft.Office.Interop.Excel;
using IS.DaldeNia.Core.Data.Consts;
using System;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        //отчет по маркам машин
        public static void PrintMarkReport(long? inspectorate_id, DateTime? reportDate, string personGroupName, string activityTypeName, string templatesType)
        {
            //информация о департаменте
            Platform.Core.Data.Inspectorate clInspectorate = null;
            // The inspectorate is looked up only when an id is given; with a null id
            // clInspectorate stays null and row 2 keeps whatever the template holds.
            if (inspectorate_id != null) 
                clInspectorate = new InspectorateDAO(new UnitOfWork()).GetById(inspectorate_id.Value);

            // The same filters go to the DAO, and the rows are written below in the order they are
            // returned.
            List<MarkReportView> lstStatus = new MarkReportDAO(new UnitOfWork()).GetReport(inspectorate_id, reportDate, personGroupName, activityTypeName);

            object excel = null;
            object wb = null;
            object ws = null;
            object referenceStyle = null;
            
            // The reference style is read only when an application object came back, and it is
            // restored before release, so the user's A1 or R1C1 setting is left as it was found.
            excel = ExcelHelper.OpenWorkbook();
            if (excel != null)
                referenceStyle = ((Microsoft.Office.Interop.Excel.Application)excel).ReferenceStyle;
            
            // GetXlc receives excel by ref, so the call can replace the application object that is
            // later used to restore the reference style and to release Excel.
            wb = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarMark, ref excel);
            // Only template type "2" gets this check: in service mode a missing template is an
            // error, otherwise the report is skipped without a message.
            if (templatesType == "2" && wb == null) 
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            int pageIndex = 1;
            ws = ExcelHelper.GetSheet(wb, pageIndex);
            
            // A missing report date falls back to today in the title, while the DAO already
            // received the date as passed, null included.
            ExcelHelper.SetCell(ws, 1, 1, string.Format("{0} от {1:dd.MM.yyyy}", "Отчет по маркам машин", reportDate ?? DateTime.Today));
            if (clInspectorate != null)
                ExcelHelper.SetCell(ws, 2, 1, clInspectorate.Name);
            ExcelHelper.SetCell(ws, 3, 1, string.Format("На группу лиц: {0}", personGroupName));
            ExcelHelper.SetCell(ws, 4, 1, string.Format("Вид активности лиц: {0}", activityTypeName));

            // One row per item and five columns: running number from 1, name, make, years, count.
            object[,] values = new object[lstStatus.Count, 5];
            for (int i = 0; i < lstStatus.Count; i++)
            {
                MarkReportView item = lstStatus[i];
                values[i, 0] = (i + 1);
                values[i, 1] = item.CarName;
                values[i, 2] = item.Mark;
                values[i, 3] = item.Years;
                values[i, 4] = item.Count;
             }
            // The data fills rows 8 through Count + 7; for example, 3 items fill rows 8 to 10 in
            // columns 1 to 5.
            ExcelHelper.SetCellValues(ws, 8, 1, lstStatus.Count + 8 - 1, 5, values);
            // The table range ends at Count + 8, one row below the last data row, so with 3 items
            // it spans rows 8 to 11; SetSummRow then gets the same start row and item count.
            ExcelHelper.MakeTableAtRange(ws, 8, 1, lstStatus.Count + 8, 5, false);
            ExcelHelper.SetSummRow(ws, 8, lstStatus.Count, 5, 5, 5);

            if (referenceStyle != null)
                ((Application)excel).ReferenceStyle = (XlReferenceStyle)referenceStyle;

            // ReleaseExcel is given the application and the workbook; the worksheet reference is
            // not passed.
            ExcelHelper.ReleaseExcel(excel, wb, null, null);
        }

        //отчет по наименованиям машин
        public static void PrinCarNameReport(long? inspectorate_id, DateTime? reportDate, string personGroupName, string activityTypeName, string templatesType)
        {
            //информация о департаменте
            Platform.Core.Data.Inspectorate clInspectorate = null;
            if (inspectorate_id != null)
                clInspectorate = new InspectorateDAO(new UnitOfWork()).GetById(inspectorate_id.Value);

            List<CarNameReportView> lstStatus = new CarNameReportDAO(new UnitOfWork()).GetReport(inspectorate_id, reportDate, personGroupName, activityTypeName);
            // The size check runs before Excel is opened, so an oversized result only shows an
            // error message and no workbook is created.
            if (lstStatus.Count > 64000)
            {
                MdiManager.ShowMessage(string.Format("Найдено {0} позиций, что превышает максимальное количество строк в Excel.", lstStatus.Count), "Ошибка", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }
            object excel = null;
            object wb = null;
            object ws = null;
            object referenceStyle = null;

            excel = ExcelHelper.OpenWorkbook();
            if (excel != null)
                referenceStyle = ((Microsoft.Office.Interop.Excel.Application)excel).ReferenceStyle;

            wb = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarName, ref excel);
            if (templatesType == "2" && wb == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            int pageIndex = 1;
            ws = ExcelHelper.GetSheet(wb, pageIndex);

            ExcelHelper.SetCell(ws, 1, 1, string.Format("{0} от {1:dd.MM.yyyy}", "Отчет по наименованиям машин", reportDate ?? DateTime.Today));
            if (clInspectorate != null)
                ExcelHelper.SetCell(ws, 2, 1, clInspectorate.Name);
            ExcelHelper.SetCell(ws, 3, 1, string.Format("На группу лиц: {0}", personGroupName));
            ExcelHelper.SetCell(ws, 4, 1, string.Format("Вид активности лиц: {0}", activityTypeName));

            // Same layout as the make report without the make column, so four columns: number,
            // name, years, count.
            object[,] values = new object[lstStatus.Count, 4];
            for (int i = 0; i < lstStatus.Count; i++)
            {
                CarNameReportView item = lstStatus[i];
                values[i, 0] = (i + 1);
                values[i, 1] = item.CarName;
                values[i, 2] = item.Years;
                values[i, 3] = item.Count;
            }
            ExcelHelper.SetCellValues(ws, 8, 1, lstStatus.Count + 8 - 1, 4, values);
            ExcelHelper.MakeTableAtRange(ws, 8, 1, lstStatus.Count + 8, 4, false);
            // The column arguments are 4 here, where the make report passes 5, matching the
            // narrower table.
            ExcelHelper.SetSummRow(ws, 8, lstStatus.Count, 4, 4, 4);

            if (referenceStyle != null)
                ((Application)excel).ReferenceStyle = (XlReferenceStyle)referenceStyle;

            ExcelHelper.ReleaseExcel(excel, wb, null, null);
        }
        
        /// <summary>
        /// Lists privately owned vehicles registered up to endDate, optionally within one OKTMO
        /// code, as two owner header rows followed by one nine-column row per vehicle.
        /// </summary>
        public static void PrintReportCarByOkato_Physical(long? inspectorate_id, DateTime? endDate, string okatoCode, bool removeCommas, string templatesType)
        {
            //информация о департаменте
            Platform.Core.Data.Inspectorate clInspectorate = null;
            if (inspectorate_id != null) 
                clInspectorate = new InspectorateDAO(new UnitOfWork()).GetById(inspectorate_id.Value);
            
            //загрузка данных
            var lstStatus = new CarByOkatoPhysicalReportDAO(new UnitOfWork()).GetReport(inspectorate_id, endDate, okatoCode);
            var stat = string.Format("Отчет по наличию зарегистрированной техники у частных владельцев {0} на {1:dd.MM.yyyy}", okatoCode != "" ? "по ОКТМО " + okatoCode : "", endDate);

            object excel = null;
            object wb = null;
            object ws = null;
            object referenceStyle = null;

            excel = ExcelHelper.OpenWorkbook();
            if (excel != null)
                referenceStyle = ((Microsoft.Office.Interop.Excel.Application)excel).ReferenceStyle;

            wb = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByOkato_Physical, ref excel);
            if (templatesType == "2" && wb == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            int pageIndex = 1;
            ws = ExcelHelper.GetSheet(wb, pageIndex);

            // With a code, the code goes to row 3 and the date to row 4; without one, the date
            // moves up to row 3. Both rows are bolded afterwards in either case.
            if (okatoCode != "")
            {
                ExcelHelper.SetCell(ws, 3, 1, string.Format("по ОКТМО {0}", okatoCode));
                ExcelHelper.SetCell(ws, 4, 1, string.Format("на {0:dd.MM.yyyy}г.", endDate));
            }
            else
                ExcelHelper.SetCell(ws, 3, 1, string.Format("на {0:dd.MM.yyyy}г.", endDate));

            ExcelHelper.SetCellBold(ws, 3, 1);
            ExcelHelper.SetCellBold(ws, 4, 1);

            //отрисовка шаблонаE3.1_1
            var LastRowForDelete = new List<int>();
            // Values are written from row startRow + 6, which is sheet row 8, and the same sum is
            // passed to SetFormatHead so that block offsets map onto sheet rows.
            const int startRow = 2; //начальная строка
            var vLinenumber = 1;  // счетчик по порядку

            //Основной блок
            var mc = from s in lstStatus
                     //#1 Группировка по имя собственника, адрес собственника
                     group new object[]
                           {
                               vLinenumber++,
                               s.RegistrationDate.HasValue ? s.RegistrationDate.Value.ToShortDateString() : "",
                               s.CarName,
                               s.IssueYear,
                               s.FactoryNumber,
                               s.EngineNumber,
                               s.Svr,
                               s.Psm,
                               s.Grz
                           } by new { s.PersonName, s.Address };
            // The grouping query runs once, when the foreach below enumerates it, so vLinenumber
            // is incremented in the order of lstStatus. A vehicle's number therefore reflects its
            // position in the loaded list, not its position within its owner block. objsum starts
            // empty with nine columns so that the first Concat has a matching column count.
            object[,] objsum = new object[0, 9];
            foreach (var v1 in mc)
            {
                // The current row count of objsum is the zero-based offset of this owner's first
                // header row. For example, if the first owner has two vehicles, offsets 0 and 4
                // are recorded for the first two owners.
                LastRowForDelete.Add(objsum.GetLength(0));
                // Two header rows per owner: the label goes in column 2, the value in column 3,
                // and the remaining columns are blank. The address passes through RemoveCommas
                // with the removeCommas flag.
                object[,] objowwer = new object[,]
                {
                    {
                        "", "Владелец", v1.Key.PersonName, "","","","","",""
                    },
                    {
                        "", "Адрес", v1.Key.Address.RemoveCommas(removeCommas), "","","","","",""
                    }
                };
                objsum = objsum.Concat(objowwer);
                // Copies the nine fields of each grouped entry into one row of a rectangular array
                // so it can be appended below the owner rows.
                object[,] ws2 = new object[v1.Count(), 9];
                for (var i = 0; i < v1.Count(); i++)
                {
                    ws2[i, 0] = v1.ToArray()[i][0];
                    ws2[i, 1] = v1.ToArray()[i][1];
                    ws2[i, 2] = v1.ToArray()[i][2];
                    ws2[i, 3] = v1.ToArray()[i][3];
                    ws2[i, 4] = v1.ToArray()[i][4];
                    ws2[i, 5] = v1.ToArray()[i][5];
                    ws2[i, 6] = v1.ToArray()[i][6];
                    ws2[i, 7] = v1.ToArray()[i][7];
                    ws2[i, 8] = v1.ToArray()[i][8];
                }
                objsum = objsum.Concat(ws2);
            }
            // This overload takes only the top-left cell; the extent comes from objsum itself.
            ExcelHelper.SetCellValues(ws, startRow + 6, 1, objsum);
            //оформление заголовков владельцев
            ((_Application)excel).DisplayAlerts = false;
            // Alerts were switched off just above so that Excel does not prompt while
            // SetFormatHead merges cells; they are switched back on once every block is formatted.
            foreach (int l in LastRowForDelete)
            {
                // The owner row lands at sheet row l + 8, so offsets 0 and 4 put the header pairs
                // at rows 8 and 12.
                SetFormatHead(ws, l, 6 + startRow, 9, 3);
            }
            ((_Application)excel).DisplayAlerts = true;

            //закрываем файл
            if (referenceStyle != null)
                ((Application)excel).ReferenceStyle = (XlReferenceStyle)referenceStyle;

            ExcelHelper.ReleaseExcel(excel, wb, null, null);
        }

        //задать формат
        public static void SetFormatHead(object sheet, int row, int startRow, int columnCount, int firstMergeColumn)
        {
            // row is a block offset and startRow is the sheet row where the block was written. The
            // owner row is row + startRow, the address row is the next one, and the border goes on
            // the row just above the owner row.
            ExcelHelper.SetRangeBorder(sheet, row + startRow - 1, 1, row + startRow - 1, columnCount, 0, 0, 0, 1);
            // Column 2 is made bold at size 8 and column 3 italic at size 8 on both header rows;
            // in the nine-column layout these hold the label and the value.
            ExcelHelper.SetCellFontSize(sheet, row + startRow, 2, 8);
            ExcelHelper.SetCellBold(sheet, row + startRow, 2);
            // MergeCells takes column then row, unlike the row-then-column order of the other
            // helpers here. Columns firstMergeColumn through columnCount are merged on the owner
            // row, then the same is done for the address row.
            ExcelHelper.MergeCells(sheet, firstMergeColumn, row + startRow, columnCount, row + startRow);
            ExcelHelper.SetCellItalic(sheet, row + startRow, 3);
            ExcelHelper.SetCellFontSize(sheet, row + startRow, 3, 8);
            ExcelHelper.SetCellFontSize(sheet, row + startRow + 1, 2, 8);
            ExcelHelper.SetCellBold(sheet, row + startRow + 1, 2);
            // Only the address row gets an explicit height of 15.
            ExcelHelper.SetCellHeight(sheet, row + startRow + 1, 2, 15);
            ExcelHelper.MergeCells(sheet, firstMergeColumn, row + startRow + 1, columnCount, row + startRow + 1);
            ExcelHelper.SetCellItalic(sheet, row + startRow + 1, 3);
            ExcelHelper.SetCellFontSize(sheet, row + startRow + 1, 3, 8);
        }

        /// <summary>
        /// concat two multidimensional arrays
        /// </summary>
        public static object[,] Concat(this object[,] x, object[,] y)
        {
            // A null on either side returns the other array as it is, with nothing copied.
            if (x == null) return y;
            if (y == null) return x;
            // The row count is the sum of both arrays; the column count is taken from x alone.
            var rtn = new object[x.GetLength(0) + y.GetLength(0), x.GetLength(1)];
            // Array.Copy treats a rectangular array as a flat row-major sequence, so copying x
            // whole and then y at flat offset x.Length appends y's rows below x's. For a 2×9 x and
            // a 3×9 y, the result is 5×9, and y starts at flat index 18, which is row 2.
            Array.Copy(x, rtn, x.Length);
            Array.Copy(y, 0, rtn, x.Length, y.Length);
            return rtn;
        }

        /// <summary>
        /// отчет по технике с просроченным ТО (E3.2)
        /// </summary>
        public static void PrintReportCarByOkatoWithFailedCheckup(long? inspectorate_id, DateTime? startDate, DateTime? endDate, string okatoCode, bool removeCommas, string templatesType)
        {
            Platform.Core.Data.Inspectorate clInspectorate = null;
            if (inspectorate_id != null) 
                clInspectorate = new InspectorateDAO(new UnitOfWork()).GetById(inspectorate_id.Value);

            //загрузка данных
            var lstStatus = new CarByOkatoWithFailedCheckupReportDAO(new UnitOfWork()).GetReport(inspectorate_id, startDate, endDate, okatoCode);

            string reportHeader =
                String.Format("Список техники, не прошедшей ТО за период с {0:dd.MM.yyyy}г. по {1:dd.MM.yyyy}г. {2} {3} {0}",
                    startDate, endDate, clInspectorate != null ? clInspectorate.LongPrintName : "",
                    okatoCode != "" ? ", ОКТМО=" + okatoCode : "");

            object excel = null;
            object wb = null;
            object ws = null;
            object referenceStyle = null;

            excel = ExcelHelper.OpenWorkbook();
            if (excel != null)
                referenceStyle = ((Microsoft.Office.Interop.Excel.Application)excel).ReferenceStyle;

            wb = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByOkatoWithFailedCheckup, ref excel);
            if (templatesType == "2" && wb == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            int pageIndex = 1;
            ws = ExcelHelper.GetSheet(wb, pageIndex);

            ExcelHelper.SetCell(ws, 3, 1, string.Format("за период c {0:dd.MM.yyyy}г. по {1:dd.MM.yyyy}г.", startDate, endDate));
            // Row 4 shows the inspectorate's long print name when one was found and the OKTMO code
            // when it is not empty; either part can be blank.
            ExcelHelper.SetCell(ws, 4, 1, string.Format("{0} {1}", clInspectorate != null ? clInspectorate.LongPrintName : "", okatoCode != "" ? " ОКТМО =" + okatoCode : ""));

            ExcelHelper.SetCellBold(ws, 3, 1);
            ExcelHelper.SetCellBold(ws, 4, 1);

            //отрисовка шаблона E3.1_1
            var LastRowForDelete = new List<int>();
            // Values are written from startRow + 5, again sheet row 8, and the same sum is passed
            // to SetFormatHead.
            const int startRow = 3; //начальная строка
            var vLinenumber = 1;  // счетчик по порядку

            //Основной блок
            var mc = from s in lstStatus
                     //#1 Группировка по имя собственника, адрес собственника
                     group s by new { s.PersonName, s.Address };
            // Five columns: the owner header rows put the label in column 1 and the value in
            // column 2.
            object[,] objsum = new object[0, 5];
            foreach (var v1 in mc)
            {
                LastRowForDelete.Add(objsum.GetLength(0));
                object[,] objowwer = new object[,]
                {
                    {
                        "Владелец", v1.Key.PersonName, "","",""
                    },
                    {
                        "Адрес", v1.Key.Address.RemoveCommas(removeCommas), "","",""
                    }
                };

                objsum = objsum.Concat(objowwer);
                object[,] ws2 = new object[v1.Count(), 5];
                // Unlike the private-owner report, the running number is assigned here while the
                // rows are filled, so numbering runs continuously across owner blocks in group
                // order.
                for (var i = 0; i < v1.Count(); i++)
                {
                    ws2[i, 0] = vLinenumber++;
                    ws2[i, 1] = v1.ElementAt(i).CarName;
                    ws2[i, 2] = v1.ElementAt(i).EngineNumber;
                    ws2[i, 3] = v1.ElementAt(i).FactoryNumber;
                    ws2[i, 4] = v1.ElementAt(i).Grz;
                }
                objsum = objsum.Concat(ws2);
            }
            ExcelHelper.SetCellValues(ws, startRow + 5, 1, objsum);
            //оформление заголовков владельцев
            ((_Application)excel).DisplayAlerts = false;
            foreach (int l in LastRowForDelete)
            {
                // Merging spans columns 2 to 5 on both header rows of each block.
                SetFormatHead(ws, l, 5 + startRow, 5, 2);
            }
            ((_Application)excel).DisplayAlerts = true;

            //закрываем файл
            if (referenceStyle != null)
                ((Application)excel).ReferenceStyle = (XlReferenceStyle)referenceStyle;

            ExcelHelper.ReleaseExcel(excel, wb, null, null);
        }

        /// <summary>
        /// Отчет по повторно выданным ГРЗ
        /// </summary>
        public static void PrintReissuedGRZ(long? inspectorate_id, DateTime beginDate, DateTime endDate, string templatesType)
        {
            Platform.Core.Data.Inspectorate inspectorate = null;
            if (inspectorate_id != null)
                inspectorate = new InspectorateDAO(new UnitOfWork()).GetById(inspectorate_id.Value);

            //загрузка данных
            var dataList = new CarOperationDAO(new UnitOfWork()).GetReissueGRZOperation(inspectorate_id, beginDate, endDate);
            // As in the name report, an oversized result stops before Excel is opened.
            if (dataList.Count > 64000)
            {
                MdiManager.ShowMessage(string.Format("Найдено {0} позиций, что превышает максимальное количество строк в Excel.", dataList.Count), "Ошибка", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }
            

            object excel = null;
            object wb = null;
            object ws = null;
            object referenceStyle = null;

            excel = ExcelHelper.OpenWorkbook();
            if (excel != null)
                referenceStyle = ((Microsoft.Office.Interop.Excel.Application) excel).ReferenceStyle;

            wb = ExcelHelper.GetXlc(ReportTemplateConsts.ReissuedGRZ, ref excel);

            if (templatesType == "2" && wb == null)
            {
                if(ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }

            // Both dates are required parameters here, so the title needs no fallback to today.
            const int pageIndex1 = 1;
            ws = ExcelHelper.GetSheet(wb, pageIndex1);
            
            ExcelHelper.SetCell(ws, 1, 1, string.Format("{0} за период от {1:dd.MM.yyyy} до {2:dd.MM.yyyy}", "Отчет по повторно выданным ГРЗ", beginDate, endDate));
            if (inspectorate != null)
                ExcelHelper.SetCell(ws, 2, 1, inspectorate.Name);

            // Ten columns per row, from the running number through the reissue value; this report
            // has no owner grouping and no SetSummRow call.
            object[,] values = new object[dataList.Count, 10];

            for (int i = 0; i < dataList.Count; i++)
            {
                var item = dataList[i];
                values[i, 0] = (i + 1);
                values[i, 1] = item.OperationDate.ToShortDateString();
                values[i, 2] = item.InspectorateCode;
                values[i, 3] = item.InspectorFullName;
                // Appending a space always yields a string, even when CarNumber is null.
                values[i, 4] = item.CarNumber + " ";
                values[i, 5] = item.OperationTypeName;
                values[i, 6] = item.SvrSerieNumber;
                values[i, 7] = item.PersonName;
                values[i, 8] = item.PersonGroupName;
                values[i, 9] = item.ReissueGRZ;
            }
            // The data fills rows 8 to Count + 7, and the table range again extends one row
            // further.
            ExcelHelper.SetCellValues(ws, 8, 1, dataList.Count + 8 - 1, 10, values);
            ExcelHelper.MakeTableAtRange(ws, 8, 1, dataList.Count + 8, 10, false);
                        
            if (referenceStyle != null)
                ((Application)excel).ReferenceStyle = (XlReferenceStyle)referenceStyle;

            ExcelHelper.ReleaseExcel(excel, wb, null, null);
        }
    }
}
