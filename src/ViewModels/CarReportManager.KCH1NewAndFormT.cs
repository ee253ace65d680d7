/*
 * Fills Excel report templates through Office interop. Two methods load KCH1 figures from
 * CarReportDAO and write them into fixed rows of sheet 1, taking each record's column from its
 * PositionNumber. The third builds form T by pasting a block of template rows from sheet 1 onto
 * sheet 2 once per car and filling its tags. Every method opens Excel through ExcelHelper, saves
 * the application's ReferenceStyle, loads a template, fills it, then restores ReferenceStyle
 * before ReleaseExcel. If the template fails to load and templatesType is "2", a service run
 * throws and any other run returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.Common;
using Microsoft.Office.Interop.Excel;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        public static void PrintReportKCH1New(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate, string templatesType)
        {
            // The unit of work is disposed when the using block ends, after ReleaseExcel has run.
            using (UnitOfWork unitOfWork = new UnitOfWork(false))
            {
                CarReportDAO dao = new CarReportDAO(unitOfWork);
                List<ReportKCH1View> tmp = dao.ReportKCH1New(inspectorate_Id, beginDate, endDate);

                object xlApp = null;
                object xlc = null;
                object xlsheet1 = null;
                object referenceStyle = null;

                // ReferenceStyle is read before the template loads so the value can be put back at
                // the end of the method.
                xlApp = ExcelHelper.OpenWorkbook();
                if (xlApp != null)
                    referenceStyle = ((Microsoft.Office.Interop.Excel.Application)xlApp).ReferenceStyle;

                xlc = ExcelHelper.GetXlc(IS.DaldeNia.Core.Data.Consts.ReportTemplateConsts.ReportKCH1New, ref xlApp);
                if (xlc == null)
                {
                    // For any templatesType other than "2", the nested ifs do nothing and
                    // execution carries on to GetSheet with xlc still null.
                    if (templatesType == "2")
                        if (ExcelHelper.IsService)
                            throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                        else
                            return;
                }

                xlsheet1 = ExcelHelper.GetSheet(xlc, 1);

                // The two queries differ only in their last flag, false or true. Their PersonCount
                // values go into cells (8,5) and (9,3).
                ReportKCH1View carPersonAll = dao.ReportKCH1NewSubPerson(inspectorate_Id, beginDate, endDate, 0, false);
                ReportKCH1View carPersonRepeatable = dao.ReportKCH1NewSubPerson(inspectorate_Id, beginDate, endDate, 0, true);
                ExcelHelper.SetCell(xlsheet1, 8, 5, carPersonAll.PersonCount.ToString());
                ExcelHelper.SetCell(xlsheet1, 9, 3, carPersonRepeatable.PersonCount.ToString());
                
                // PositionNumber picks the column, and Row1 to Row10 fill rows 18–23 and 25–28,
                // with row 24 left untouched. For example, a record with PositionNumber 4 writes
                // Row1 to cell (18,4) and Row10 to (28,4).
                for (int i = 0; i < tmp.Count; i++)
                {
                    ReportKCH1View z = tmp[i];
                    ExcelHelper.SetCell(xlsheet1, 18, (int)z.PositionNumber, z.Row1.ToString());
                    ExcelHelper.SetCell(xlsheet1, 19, (int)z.PositionNumber, z.Row2.ToString());
                    ExcelHelper.SetCell(xlsheet1, 20, (int)z.PositionNumber, z.Row3.ToString());
                    ExcelHelper.SetCell(xlsheet1, 21, (int)z.PositionNumber, z.Row4.ToString());
                    ExcelHelper.SetCell(xlsheet1, 22, (int)z.PositionNumber, z.Row5.ToString());
                    ExcelHelper.SetCell(xlsheet1, 23, (int)z.PositionNumber, z.Row6.ToString());
                    ExcelHelper.SetCell(xlsheet1, 25, (int)z.PositionNumber, z.Row7.ToString());
                    ExcelHelper.SetCell(xlsheet1, 26, (int)z.PositionNumber, z.Row8.ToString());
                    ExcelHelper.SetCell(xlsheet1, 27, (int)z.PositionNumber, z.Row9.ToString());
                    ExcelHelper.SetCell(xlsheet1, 28, (int)z.PositionNumber, z.Row10.ToString());
                }

                // Restoring ReferenceStyle must come before ReleaseExcel, while xlApp is still
                // usable.
                if (referenceStyle != null)
                    ((Microsoft.Office.Interop.Excel.Application)xlApp).ReferenceStyle = (XlReferenceStyle)referenceStyle;

                ExcelHelper.ReleaseExcel(xlApp, xlc);
            }
        }

        /// <summary>
        /// Works like PrintReportKCH1New against the detailed template, which has a header block,
        /// so every data row sits one row lower.
        /// </summary>
        public static void PrintReportKCH1NewDetailed(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate, string templatesType, string inspectorateName = null, string regionName = null)
        {
            using (UnitOfWork unitOfWork = new UnitOfWork(false))
            {
                CarReportDAO dao = new CarReportDAO(unitOfWork);
                List<ReportKCH1View> tmp = dao.ReportKCH1NewDetailed(inspectorate_Id, beginDate, endDate);

                object xlApp = null;
                object xlc = null;
                object xlsheet1 = null;
                object referenceStyle = null;

                xlApp = ExcelHelper.OpenWorkbook();
                if (xlApp != null)
                    referenceStyle = ((Microsoft.Office.Interop.Excel.Application)xlApp).ReferenceStyle;

                xlc = ExcelHelper.GetXlc(IS.DaldeNia.Core.Data.Consts.ReportTemplateConsts.ReportKCH1NewDetailed, ref xlApp);
                if (xlc == null)
                {
                    if (templatesType == "2")
                        if (ExcelHelper.IsService)
                            throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                        else
                            return;
                }

                xlsheet1 = ExcelHelper.GetSheet(xlc, 1);

                //Подставляем наименование инспекции и регион
                ExcelHelper.SetCell(xlsheet1, 3, 1, inspectorateName != null ? inspectorateName : IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Name);
                // When regionName is null, the current session's region name is used, in the same
                // way the line above falls back for the inspectorate.
                ExcelHelper.SetCell(xlsheet1, 4, 1, regionName != null ? regionName : IS.DaldeNia.Platform.DAL.Common.Current.Region.Name);

                // The year comes from the system clock, not from beginDate or endDate.
                ExcelHelper.SetCell(xlsheet1, 5, 1, DateTime.Now.Year + " год");

                // The three queries differ only in their two trailing flags: (true,false),
                // (false,true) and (false,false).
                ReportKCH1View carPersonAll = dao.ReportKCH1NewDetailedSubPerson(inspectorate_Id, beginDate, endDate, 0, true, false);
                ReportKCH1View carPersonRepeatable = dao.ReportKCH1NewDetailedSubPerson(inspectorate_Id, beginDate, endDate, 0, false, true);
                ReportKCH1View carPersonPrevDigit = dao.ReportKCH1NewDetailedSubPerson(inspectorate_Id, beginDate, endDate, 0, false, false);
                // Cell (12,3) gets the sum of all three counts, and cell (13,3) gets the first
                // count alone. For example, counts 5, 2 and 3 give 10 and 5.
                int? carPersonAllCount = (carPersonAll.PersonCount + carPersonRepeatable.PersonCount + carPersonPrevDigit.PersonCount);
                int? carPersonRepeatableCount = carPersonAll.PersonCount;
                ExcelHelper.SetCell(xlsheet1, 12, 3, carPersonAllCount.ToString());
                ExcelHelper.SetCell(xlsheet1, 13, 3, carPersonRepeatableCount.ToString());

                // Rows 19–24 take Row1–Row6 and rows 26–29 take Row7–Row10, with row 25 skipped.
                // Row 30 receives Row1 again, so it matches row 19.
                for (int i = 0; i < tmp.Count; i++)
                {
                    ReportKCH1View z = tmp[i];
                    ExcelHelper.SetCell(xlsheet1, 19, (int)z.PositionNumber, z.Row1.ToString());
                    ExcelHelper.SetCell(xlsheet1, 20, (int)z.PositionNumber, z.Row2.ToString());
                    ExcelHelper.SetCell(xlsheet1, 21, (int)z.PositionNumber, z.Row3.ToString());
                    ExcelHelper.SetCell(xlsheet1, 22, (int)z.PositionNumber, z.Row4.ToString());
                    ExcelHelper.SetCell(xlsheet1, 23, (int)z.PositionNumber, z.Row5.ToString());
                    ExcelHelper.SetCell(xlsheet1, 24, (int)z.PositionNumber, z.Row6.ToString());
                    ExcelHelper.SetCell(xlsheet1, 26, (int)z.PositionNumber, z.Row7.ToString());
                    ExcelHelper.SetCell(xlsheet1, 27, (int)z.PositionNumber, z.Row8.ToString());
                    ExcelHelper.SetCell(xlsheet1, 28, (int)z.PositionNumber, z.Row9.ToString());
                    ExcelHelper.SetCell(xlsheet1, 29, (int)z.PositionNumber, z.Row10.ToString());
                    ExcelHelper.SetCell(xlsheet1, 30, (int)z.PositionNumber, z.Row1.ToString());
                }

                if (referenceStyle != null)
                    ((Microsoft.Office.Interop.Excel.Application)xlApp).ReferenceStyle = (XlReferenceStyle)referenceStyle;

                ExcelHelper.ReleaseExcel(xlApp, xlc);
            }
        }

        /// <summary>
        /// Builds one form T block per car on sheet 2 of the FormT template. Blocks are stacked
        /// vertically, each copied from the template rows above the end-of-page marker on sheet 1.
        /// </summary>
        public static void PrintReportFormT(bool isPhysical, List<CarImnsView> carList, Imns imns, string inspectorateShortPrintName, string inspectorateOGRN, string inspectorateINN, string inspectorateKPP,
            string inspectoratePhoneNumber, string inspectorateAddress, string templatesType)
        {
            // inspectorateKPP is trimmed before it is written. A null value throws here, before
            // Excel is opened.
            inspectorateKPP = inspectorateKPP.Trim();
            // The time is captured once, so every block shows the same current date.
            var now = DateTime.Now;

            // Only tags with this prefix are collected from the template, so isPhysical decides
            // which set of per-car fields is filled.
            string sheet1Tag = isPhysical ? "<F#" : "<U#";

            // Sorting happens before the loop rewrites OperationDate, so the order uses the dates
            // the items arrived with.
            carList = carList.OrderBy(x => x.IssuedGrz).ThenBy(x => x.OperationDate).ThenBy(x => x.OperationTypeForSort).ToList();
            object xlApp = null;
            object xlc = null;
            Worksheet xlsheet1 = null;
            Worksheet xlsheet2 = null;
            object referenceStyle = null;

            // The interop Application cast happens here, and its result is stored as object like
            // the other handles.
            xlApp = (Microsoft.Office.Interop.Excel.Application)ExcelHelper.OpenWorkbook();
            if (xlApp != null)
                referenceStyle = ((Microsoft.Office.Interop.Excel.Application)xlApp).ReferenceStyle;
            //получаем Excel-шаблон
            xlc = ExcelHelper.GetXlc(ReportTemplateConsts.FormT, ref xlApp);
            if (xlc == null)
            {
                if (templatesType == "2")
                    if (ExcelHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    else
                        return;
            }
            //получаем лист с шаблонами и лист заполнения
            xlsheet1 = (Worksheet)ExcelHelper.GetSheet(xlc, 1);
            // Sheet 1 serves only as the source of the copied layout. Sheet 2 receives every
            // filled block.
            xlsheet2 = (Worksheet)ExcelHelper.GetSheet(xlc, 2);
            // Sheet 2 is activated because the Select call in the loop works on rows of this
            // sheet.
            xlsheet2.Activate();

            //заполняем записи "датой-типом строки"
            TagCellList fRecordsDate = new TagCellList(xlsheet1);
            // Tag positions are gathered from the template sheet. The target worksheet is then
            // switched to sheet 2, so later writes land on the output while the positions stay in
            // template coordinates.
            fRecordsDate.FillTagList("<#Конец_страницы>", sheet1Tag);
            fRecordsDate.Worksheet = xlsheet2;

            // shift is the number of template rows per block. shiftExcel is the 1-based first row
            // of the next block on sheet 2.
            int shift = 0;
            int shiftExcel = 1; //1 - так как ведения отсчет от 1 без использоваия смещения
            //Высчитываем количество строк на шаблоне для записи ормт
            Range n = xlsheet1.Cells.Find("<#Конец_страницы>", Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSearchDirection.xlNext, Type.Missing, Type.Missing, Type.Missing);
            // If the marker sits on row 41, shift becomes 40, so blocks occupy rows 1–40, 41–80
            // and so on. If the marker is missing, shift stays 0.
            if (n != null)
                shift = n.Row - 1;

            // Each car writes into the item it was given, and its OperationDate is overwritten for
            // the three listed operation types.
            foreach (CarImnsView item in carList)
            {
                //Достаем необходимую дату для записи в отчет
                if (item.OperationTypeWithStealing == "РЕГИСТРАЦИЯ" || item.OperationTypeWithStealing == "ИЗМЕНЕНИЕ")
                    item.OperationDate = item.RegistrationDate;
                // For an operation type not listed here, the item keeps the OperationDate it
                // already had.
                if (item.OperationTypeWithStealing == "РОЗЫСК")
                    item.OperationDate = item.DateStealing;
                if (item.OperationTypeWithStealing == "ВОЗВРАТ")
                    item.OperationDate = item.DateReturn;

                //Вставляем макет с наполнением для записи ормт
                (xlsheet1.Rows["1:" + shift.ToString(), Type.Missing] as Microsoft.Office.Interop.Excel.Range).Copy();
                (xlsheet2.Rows[shiftExcel.ToString() + ":" + (shiftExcel + shift - 1).ToString(), Type.Missing] as Microsoft.Office.Interop.Excel.Range).Select();
                // The paste copies the template's formatting and its literal tags to the block
                // starting at shiftExcel. The tags below then overwrite those cells.
                xlsheet2.Paste();

                //заполняем макет
                fRecordsDate.SetLineShift(shiftExcel);
                // The inspectorate header fields are written into every block, because each block
                // stands alone as a printed page.
                fRecordsDate.WriteAtTagFromList("<#pInspName>", inspectorateShortPrintName);
                // ImnsName is split at a whitespace with a limit of 40 across two tag cells.
                fRecordsDate.WriteAtTagFromList("<#pNalog1>", ReportHelper.GetFirstTillWhitespace(imns.ImnsName, 40));
                fRecordsDate.WriteAtTagFromList("<#pNalog2>", ReportHelper.GetRestFromWhitespace(imns.ImnsName, 40));
                // The code is left-padded with zeros to three characters, so "7" becomes "007".
                fRecordsDate.WriteAtTagFromList("<#pNalogCode>>", imns.ImnsCode.PadLeft(3, '0'));
                fRecordsDate.WriteAtTagFromList("<#pOGRN>>", inspectorateOGRN);
                fRecordsDate.WriteAtTagFromList("<#pINN>>", inspectorateINN);
                fRecordsDate.WriteAtTagFromList("<#pKPP>>", inspectorateKPP);
                fRecordsDate.WriteAtTagFromList("<#pInspAddressPhone>", inspectorateAddress + " " + inspectoratePhoneNumber);
                fRecordsDate.WriteAtTagFromList("<#pCurrentDate>", string.Format("{0:dd.MM.yyyy}", now));

                // Only Variable tags are filled from the car's own properties. Other tag types are
                // left as pasted or were filled above.
                foreach (TagCell tc in fRecordsDate.TagList)
                {
                    if (tc.TagType == TagType.Variable)
                    {
                        string propName;
                        // A tag ending in ">>" carries one more closing character than a tag
                        // ending in ">", so one more character is cut from its end. For example,
                        // "<F#Vin#>>" and "<F#Vin#>" both give "Vin" when the "<F#" prefix is
                        // skipped.
                        if (tc.Tag[tc.Tag.Length - 2] == '>')
                            propName = tc.Tag.Substring(3, tc.Tag.Length - 6);
                        else
                            propName = tc.Tag.Substring(3, tc.Tag.Length - 5);

                        // The name cut from the tag must match a public property of the item
                        // exactly, or the lookup finds nothing.
                        System.Reflection.PropertyInfo pInfo = item.GetType().GetProperty(propName);

                        // A missing property writes "НЕ НАЙДЕНО" into the cell instead of
                        // throwing, so a misspelled template tag shows up in the output.
                        if (pInfo != null)
                        {
                            // Long tags are split across cells by WriteByCells, with null turned
                            // into an empty string. Other tags get the raw value. Template row
                            // tc.Row maps to sheet row shiftExcel - 1 + tc.Row, so tag row 5 in
                            // the block starting at 41 lands on row 45.
                            if (tc.Long == true)
                                ExcelHelper.WriteByCells(xlsheet2, shiftExcel - 1 + tc.Row, tc.Column, pInfo.GetValue(item, null) == null ? string.Empty : pInfo.GetValue(item, null).ToString(), 2);
                            else
                                xlsheet2.Cells[shiftExcel - 1 + tc.Row, tc.Column] = pInfo.GetValue(item, null);
                        }
                        else
                            xlsheet2.Cells[shiftExcel - 1 + tc.Row, tc.Column] = "НЕ НАЙДЕНО";
                    }
                }
                // Moves the next paste below this block, so blocks never overlap.
                shiftExcel += shift;
            }
            //утилизируем объекты
            if (referenceStyle != null)
                ((Microsoft.Office.Interop.Excel.Application)xlApp).ReferenceStyle = (XlReferenceStyle)referenceStyle;
            // Release comes last, after every block is written and ReferenceStyle is restored.
            ExcelHelper.ReleaseExcel(xlApp, xlc);
        }
    }
}
