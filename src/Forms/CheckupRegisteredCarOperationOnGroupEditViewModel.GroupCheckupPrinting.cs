/*
 * Prints a group of operations into an Excel template. Print opens Excel through ExcelHelper and
 * loads the PrintTOOnGroup workbook. For each entry of listOnPrint it writes one block of rows on
 * both worksheets, starting block i at row offset i * interval. Each entry is matched to its car
 * in CarListBox: the car's Mark and IssuedGrz fill sheet 1 together with the entry's Note and the
 * inspectorate's LongPrintName, while sheet 2 gets the IssuedGrz characters split over merged
 * cells. The application's reference style is read before the template is loaded and written back
 * before Excel is released, so these steps must keep that order.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.BLL.Registration;
using Excel = Microsoft.Office.Interop.Excel;
using DevExpress.XtraGrid;
using DevExpress.Data;
using System.Linq;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.BLL.Common;

namespace IS.DaldeNia.UI.Registration.Forms
{
    public partial class CheckupRegisteredCarOperationOnGroupEditViewModel : AbstractOperationEditViewModel<CheckupRegisteredCarOperation, CheckupRegisteredCarOperationDAO, ICheckupOnGroupCarDataView>
    {

        private void Print()
        {

            // Template type "2" is turned away with a warning before any Excel object is created,
            // so this path has nothing to release.
            if (ClientOptionManager.TemplatesType == "2")
            {
                _view.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // This is the height of one printed block in rows, 38 minus CountRowRemoveMoving; for
            // example, with CountRowRemoveMoving at 4 each entry's rows start 34 rows below the
            // previous entry's.
            int interval = 34 + 4 + (CountRowRemoveMoving * -1);
            object xlApp = null;
            object styleOld = null;
            object xlList;
            object[,] table;

            xlApp = ExcelHelper.OpenWorkbook();
            if (xlApp != null)
            {
                // The style is captured only when OpenWorkbook returned an application, and the
                // restore at the end checks the same condition.
                styleOld = ((Excel.Application)xlApp).ReferenceStyle;
            }

            xlList = ExcelHelper.GetXlc(PrintTypeConsts.PrintTOOnGroup, ref xlApp, true);

            if (ClientOptionManager.TemplatesType == "2")
            {
                if (xlList == null)
                    return;
            }
            Excel.Worksheet sheet1 = (Excel.Worksheet)ExcelHelper.GetSheet(xlList, 1);
            Excel.Worksheet sheet2 = (Excel.Worksheet)ExcelHelper.GetSheet(xlList, 2);

            table = new object[listOnPrint.Count * interval, 12];

            for (int i = 0; i < listOnPrint.Count; i++)
            {
                // Single throws if no car, or more than one, in CarListBox has the entry's
                // CarOperation_Id, which ends printing at that entry.
                CarView selectedItem = CarListBox.Single(x => x.Car.Id == listOnPrint[i].CarOperation_Id).Car;

                if (ClientOptionManager.TemplatesType != "2")
                {
                    sheet1.Cells[(i * interval) + 20, maxCountRowRemoveMoving].Font.Bold = true;
                    sheet1.Rows[(i * interval) + 20].Font.Size = 11;
                    sheet1.Cells[(i * interval) + 21, 11].Font.Bold = true;
                    sheet1.Rows[(i * interval) + 21].Font.Size = 11;
                    sheet1.Cells[(i * interval) + 22, maxCountRowRemoveMoving].Font.Bold = true;
                    sheet1.Cells[(i * interval) + 23, 9].Font.Bold = true;
                    sheet1.Cells[(i * interval) + 25, 9].Font.Bold = true;

                    // The print name's font shrinks as the name grows: up to 40 characters takes
                    // maxCountRowRemoveMoving as its size, 41 to 52 takes 8, and anything longer
                    // takes 6, so longer names get smaller text in the merged cells.
                    if (Current.Inspectorate.LongPrintName.Count() <= 40)
                    {
                        sheet1.Cells[(i * 46) + 25, 9].Font.Size = maxCountRowRemoveMoving;
                    }
                    else if ((Current.Inspectorate.LongPrintName.Count() > 40) && (Current.Inspectorate.LongPrintName.Count() <= 52))
                    {
                        sheet1.Cells[(i * interval) + 25, 9].Font.Size = 8;
                    }
                    else
                    {
                        sheet1.Cells[(i * interval) + 25, 9].Font.Size = 6;
                    }
                }

                // Columns 9 to 11 of row 25 are merged before the name is written, so the text
                // spans all three.
                ExcelHelper.MergeCells(sheet1, 9, (i * interval) + 25, 11, (i * interval) + 25, true);
                ExcelHelper.SetCell(sheet1, (i * interval) + 25, 9, Current.Inspectorate.LongPrintName);
                ExcelHelper.SetCell(sheet1, (i * interval) + 20, maxCountRowRemoveMoving, selectedItem.Mark);
                ExcelHelper.SetCell(sheet1, (i * interval) + 21, 11, selectedItem.IssuedGrz);

                // A note of up to 25 characters goes whole into row 22 and row 23 is blanked; a
                // longer note is cut by CheckString with ranges 1–25 and 25–70 across the two
                // rows. A null note blanks both, so both cells are written for every entry.
                if (listOnPrint[i].Note != null)
                {
                    if (listOnPrint[i].Note.Count() <= 25)
                    {
                        ExcelHelper.SetCell(sheet1, (i * interval) + 22, maxCountRowRemoveMoving, listOnPrint[i].Note);
                        ExcelHelper.SetCell(sheet1, (i * interval) + 23, 9, "");
                    }
                    else
                    {
                        ExcelHelper.SetCell(sheet1, (i * interval) + 22, maxCountRowRemoveMoving, CheckString(listOnPrint[i].Note, 1, 25));
                        ExcelHelper.SetCell(sheet1, (i * interval) + 23, 9, CheckString(listOnPrint[i].Note, 25, 70));
                    }
                }
                else
                {
                    ExcelHelper.SetCell(sheet1, (i * interval) + 22, maxCountRowRemoveMoving, "");
                    ExcelHelper.SetCell(sheet1, (i * interval) + 23, 9, "");
                }


                // Each column of the block on sheet 2 is merged over rows 16 and 17. Columns 15
                // and 16 are then also joined with each other on row 16, after both were merged
                // vertically.
                ExcelHelper.MergeCells(sheet2, maxCountRowRemoveMoving, (i * interval) + 16, maxCountRowRemoveMoving, (i * interval) + 17, true);
                ExcelHelper.MergeCells(sheet2, 11, (i * interval) + 16, 11, (i * interval) + 17, true);

                ExcelHelper.MergeCells(sheet2, 12, (i * interval) + 16, 12, (i * interval) + 17, true);
                ExcelHelper.MergeCells(sheet2, 13, (i * interval) + 16, 13, (i * interval) + 17, true);
                ExcelHelper.MergeCells(sheet2, 14, (i * interval) + 16, 14, (i * interval) + 17, true);
                ExcelHelper.MergeCells(sheet2, 15, (i * interval) + 16, 15, (i * interval) + 17, true);
                ExcelHelper.MergeCells(sheet2, 16, (i * interval) + 16, 16, (i * interval) + 17, true);
                ExcelHelper.MergeCells(sheet2, 15, (i * interval) + 16, 16, (i * interval) + 16, true);
                if (ClientOptionManager.TemplatesType != "2")
                {
                    // Size 14 and bold are applied cell by cell to row 16 for column
                    // maxCountRowRemoveMoving and columns 11 to 16.
                    sheet2.Cells[(i * interval) + 16, maxCountRowRemoveMoving].Font.Size = 14;
                    sheet2.Cells[(i * interval) + 16, 11].Font.Size = 14;
                    sheet2.Cells[(i * interval) + 16, 12].Font.Size = 14;
                    sheet2.Cells[(i * interval) + 16, 13].Font.Size = 14;
                    sheet2.Cells[(i * interval) + 16, 14].Font.Size = 14;
                    sheet2.Cells[(i * interval) + 16, 15].Font.Size = 14;
                    sheet2.Cells[(i * interval) + 16, 16].Font.Size = 14;

                    sheet2.Cells[(i * interval) + 16, maxCountRowRemoveMoving].Font.Bold = true;
                    sheet2.Cells[(i * interval) + 16, 11].Font.Bold = true;
                    sheet2.Cells[(i * interval) + 16, 12].Font.Bold = true;
                    sheet2.Cells[(i * interval) + 16, 13].Font.Bold = true;
                    sheet2.Cells[(i * interval) + 16, 14].Font.Bold = true;
                    sheet2.Cells[(i * interval) + 16, 15].Font.Bold = true;
                    sheet2.Cells[(i * interval) + 16, 16].Font.Bold = true;
                }

                // IssuedGrz is read by position: indexes 0 to 3 each get their own cell, 5–6 and
                // 8–9 are written as pairs, and 4 and 7 are not printed. Any index past the
                // string's end throws. Only when the value is 11 characters long is the character
                // at index maxCountRowRemoveMoving appended to column 15.
                ExcelHelper.SetCell(sheet2, (i * interval) + 16, maxCountRowRemoveMoving, selectedItem.IssuedGrz[0].ToString());
                ExcelHelper.SetCell(sheet2, (i * interval) + 16, 11, selectedItem.IssuedGrz[1].ToString());
                ExcelHelper.SetCell(sheet2, (i * interval) + 16, 12, selectedItem.IssuedGrz[2].ToString());
                ExcelHelper.SetCell(sheet2, (i * interval) + 16, 13, selectedItem.IssuedGrz[3].ToString());
                ExcelHelper.SetCell(sheet2, (i * interval) + 16, 14, string.Format("{0}{1}", selectedItem.IssuedGrz[5], selectedItem.IssuedGrz[6]));
                ExcelHelper.SetCell(sheet2, (i * interval) + 16, 15, string.Format("{0}{1}{2}", selectedItem.IssuedGrz[8], selectedItem.IssuedGrz[9], selectedItem.IssuedGrz.Count() == 11 ? selectedItem.IssuedGrz[maxCountRowRemoveMoving].ToString() : ""));
            }

            // This writes back the reference style read at the start, so Excel keeps the setting
            // it had before printing.
            if (styleOld != null)
            {
                ((Excel.Application)xlApp).ReferenceStyle = (Excel.XlReferenceStyle)styleOld;
            }

            // Once every block is written, the application and the template object are handed to
            // ExcelHelper for release.
            ExcelHelper.ReleaseExcel(xlApp, xlList, null, null);

        }
    }
}
