/*
 * Fills a two-sheet Excel ticket template with one 47-row block per operation in listOnPrint, then
 * puts back Excel's reference style and releases the application and workbook. For each operation
 * it finds the matching temporary registration and loads its inspectorate. It writes the
 * inspectorate name, mark, registration number and note to the first sheet, and the registration
 * number split into separate cells to the second. Font sizes and bold are applied only when
 * TemplatesType is not "2", and that value also stops printing with a message at the very start.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;



namespace IS.DaldeNia.UI.Registration.Forms
{
    public partial class CheckupTempRegistrationCarOperationOnGroupEditViewModel :
        AbstractOperationEditViewModel<CheckupTempRegistrationCarOperation, CheckupTempRegistrationCarOperationDAO, IEditView>
    {
        private void PrintTicket()
        {

            // Template type "2" cannot be printed here, so the user is warned and nothing is
            // opened.
            if (IS.DaldeNia.UI.Common.ClientOptionManager.TemplatesType == "2")
            {
                _view.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            object appExcel = null;
            object oWB = null;
            Worksheet oSheetMain = null;
            Worksheet oSheetSecond = null;
            object style = null;
            // The reference style is read before the template is loaded so it can be set back on
            // the application just before release.
            appExcel = ExcelHelper.OpenWorkbook();
            if (appExcel != null)
            {
                style = ((Application) appExcel).ReferenceStyle;
            }

            // appExcel is passed by ref, so this call may set or replace the application object
            // that the restore and ReleaseExcel steps later use.
            oWB = ExcelHelper.GetXlc(PrintTypeConsts.PrintTOOnGroup, ref appExcel, true);


            if (IS.DaldeNia.UI.Common.ClientOptionManager.TemplatesType == "2" && oWB == null)
            {
                return;
            }
            // Sheet 1 holds the descriptive fields and sheet 2 holds the split registration
            // number. The same row offsets are used on both sheets.
            oSheetMain = (Worksheet) ExcelHelper.GetSheet(oWB, 1);
            oSheetSecond = (Worksheet) ExcelHelper.GetSheet(oWB, 2);

            object[,] crDataMy = new object[listOnPrint.Count * 47, 12];
            // One DAO and unit of work serve every lookup in the loop.
            var inspDao = new InspectorateDAO(new DAL.Common.UnitOfWork());

            // Item j owns rows j*47 and up on both sheets. For example, item 2 writes its mark at
            // row 2*47+24 = 118.
            for (int j = 0; j < listOnPrint.Count; j++)
            {
                // Single throws if no registration, or more than one, matches the operation's
                // TempRegistrationOperation_Id.
                var transp = TempRegistrationListBox.Single(x => x.TempRegistration.Id == listOnPrint[j].TempRegistrationOperation_Id).TempRegistration;
                var insp = inspDao.GetById((long) transp.Inspectorate_Id);
                if (ClientOptionManager.TemplatesType != "2")
                {
                    // Rows 14, 15 and 28 get tiny fonts, which keeps them thin as spacers, while
                    // rows 30 and 31 are enlarged.
                    oSheetMain.Rows[j * 47 + 14].Font.Size = 1;
                    oSheetMain.Rows[j*47 + 30].Font.Size = 16;
                    oSheetMain.Rows[j * 47 + 28].Font.Size = 3;
                    oSheetMain.Rows[j * 47 + 31].Font.Size = 16;

                    oSheetMain.Rows[j * 47 + 15].Font.Size = 1;
                    oSheetMain.Cells[j * 47 + 24, 10].Font.Bold = true;
                    oSheetMain.Rows[j*47 + 24].Font.Size = 11;
                    oSheetMain.Cells[j * 47 + 25, 11].Font.Bold = true;
                    oSheetMain.Rows[j*47 + 25].Font.Size = 11;

                    oSheetMain.Cells[j*47 + 26, 10].Font.Bold = true;
                    oSheetMain.Cells[j*47 + 27, 9].Font.Bold = true;

                    oSheetMain.Cells[j*47 + 29, 9].Font.Bold = true;

                    // The font shrinks as the name grows: up to 40 characters gets 10, 41 to 52
                    // gets 8, and anything longer gets 6. A 45-character name therefore prints at
                    // size 8.
                    if (insp.Name.Count() <= 40)
                    {
                        oSheetMain.Cells[j * 47 + 29, 9].Font.Size = 10;
                    }
                    else if (insp.Name.Count() > 40 && insp.Name.Count() <= 52)
                    {
                        oSheetMain.Cells[j * 47 + 29, 9].Font.Size = 8;
                    }
                    else
                    {
                        oSheetMain.Cells[j * 47 + 29, 9].Font.Size = 6;
                    }
                }
                    // MergeCells takes column, row, column, row, so this joins columns 9 to 12 of
                    // row 29 and the name can span them.
                    ExcelHelper.MergeCells(oSheetMain, 9, j*47 + 29, 12, j*47 + 29, true);
                    ExcelHelper.SetCell(oSheetMain, j*47 + 29, 9, insp.Name);

                    ExcelHelper.SetCell(oSheetMain, j*47 + 24, 10, transp.Mark);

                ExcelHelper.SetCell(oSheetMain, j*47 + 25, 11, transp.GRZNumber);

                // A note of up to 25 characters goes in row 26 on its own and row 27 is blanked. A
                // longer note is passed through CheckString twice, and the two results fill rows
                // 26 and 27.
                if (listOnPrint[j].Note != null)
                {
                    if (listOnPrint[j].Note.Count() <= 25)
                    {
                        ExcelHelper.SetCell(oSheetMain, j*47 + 26, 10, listOnPrint[j].Note);
                        ExcelHelper.SetCell(oSheetMain, j*47 + 27, 9, "");
                    }
                    else
                    {
                        ExcelHelper.SetCell(oSheetMain, j*47 + 26, 10, CheckString(listOnPrint[j].Note,1,25));
                        ExcelHelper.SetCell(oSheetMain, j*47 + 27, 9, CheckString(listOnPrint[j].Note,25,70));
                    }
                }
                else
                {
                    // With no note, both note cells are set to empty strings.
                    ExcelHelper.SetCell(oSheetMain, j*47 + 26, 10, "");
                    ExcelHelper.SetCell(oSheetMain, j*47 + 27, 9, "");
                }


            // Each of columns 10 to 16 is merged across rows 20 and 21 so every character cell is
            // two rows tall.
            ExcelHelper.MergeCells(oSheetSecond, 10, j*47 + 20, 10, j*47 + 21, true);
            ExcelHelper.MergeCells(oSheetSecond, 11, j*47 + 20, 11, j*47 + 21, true);
            ExcelHelper.MergeCells(oSheetSecond, 12, j*47 + 20, 12, j*47 + 21, true);
            ExcelHelper.MergeCells(oSheetSecond, 13, j*47 + 20, 13, j*47 + 21, true);
            ExcelHelper.MergeCells(oSheetSecond, 14, j*47 + 20, 14, j*47 + 21, true);
            ExcelHelper.MergeCells(oSheetSecond, 15, j*47 + 20, 15, j*47 + 21, true);
            ExcelHelper.MergeCells(oSheetSecond, 16, j*47 + 20, 16, j*47 + 21, true);

            // Columns 15 and 16 of row 20 are then joined into one cell for the last group of
            // characters.
            ExcelHelper.MergeCells(oSheetSecond, 15, j*47 + 20, 16, j*47 + 20, true);

            if (ClientOptionManager.TemplatesType != "2")
            {
                    oSheetSecond.Cells[j * 47 + 20, 10].Font.Size =14;
                    oSheetSecond.Cells[j * 47 + 20, 11].Font.Size = 14;
                    oSheetSecond.Cells[j * 47 + 20, 12].Font.Size = 14;
                    oSheetSecond.Cells[j * 47 + 20, 13].Font.Size = 14;
                    oSheetSecond.Cells[j*47 + 20, 14].Font.Size = 14;
                    oSheetSecond.Cells[j*47 + 20, 15].Font.Size = 14;
                    oSheetSecond.Cells[j*47 + 20, 16].Font.Size = 14;
              
                    
                    oSheetSecond.Cells[j*47 + 20, 10].Font.Bold = true;
                    oSheetSecond.Cells[j*47 + 20, 11].Font.Bold = true;
                    oSheetSecond.Cells[j*47 + 20, 12].Font.Bold = true;
                    oSheetSecond.Cells[j*47 + 20, 13].Font.Bold = true;
                    oSheetSecond.Cells[j*47 + 20, 14].Font.Bold = true;
                    oSheetSecond.Cells[j*47 + 20, 15].Font.Bold = true;
                    oSheetSecond.Cells[j*47 + 20, 16].Font.Bold = true;
                
            }


                // For values of 10 or more characters, indexes 0 to 3 go one per cell into columns
                // 10 to 13. Indexes 5 and 6 go together into column 14, and indexes 8 and 9, plus
                // index 10 when the length is exactly 11, go into column 15. Indexes 4 and 7 and
                // anything past index 10 are not written.
                if (!String.IsNullOrEmpty(transp.GRZNumber) && transp.GRZNumber.Length >= 10)
                {
                    ExcelHelper.SetCell(oSheetSecond, j*47 + 20, 10, transp.GRZNumber[0].ToString());
                    ExcelHelper.SetCell(oSheetSecond, j*47 + 20, 11, transp.GRZNumber[1].ToString());
                    ExcelHelper.SetCell(oSheetSecond, j*47 + 20, 12, transp.GRZNumber[2].ToString());
                    ExcelHelper.SetCell(oSheetSecond, j*47 + 20, 13, transp.GRZNumber[3].ToString());
                    ExcelHelper.SetCell(oSheetSecond, j*47 + 20, 14, String.Format("{0}{1}", transp.GRZNumber[5], transp.GRZNumber[6]));
                    ExcelHelper.SetCell(oSheetSecond, j*47 + 20, 15, String.Format("{0}{1}{2}", transp.GRZNumber[8],
                                                        transp.GRZNumber[9],
                                                        transp.GRZNumber.Count() == 11
                                                            ?
                                                        transp.GRZNumber[10].ToString()
                                                            : ""));

                }
                else
                {
                    // Shorter values are written whole into column 10, and a null value is written
                    // as an empty string.
                    ExcelHelper.SetCell(oSheetSecond, j*47 + 20, 10, (!String.IsNullOrEmpty(transp.GRZNumber) ? transp.GRZNumber : ""));
                }

            }

            // The style is restored only if it was captured, which happens only when OpenWorkbook
            // returned an application.
            if (style != null)
            {
                ((Application) appExcel).ReferenceStyle = (XlReferenceStyle) style;
            }
            ExcelHelper.ReleaseExcel(appExcel, oWB);
        }
    }
}
