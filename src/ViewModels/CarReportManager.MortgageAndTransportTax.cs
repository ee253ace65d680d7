/*
 * Builds two spreadsheet reports through ExcelHelper: a register of mortgage operations from a
 * list the caller supplies, and a transport-tax report whose rows are loaded through CarReportDAO
 * for an inspectorate and a period. Both follow the same sequence: open the application, remember
 * its reference style, load a template workbook, take its sheet, fill a two-dimensional object
 * array that is written in one block call, draw table borders, restore the reference style and
 * release Excel. The tax report also groups records by owner, adds a total row per owner, merges
 * cells and, for template type "2", sets row heights estimated from text length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        /// <summary>
        /// Writes one sheet row per list item, starting at sheet row 6, plus a title and
        /// inspectorate name in rows 1 and 2. Errors are rethrown in service mode and shown to the
        /// user otherwise.
        /// </summary>
        public static void PrintRegisterMortgage(DateTime? StartDate, DateTime? EndDate, 
            string templatesType, List<MortgageOperationView> listCollectionForPrint, string inspectorateName)
        {
            
            // Kept as object so the finally block can release whatever was created, even when a
            // later step fails.
            object ExcelApp = null;  
            object ExcelBook = null;
            object ExcelSheet = null;
            object oldReferenceStyle = null;
            try
            {
                ExcelApp = ExcelHelper.OpenWorkbook();
                if (ExcelApp != null)
                {
                    // Saved so it can be restored after the template is filled; this is only
                    // possible when an application object came back.
                    oldReferenceStyle = ((Excel.Application)ExcelApp).ReferenceStyle;
                        
                }
                ExcelBook = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterMortgage, ref ExcelApp, true);
                // This check reads the client option rather than the templatesType parameter. With
                // no workbook it returns without output, and the finally block still releases
                // Excel.
                if (ClientOptionManager.TemplatesType == "2" && ExcelBook == null)
                {
                    return;
                }

                ExcelSheet = ExcelHelper.GetSheet(ExcelBook);

                // One array row per item and 22 columns, matching the 22 template columns written
                // below.
                object[,] objItems = new object[listCollectionForPrint.Count, 22];
                for (int i = 0; i < listCollectionForPrint.Count; i++)
                {
                    MortgageOperationView item = listCollectionForPrint[i];
                    objItems[i, 0] = i + 1;
                    // Dates are formatted as text, so a null date gives an empty string rather
                    // than a cell value.
                    objItems[i, 1] = string.Format("{0:dd.MM.yyyy}", item.OperationDate);
                    // Several fields are stacked in one cell with line breaks: the name, the
                    // identity document, the empowered person, then that person's document type,
                    // number and issue date on one line.
                    objItems[i, 2] = item.Name + "\n" +
                       item.IdentityDocument + "\n" +
                       item.DepositorEmpoweredName + "\n" +
                       item.DepositorEmpoweredIdentityDocumentType + " " +
                       item.DepositorEmpoweredIdentityDocumentNumber + " " +
                       string.Format("{0:dd.MM.yyyy}", item.DepositorEmpoweredIdentityDocumentIssueDate);
                    objItems[i, 3] = item.Address;
                    objItems[i, 4] = item.DepositorSerieNumber;
                    // Columns 5 and 6 (and 10 and 11 below) are written as empty strings so the
                    // block fills them consistently.
                    objItems[i, 5] = "";
                    objItems[i, 6] = "";
                    objItems[i, 7] = item.MortgageeName + "\n" +
                        item.MortgageContractNumber + "\n" +
                       item.MortgageeEmpoweredName + "\n" +
                       item.MortgageeEmpoweredIdentityDocumentType + " " +
                       item.MortgageeEmpoweredIdentityDocumentNumber + " " +
                       string.Format("{0:dd.MM.yyyy}", item.MortgageeEmpoweredIdentityDocumentIssueDate); ;
                    objItems[i, 8] = item.MortgageeAddress;
                    objItems[i, 9] = item.MortgageeSerieNumber;
                    objItems[i, 10] = "";
                    objItems[i, 11] = "";
                    objItems[i, 12] = item.CarName + " " + item.Mark;
                    objItems[i, 13] = item.IssuedGrz;
                    objItems[i, 14] = item.WorkNumberText;
                    objItems[i, 15] = item.EngineNumberText;
                    objItems[i, 16] = item.TransmissionNumberText;
                    objItems[i, 17] = item.MainAxleNumberText;
                    objItems[i, 18] = item.IssuedSvr;
                    objItems[i, 19] = item.CurrentPsm;
                    objItems[i, 20] = string.Format("{0:dd.MM.yyyy}", item.AgreementEndDate);
                    objItems[i, 21] = item.Note;
                    
                }
                
                ExcelHelper.SetCell(ExcelSheet, 1, 1, string.Format("Реестр выдачи залога c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", StartDate, EndDate));
                ExcelHelper.SetCell(ExcelSheet, 2, 1, string.Format("{0}", inspectorateName));
                // An empty list gives a zero-length array, so the write is skipped. With 3 items
                // the block covers rows 6 to 8 (3 + 5) and columns 1 to 22.
                if (objItems.Length > 0)
                    ExcelHelper.SetCellValues(ExcelSheet, 6, 1, listCollectionForPrint.Count + 5, 22, objItems);

                ExcelHelper.MakeTableAtRange(ExcelSheet, 6, 1, listCollectionForPrint.Count + 5, 22, false, true);
                if (oldReferenceStyle != null)
           	 	{
                    ((Excel.Application)ExcelApp).ReferenceStyle = (Excel.XlReferenceStyle)oldReferenceStyle;

                }
                               
            }
            catch (Exception exc)
            {
                // In service mode there is no user to show a message to, so the error goes back to
                // the caller with the original message appended.
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Ошибка при формировании среестра регистрации залога. \n" + exc.Message);
                }
                MdiManager.ShowMessage("Ошибка при формировании среестра регистрации залога.", exc);
            }
            finally 
            {
                ExcelHelper.ReleaseExcel(ExcelApp, ExcelBook);               

            }
        }

        /// <summary>
        /// Data begins at sheet row 11. Each owner's records are followed by a total row, and a
        /// null inspectorate_Id reports on the zero inspectorate.
        /// </summary>
        public static void PrintReportTrantsportTax(long? inspectorate_Id, DateTime beginDate, 
            DateTime endDate, string templatesType, string inspectorateName =  null)
        {

            object ExcelApp = null;
            object ExcelBook = null;
            object ExcelSheet = null;
            object oldReferenceStyle = null;
            bool isOpenOffice = templatesType == "2";
            ExcelApp = ExcelHelper.OpenWorkbook();
            if (ExcelApp != null)
            {
                oldReferenceStyle = ((Excel.Application)ExcelApp).ReferenceStyle;
            }
            ExcelBook = ExcelHelper.GetXlc(ReportTemplateConsts.ReportTransportTax, ref ExcelApp, true);
            // For template type "2" a missing template stops the report: service callers get an
            // exception, interactive callers a silent return.
            if (isOpenOffice && ExcelBook == null)
            {
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            ExcelSheet = ExcelHelper.GetSheet(ExcelBook);
            string inspectorateShortName = string.Empty;
            List<ReportTransportTaxView> listForPrint;
            using (var unitOfWork = new UnitOfWork(false))
            {
                inspectorateShortName = (inspectorate_Id == null)
                    ? new InspectorateDAO(unitOfWork).GetZeroInspectorate().ShortPrintName
                    : new InspectorateDAO(unitOfWork).GetById(inspectorate_Id.Value).ShortPrintName;

                // ToList loads the records while the unit of work is still open.
                listForPrint = new CarReportDAO(unitOfWork).ReportTransportTax(
                    inspectorate_Id, beginDate, endDate).ToList();
                
            }
            ExcelHelper.SetCell(ExcelSheet, 5, 1, string.Format("Инспекция {0} с {1:MMMM yyyy} по {2:MMMM yyyy}",
                inspectorateShortName, beginDate, endDate));
            // Records are grouped by owner name, so each owner gets a block of rows followed by
            // one total row.
            var ownerDictionary = listForPrint.GroupBy(x => x.OwnerName).ToDictionary(x => x.Key, x => x.ToList());
            decimal summ = 0;
            int rowNum = 1;
            int iRow = 0;
            List<Tuple<int, int>> mergeRowsList = new List<Tuple<int, int>>();
            List<int> mergeOneCellRowList = new List<int>();
            Dictionary<int, int> autoHeightRowDict = new Dictionary<int, int>();
            // Rows are all records plus one total row per owner plus one spare. For example,
            // owners with 3 and 1 records give 4 + 2 + 1 = 7 rows, and the last row stays empty.
            object[,] resArray = new object[listForPrint.Count + ownerDictionary.Keys.Count + 1, 13];
            foreach (var owner in ownerDictionary)
            {
                if (owner.Value.Count() > 1)
                {
                    // Array rows iRow to iRow + count - 1 are recorded so column 2 can later be
                    // merged across the owner's block; single-record owners need no merge.
                    mergeRowsList.Add(new Tuple<int, int>(iRow, iRow + owner.Value.Count() - 1));
                }
                ReportTransportTaxView[] ownerRowsArray = owner.Value.ToArray();
                
                for (int j = 0; j < owner.Value.Count(); j++)
                {
                    // rowNum numbers records continuously across owners and is not advanced for
                    // total rows.
                    resArray[iRow, 0] = rowNum++;
                    
                    if (j == 0)
                    {
                        // The owner name goes only in the first row of its block, because the
                        // merged cell shows that row's value.
                        resArray[iRow, 1] = ownerRowsArray[j].OwnerName;
                    }
                    resArray[iRow, 2] = ownerRowsArray[j].NameAndMark;
                    resArray[iRow, 3] = ownerRowsArray[j].WorkNumber;
                    resArray[iRow, 4] = ownerRowsArray[j].EngineNumber;

                    resArray[iRow, 5] = ownerRowsArray[j].RegistrationDate.ToShortDateString();
                    resArray[iRow, 6] = ownerRowsArray[j].DeregistrationDate == null ? null : ownerRowsArray[j].DeregistrationDate.Value.ToShortDateString();
                    resArray[iRow, 7] = ownerRowsArray[j].BeginDate.ToString("MMMM yyyy");
                    resArray[iRow, 8] = ownerRowsArray[j].EndDate.ToString("MMMM yyyy");
                    resArray[iRow, 9] = ownerRowsArray[j].TaxRate;
                    resArray[iRow, 10] = ownerRowsArray[j].EnginePower;
                    resArray[iRow, 11] = ownerRowsArray[j].Months;
                    resArray[iRow, 12] = ownerRowsArray[j].TaxSum;
                    // Null tax sums count as 0. summ holds only the current owner's subtotal and
                    // is reset after its total row.
                    summ += ownerRowsArray[j].TaxSum == null ? 0 : ownerRowsArray[j].TaxSum.Value;
                    if (isOpenOffice)
                    {
                        int nameMarkLength = resArray[iRow, 2] == null ? 0 : ((string)resArray[iRow, 2]).Length;
                        int workNumberLength = resArray[iRow, 3] == null ? 0 : ((string)resArray[iRow, 3]).Length;
                        int engineNumberLength = resArray[iRow, 4] == null ? 0 : ((string)resArray[iRow, 4]).Length;
                        // Height is the longest of the three texts times 453 / 7, computed in
                        // integers, with a minimum of 453. A 21-character value gives 21 * 453 / 7
                        // = 1359; a 5-character value gives 323, which is raised to 453.
                        int addHeight = Math.Max(Math.Max(Math.Max(nameMarkLength, workNumberLength), engineNumberLength) * 453 / 7, 453);
                        autoHeightRowDict.Add(iRow, addHeight);
                    }
                    
                    iRow++;
                }
                // The total label goes in column 12 and the owner's sum in column 13 of the total
                // row.
                resArray[iRow, 11] = "Итого:";
                resArray[iRow, 12] = summ;
                summ = 0;
                mergeOneCellRowList.Add(iRow);
                iRow++;
            }
            try
            {
                // Array row r lands on sheet row 11 + r. This block write uses (row, column, row,
                // column) order, with columns 1 to 13.
                ExcelHelper.SetCellValues(ExcelSheet, 11, 1, 11 + resArray.GetLength(0) -1, 13, resArray);
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage(ExceptionHelper.GetFullMessage(ex), "Ошибка", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            foreach (int j in mergeOneCellRowList)
            {
                // MergeCells takes (column, row, column, row) here, the reverse of SetCellValues.
                // Columns 1 to 11 of each total row are joined into one blank cell left of the
                // label.
                ExcelHelper.MergeCells(ExcelSheet, 1, 11 + j, 11, 11 + j);
            }
            foreach (Tuple<int, int> interval in mergeRowsList)
            {                
                // Joins column 2 over each multi-record owner block so the owner name spans all of
                // that owner's rows.
                ExcelHelper.MergeCells(ExcelSheet, 2, 11 + interval.Item1, 2, 11 + interval.Item2);
            }

            if (isOpenOffice)
            {
                // The heights from the loop are applied only for template type "2".
                foreach (var kvp in autoHeightRowDict)
                {
                    ExcelHelper.SetRowHeight(ExcelSheet, 11 + kvp.Key - 1, kvp.Value, 1);
                }
            }
            
            // Column widths are fitted to the filled block before the table borders are drawn over
            // rows 11 to the last array row.
            ExcelHelper.AutoSizeRange(ExcelSheet, 1, 11, 12, 11 + resArray.GetLength(0) - 1, true, false);
            ExcelHelper.MakeTableAtRange(ExcelSheet, 11, 1, 11 + resArray.GetLength(0) - 1, 13, false, true);
            // Puts back the reference style saved before the template was loaded.
            if (oldReferenceStyle != null)
            {
                ((Excel.Application)ExcelApp).ReferenceStyle = (Excel.XlReferenceStyle)oldReferenceStyle;
            }
            ExcelHelper.ReleaseExcel(ExcelApp, ExcelBook);
        }
    }
}
