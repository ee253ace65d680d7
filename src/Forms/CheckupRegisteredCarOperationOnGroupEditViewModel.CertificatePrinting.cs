/*
 * Fills a group certificate Excel template with one block of rows per entry in listOnPrint and,
 * for templates other than type "2", prints its first sheet. PrintCertificate opens Excel and
 * loads the PrintCertificateOnGroup workbook. It writes car, inspectorate, date and inspector data
 * to sheet 1 and plate data to sheet 2, then restores the reference style and releases Excel. The
 * command properties bind printing and creation to the view, and Cancel decides whether closing
 * needs confirmation.
 */
namespace IS.DaldeNia.UI.Registration.Forms
{
    #region <Using Directices>

    using System;
    using System.Linq;
    using System.Windows.Input;
    using Common.Helpers;
    using Core;
    using Core.Data;
    using Core.Data.Consts;
    using DAL.Registration;
    using Platform.BLL;
    using Platform.Core.Data.Enum;
    using UI.Common;
    using UI.Common.ViewModels;
    using UI.Registration.Views;
    using Payment = Core.Data.Payment;
    using CarOperation = Core.Data.CarOperation;
    using Platform.Core.Data;
    using Platform.DAL.Common;
    #endregion

    public partial class CheckupRegisteredCarOperationOnGroupEditViewModel : AbstractOperationEditViewModel<CheckupRegisteredCarOperation, CheckupRegisteredCarOperationDAO, ICheckupOnGroupCarDataView>
    {
        #region <Methods>

        /// <summary>
        /// Car i gets its own block: sheet 1 rows are offset by i * countRows and sheet 2 rows by i
        /// * countRowsOperation. With CountRowRemoveMoving = 0 and a template other than "2", the
        /// second car (i = 1) gets its name at row 40 + 13 = 53, column 11.
        /// </summary>
        private void PrintCertificate()
        {
            const int maxCountRowRemoveMoving = 10;
            const int countMove = 14;
            // The strides shrink by CountRowRemoveMoving, so a value of 2 gives 38 rows per car on
            // sheet 1 and 36 on sheet 2.
            var countRows = 40 + (CountRowRemoveMoving * -1);
            var countRowsOperation = 38 + (CountRowRemoveMoving * -1);

            // Template type "2" uses a stride of 37 on both sheets and also skips the font changes
            // and the final print below.
            if (ClientOptionManager.TemplatesType == "2")
            {
                countRows = 37 + (CountRowRemoveMoving * -1);
                countRowsOperation = 37 + (CountRowRemoveMoving * -1);
            }

            object refValue = null, xlWorkBook, wrkSheet, wrkSheetZvr, missing = Type.Missing;

            refValue = ExcelHelper.OpenWorkbook();
            // A1 is the default when no application is returned. The current style is read before
            // the template loads so it can be restored at the end.
            Microsoft.Office.Interop.Excel.XlReferenceStyle originValue = Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1; 
            if (refValue != null)
            {
                originValue = ((Microsoft.Office.Interop.Excel.Application)refValue).ReferenceStyle;
            }

            // refValue is passed by reference, so the helper may replace the application object
            // that is later restored and released.
            xlWorkBook = ExcelHelper.GetXlc(PrintTypeConsts.PrintCertificateOnGroup, ref refValue, true);

            // When no workbook is obtained, nothing is printed.
            if (xlWorkBook == null)
                return;

            wrkSheet = ExcelHelper.GetSheet(xlWorkBook, 1);
            wrkSheetZvr = ExcelHelper.GetSheet(xlWorkBook, 2);
           
            var i = 0;
            while (i < listOnPrint.Count)
            {
                // Single throws if CarListBox has no car, or more than one, with the entry's
                // CarOperation_Id.
                var carInfo = CarListBox.Single(x => x.Car.Id == listOnPrint[i].CarOperation_Id).Car;

                // For templates other than "2", two sheet-1 rows in the block get font size 1 and
                // the three sheet-2 plate cells are made bold.
                if (ClientOptionManager.TemplatesType != "2")
                {
                    ((dynamic)((Microsoft.Office.Interop.Excel.Worksheet)wrkSheet).Rows[i * countRows + countMove, missing]).Font.Size = 1;
                    ((dynamic)((Microsoft.Office.Interop.Excel.Worksheet)wrkSheet).Rows[i * countRows + (countMove + 2), missing]).Font.Size = 1;
                    ((dynamic)((Microsoft.Office.Interop.Excel.Worksheet)wrkSheetZvr).Cells[i * countRowsOperation + 15, 9]).Font.Bold = true;
                    ((dynamic)((Microsoft.Office.Interop.Excel.Worksheet)wrkSheetZvr).Cells[i * countRowsOperation + 15, 11]).Font.Bold = true;
                    ((dynamic)((Microsoft.Office.Interop.Excel.Worksheet)wrkSheetZvr).Cells[i * countRowsOperation + 15, 13]).Font.Bold = true;
                }
               
                // Each merge joins one row from the first column number to the second, matching
                // the cells SetCell fills below; maxCountRowRemoveMoving serves as column 10.
                ExcelHelper.MergeCells(wrkSheet, 11, i * countRows + countMove - 1, 19, i * countRows + countMove - 1, false);
                ExcelHelper.MergeCells(wrkSheet, 17, i * countRows + (countMove + 1), 19, i * countRows + (countMove + 1), false);
                ExcelHelper.MergeCells(wrkSheet, maxCountRowRemoveMoving, i * countRows + (countMove + 3), 19, i * countRows + (countMove + 3), false);
                ExcelHelper.MergeCells(wrkSheet, maxCountRowRemoveMoving, i * countRows + (countMove + 5), 19, i * countRows + (countMove + 5), false);
                ExcelHelper.MergeCells(wrkSheet, 15, i * countRows + (countMove + 6), 19, i * countRows + (countMove + 6), false);
                ExcelHelper.MergeCells(wrkSheet, maxCountRowRemoveMoving, i * countRows + (countMove + 7), 19, i * countRows + (countMove + 7), false);
                ExcelHelper.MergeCells(wrkSheet, 13, i * countRows + (countMove + 9), 14, i * countRows + (countMove + 9), false);
                ExcelHelper.MergeCells(wrkSheet, 16, i * countRows + (countMove + 9), 17, i * countRows + (countMove + 9), false);
                ExcelHelper.MergeCells(wrkSheet, 12, i * countRows + (countMove + 11), 19, i * countRows + (countMove + 11), false);

                ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove - 1), 11, carInfo.CarName);
                ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 1), 9, carInfo.Mark);
                ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 1), 17, carInfo.IssueYear.ToString());
             
                // The VIN is preferred, then the work number. When both hold the "number absent"
                // placeholder, a single space is written.
                if (carInfo.VINText != "Номер отсутствует")
                {
                    ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 3), maxCountRowRemoveMoving, carInfo.VINText);
                }
                else if (carInfo.WorkNumberText != "Номер отсутствует")
                {
                    ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 3), maxCountRowRemoveMoving, carInfo.WorkNumberText);
                }
                else
                {
                    ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 3), maxCountRowRemoveMoving, " ");
                }

                if (carInfo.EngineNumberText != "Номер отсутствует")
                {
                    ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 5), maxCountRowRemoveMoving, carInfo.EngineNumberText);
                }
                else
                {
                    ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 5), maxCountRowRemoveMoving, " ");
                }

                // The inspectorate's long print name is split by the helper pair at 15. The first
                // part goes to column 15, the rest to column 10 of the next row, and an empty part
                // becomes a single space.
                ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 6), 15, !string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(Current.Inspectorate.LongPrintName, 15)) ? ReportHelper.GetFirstTillWhitespace(Current.Inspectorate.LongPrintName, 15) : " ");
                ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 7), maxCountRowRemoveMoving, !string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(Current.Inspectorate.LongPrintName, 15)) ? ReportHelper.GetRestFromWhitespace(Current.Inspectorate.LongPrintName, 15) : " ");

                // Day, month name and two-digit year go into separate merged cells. OperationDate
                // must have a value, because the month is read through .Value.
                ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 9), 13, $"{listOnPrint[i].OperationDate:dd}");
                ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 9), 16, StringMonth.GetStringMonth(listOnPrint[i].OperationDate.Value.Month));
                ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 9), 19, $"{listOnPrint[i].OperationDate:yy}");
                ExcelHelper.SetCell(wrkSheet, i * countRows + (countMove + 11), 12, Current.Inspector.InitialsName);
                // The plate number uses the 0000 pattern, so a numeric 7 prints as 0007, and the
                // region is padded to two characters, so 5 becomes 05. A missing series or region
                // becomes a single space.
                ExcelHelper.SetCell(wrkSheetZvr, i * countRowsOperation + 15, 9, string.Format("{0:0000}", carInfo.GrzNumber));
                ExcelHelper.SetCell(wrkSheetZvr, i * countRowsOperation + 15, 11, carInfo.GrzSerie != null ? carInfo.GrzSerie.ToString() : " ");
                ExcelHelper.SetCell(wrkSheetZvr, i * countRowsOperation + 15, 13, carInfo.GrzRegion != null ? carInfo.GrzRegion.ToString().PadLeft(2, '0') : " ");

                i++;
            }

            // Only sheet 1 is printed.
            if (IS.DaldeNia.UI.Common.ClientOptionManager.TemplatesType != "2")
            {
                ExcelHelper.PrintWorksheet(false, (Microsoft.Office.Interop.Excel._Worksheet)wrkSheet);
            }

            if (refValue != null)
            {
                ((Microsoft.Office.Interop.Excel.Application)refValue).ReferenceStyle = originValue;

            }
            ExcelHelper.ReleaseExcel(refValue, xlWorkBook);
        }


        /// <summary>
        /// Returns the characters from 1-based startIndex through endIndex, with endIndex capped at
        /// the text length. "ABCDEF" with 2 and 4 gives "BCD", and with 2 and 10 gives "BCDEF".
        /// text must not be null, and a startIndex above the cap gives an empty string.
        /// </summary>
        public string CheckString(string text, int startIndex, int endIndex)
        {
            string result = "";
            int cicle = endIndex <= text.Count() ? endIndex : text.Count();
            for (var i = startIndex - 1; i < cicle; i++)
            {
                result = result + text[i];
            }
            return result;
        }
        #endregion

        #region <Commands>

        /// <summary>
        /// Each getter builds a new RelayCommand on every read.
        /// </summary>
        public virtual ICommand CreateCheckupCommand
        {
            get
            {
                return new RelayCommand(CreateCheckup);
            }
        }
        public virtual ICommand PrintCheckUpCommand
        {
            get
            {
                return new RelayCommand(Print);
            }
        }
        public virtual ICommand PrintCertificateCommand
        {
            get
            {
                return new RelayCommand(PrintCertificate);
            }
        }

        #endregion

        /// <summary>
        /// While a new operation is still uncreated, cancelling asks for confirmation and on OK
        /// finishes with a null result; declining raises nothing. In all other cases it finishes
        /// with Model without asking.
        /// </summary>
        protected override void Cancel()
        {
            if (_executeType == ExecuteType.Create && IsNotCreated)
            {
                if (_view.ShowMessage("Вы уверены, что хотите отменить операцию?", System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Exclamation) == System.Windows.MessageBoxResult.OK)
                {
                    RaiseExecutionFinishedEvent(null);
                }
            }
            else
            {
                this.RaiseExecutionFinishedEvent(Model);
            }
        }
    }
}
