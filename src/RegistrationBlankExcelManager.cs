/*
 * Fills Excel report templates with vehicle registration registers, registration books and
 * per-person vehicle summaries. Every public method runs the same sequence: open an Excel
 * application through ExcelHelper and remember its ReferenceStyle, load a template workbook chosen
 * by a constant through GetXlc, stop when template type "2" yields no workbook, take sheet 1,
 * build a two-dimensional object array with one row per input item, write it in bulk with
 * SetCellValues, draw borders with MakeTableAtRange, restore ReferenceStyle and release Excel. The
 * class keeps no fields, so calls share no state and each owns the Excel objects it opens. Title
 * and person cells are written one at a time with SetCell, and the two per-person reports wrap
 * this work in try/catch/finally so that errors become a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common;

namespace IS.DaldeNia.UI.Registration
{
    /// <summary>
    /// Static holder with no fields: every print method builds its own locals and touches Excel
    /// only through ExcelHelper and the Interop Application cast, so methods can be called in any
    /// order.
    /// </summary>
    public static class RegistrationBlankExcelManager
    {
        #region Реестры

        /// <summary>
        /// Writes the plate-issue register: the period title goes in row 1, column 1, the
        /// inspectorate in row 2, and from row 5 down there is one 22-column row per
        /// CarOperationView, in list order.
        /// </summary>
        public static void PrintForRegisterCarOperation(List<CarOperationView> collectionForPrint, DateTime? startDate, DateTime? endDate, string inspectorateName, string templatesType)
        {
            // Each Excel object is held as object; only newApp is cast to the Interop Application,
            // and only to read or write ReferenceStyle, while the workbook and sheet are used only
            // through ExcelHelper.
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            // ReferenceStyle is saved only when OpenWorkbook returned an application; otherwise
            // oldReferenceStyle stays null and the restore step near the end is skipped.
            newApp = ExcelHelper.OpenWorkbook(); if (newApp != null) { oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle; }
            // newApp is passed by ref, so GetXlc may replace the application instance; the later
            // cast, the restore and ReleaseExcel all use whatever newApp holds after this call.
            newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterGRZ, ref newApp);
            // Проверка шаблона
            if (templatesType == "2" && newWbk == null)
            {
                // The check applies only to template type "2" with no workbook: in service mode
                // the caller receives an exception, in interactive mode the method ends with
                // nothing written.
                if (ExcelHelper.IsService)
                {
                    // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                    // возможно проблемы в Oppen Office
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                // A quiet return: the caller gets no signal that the template was not loaded.
                return;
            }
            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);
            // Заголовочная информация
            ExcelHelper.SetCell(newSht, 1, 1, string.Format("Реестр выдачи ГРЗ c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", startDate, endDate));
            // Formatting with "{0}" turns a null inspectorate name into an empty string, because
            // String.Format prints null arguments as empty.
            ExcelHelper.SetCell(newSht, 2, 1, String.Format("{0}", inspectorateName));

            // The array has one row per item and one column per register column; an empty list
            // gives a 0 by 22 array whose Length is 0, and the guard below uses that to skip the
            // write.
            object[,] cellValues = new object[collectionForPrint.Count, 22];
            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                CarOperationView item = collectionForPrint[i];
                // The running number is 1-based and follows list order, so the caller's sort order
                // is the printed order: items 0, 1 and 2 are numbered 1, 2 and 3.
                cellValues[i, 0] = i + 1;
                cellValues[i, 1] = item.OperationName;
                // Dates are stored as preformatted dd.MM.yyyy text rather than Excel date values;
                // a null date formats as an empty string.
                cellValues[i, 2] = String.Format("{0:dd.MM.yyyy}", item.OperationDate);
                cellValues[i, 3] = item.PersonName;
                cellValues[i, 4] = item.MarkGroupName;
                cellValues[i, 5] = item.CarName;
                cellValues[i, 6] = item.Mark;
                cellValues[i, 7] = item.IssueYear;
                cellValues[i, 8] = item.VIN;
                cellValues[i, 9] = item.WorkNumber;
                cellValues[i, 10] = item.EngineNumber;
                cellValues[i, 11] = item.TransmissionNumber;
                cellValues[i, 12] = item.MainAxleNumber;
                cellValues[i, 13] = item.OtherAxleNumbers;
                cellValues[i, 14] = item.Color;
                cellValues[i, 15] = item.EngineModel;
                cellValues[i, 16] = item.EnginePowerLS;
                cellValues[i, 17] = item.EnginePowerKW;
                cellValues[i, 18] = item.EngineVolume;
                cellValues[i, 19] = item.CurrentPsm;
                cellValues[i, 20] = item.CurrentGRZ;
                cellValues[i, 21] = item.CurrentSVR;
            }
            // The data block starts at row 5, column 1 and ends at row Count + 5 - 1, column 22:
            // three items fill rows 5 to 7 across columns A to V, exactly the size of the array.
            if (cellValues.Length > 0) { ExcelHelper.SetCellValues( newSht, 5, 1, collectionForPrint.Count + 5 - 1, 22, cellValues); }
            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 5, 1, collectionForPrint.Count + 5 - 1, 22, false, true);

            // Закрываем соедениения
            if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }
            // Release comes last, after the saved ReferenceStyle has been written back to newApp;
            // only the application and workbook are passed.
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }
        /// <summary>
        /// Register with the same flow as the plate register but 13 columns (A to M): the car name
        /// and model share one cell, and the issued document, issued plate, owner and note close
        /// the row.
        /// </summary>
        public static void PrintForRegisterSvr(List<SvrRegisterView> collectionForPrint, DateTime? startDate, DateTime? endDate, string inspectorateName, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            newApp = ExcelHelper.OpenWorkbook(); if (newApp != null) { oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle; }
            newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterSvr, ref newApp);
            // Проверка шаблона
            if (templatesType == "2" && newWbk == null)
            {
                if (ExcelHelper.IsService)
                {
                    // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                    // возможно проблемы в Oppen Office
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);
            // Заголовочная информация
            ExcelHelper.SetCell(newSht, 1, 1, string.Format("Реестр выдачи свидетельств о регистрации самоходных машин c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", startDate, endDate));
            ExcelHelper.SetCell(newSht, 2, 1, String.Format("{0}", inspectorateName));

            object[,] cellValues = new object[collectionForPrint.Count, 13];
            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                SvrRegisterView item = collectionForPrint[i];
                cellValues[i, 0] = i + 1;
                cellValues[i, 1] = String.Format("{0:dd.MM.yyyy}", item.OperationDate);
                // Name and model are joined with one space; a null part leaves a lone leading or
                // trailing space rather than failing.
                cellValues[i, 2] = String.Format("{0} {1}", item.CarName, item.Mark);
                cellValues[i, 3] = item.IssueYear;
                cellValues[i, 4] = item.EngineNumberText;
                cellValues[i, 5] = item.WorkNumberText;
                cellValues[i, 6] = item.TransmissionNumberText;
                cellValues[i, 7] = item.MainAxleNumberText;
                cellValues[i, 8] = item.Color;
                cellValues[i, 9] = item.IssuedSvr;
                cellValues[i, 10] = item.IssuedGrz;
                cellValues[i, 11] = item.PersonName;
                cellValues[i, 12] = item.Note;
            }
            // Same start row 5; a single item gives the range row 5 to row 5, columns 1 to 13.
            if (cellValues.Length > 0) { ExcelHelper.SetCellValues(newSht, 5, 1, collectionForPrint.Count + 5 - 1, 13, cellValues); }
            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 5, 1, collectionForPrint.Count + 5 - 1, 13, false, true);

            // Закрываем соедениения
            if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }
        /// <summary>
        /// Passport register with the certificate register's 13-column layout, except that column 5
        /// holds the work number and column 6 the engine number, the reverse of
        /// PrintForRegisterSvr, and column 10 holds IssuedPsm.
        /// </summary>
        public static void PrintForRegisterPsm(List<PsmRegisterView> collectionForPrint, DateTime? startDate, DateTime? endDate, string inspectorateName, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            newApp = ExcelHelper.OpenWorkbook(); if (newApp != null) { oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle; }
            newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterPsm, ref newApp);
            // Проверка шаблона
            if (templatesType == "2" && newWbk == null)
            {
                if (ExcelHelper.IsService)
                {
                    // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                    // возможно проблемы в Oppen Office
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);
            // Заголовочная информация
            ExcelHelper.SetCell(newSht, 1, 1, string.Format("Реестр выдачи паспортов самоходных машин c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", startDate, endDate));
            ExcelHelper.SetCell(newSht, 2, 1, String.Format("{0}", inspectorateName));

            object[,] cellValues = new object[collectionForPrint.Count, 13];
            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                PsmRegisterView item = collectionForPrint[i];
                cellValues[i, 0] = i + 1;
                cellValues[i, 1] = String.Format("{0:dd.MM.yyyy}", item.OperationDate);
                cellValues[i, 2] = String.Format("{0} {1}", item.CarName, item.Mark);
                cellValues[i, 3] = item.IssueYear;
                cellValues[i, 4] = item.WorkNumberText;
                cellValues[i, 5] = item.EngineNumberText;
                cellValues[i, 6] = item.TransmissionNumberText;
                cellValues[i, 7] = item.MainAxleNumberText;
                cellValues[i, 8] = item.Color;
                cellValues[i, 9] = item.IssuedPsm;
                cellValues[i, 10] = item.IssuedGrz;
                cellValues[i, 11] = item.PersonName;
                cellValues[i, 12] = item.Note;
            }
            if (cellValues.Length > 0) { ExcelHelper.SetCellValues(newSht, 5, 1, collectionForPrint.Count + 5 - 1, 13, cellValues); }
            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 5, 1, collectionForPrint.Count + 5 - 1, 13, false, true);

            // Закрываем соедениения
            if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }
        /// <summary>
        /// Eight-column register (A to H) in which the issued aggregate document comes before the
        /// car name and the aggregate name sits in its own column.
        /// </summary>
        public static void PrintForRegisterAggregateDocument(List<AggregateDocumentRegisterView> collectionForPrint, DateTime? startDate, DateTime? endDate, string inspectorateName, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            newApp = ExcelHelper.OpenWorkbook(); if (newApp != null) { oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle; }
            newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterAggregateDocument, ref newApp);
            // Проверка шаблона
            if (templatesType == "2" && newWbk == null)
            {
                if (ExcelHelper.IsService)
                {
                    // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                    // возможно проблемы в Oppen Office
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);
            // Заголовочная информация
            ExcelHelper.SetCell(newSht, 1, 1, string.Format("Реестр выдачи свидетельств на высвободившиеся номерные агрегаты c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", startDate, endDate));
            ExcelHelper.SetCell(newSht, 2, 1, String.Format("{0}", inspectorateName));

            object[,] cellValues = new object[collectionForPrint.Count, 8];
            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                AggregateDocumentRegisterView item = collectionForPrint[i];
                cellValues[i, 0] = i + 1;
                cellValues[i, 1] = String.Format("{0:dd.MM.yyyy}", item.OperationDate);
                cellValues[i, 2] = item.IssuedAggregateDocument;
                cellValues[i, 3] = String.Format("{0} {1}", item.CarName, item.Mark);
                cellValues[i, 4] = item.AggregateName;
                cellValues[i, 5] = item.IssuedGrz;
                cellValues[i, 6] = item.PersonName;
                cellValues[i, 7] = item.Note;
            }
            // The end column is 8 (H); four items give rows 5 to 8.
            ExcelHelper.SetCellValues( newSht, 5, 1, collectionForPrint.Count + 5 - 1, 8, cellValues);
            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 5, 1, collectionForPrint.Count + 5 - 1, 8, false, true);

            // Закрываем соедениения
            if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }
        /// <summary>
        /// Eleven-column register (A to K) that adds a document name, an issuer and a second date
        /// to the aggregate-document columns.
        /// </summary>
        public static void PrintForRegisterShownAggregateDocument(List<ShownAggregateDocumentRegisterView> collectionForPrint, DateTime? startDate, DateTime? endDate, string inspectorateName, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            newApp = ExcelHelper.OpenWorkbook(); if (newApp != null) { oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle; }
            newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterShownAggregateDocument, ref newApp);
            // Проверка шаблона
            if (templatesType == "2" && newWbk == null)
            {
                if (ExcelHelper.IsService)
                {
                    // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                    // возможно проблемы в Oppen Office
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);
            // Заголовочная информация
            ExcelHelper.SetCell(newSht, 1, 1, string.Format("Реестр предъявленных документов на номерные агрегаты c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", startDate, endDate));
            ExcelHelper.SetCell(newSht, 2, 1, String.Format("{0}", inspectorateName));

            object[,] cellValues = new object[collectionForPrint.Count, 11];
            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                ShownAggregateDocumentRegisterView item = collectionForPrint[i];
                cellValues[i, 0] = i + 1;
                cellValues[i, 1] = String.Format("{0:dd.MM.yyyy}", item.OperationDate);
                cellValues[i, 2] = item.DocumentName;
                cellValues[i, 3] = item.IssuedAggregateDocument;
                cellValues[i, 4] = item.Issued;
                // The second date column is formatted the same way as OperationDate in column 2,
                // as text.
                cellValues[i, 5] = String.Format("{0:dd.MM.yyyy}", item.IssueDate);
                cellValues[i, 6] = String.Format("{0} {1}", item.CarName, item.Mark);
                cellValues[i, 7] = item.AggregateName;
                cellValues[i, 8] = item.IssuedGrz;
                cellValues[i, 9] = item.PersonName;
                cellValues[i, 10] = item.Note;
            }
            ExcelHelper.SetCellValues(newSht, 5, 1, collectionForPrint.Count + 5 - 1, 11, cellValues);
            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 5, 1, collectionForPrint.Count + 5 - 1, 11, false, true);

            // Закрываем соедениения
            if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }

        #endregion

        /// <summary>
        /// Prints the registration book: no title cells, 16 columns (A to P) from row 8, with the
        /// template chosen by the Office version flag and the first column's date chosen by
        /// showChages.
        /// </summary>
        public static void PrintForRegisterCarJournal(List<CarView> collectionForPrint, bool showChages, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            newApp = ExcelHelper.OpenWorkbook();
            if (newApp != null)
            {
                oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle;
            }
            // Office 2007 or later loads RegistrationBook; otherwise RegistrationBookDefault is
            // used only for up to 65536 records, the row limit of pre-2007 worksheets, and a
            // larger list throws before any template is loaded.
            if (ClientOptionManager.IsMsOfficeVersionEquealOrMore2007)
            {
                newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegistrationBook, ref newApp);
            }
            else if (collectionForPrint.Count <= 65536)
            {
                newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegistrationBookDefault, ref newApp);
            }
            else
            {
                // This exception is thrown before the template check, so it reaches the caller
                // even outside service mode.
                throw new Exception("Слишком большое число записей для печати в MS Excel старше 2007");
            }
            // Проверка шаблона
            if (templatesType == "2" && newWbk == null)
            {
                if (ExcelHelper.IsService)
                {
                    // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                    // возможно проблемы в Oppen Office
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);
            // Заполняем реестр
            object[,] cellValues = new object[collectionForPrint.Count, 16];
            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                CarView item = collectionForPrint[i];
                // The first cell holds the book number and a date on two lines, as "{Number},"
                // then a line break and the dd.MM.yyyy date; showChages picks OperationDate,
                // otherwise RegistrationDate.
                cellValues[i, 0] = string.Format("{0},\n{1:dd.MM.yyyy}", item.Number, showChages ? item.OperationDate : item.RegistrationDate);
                cellValues[i, 1] = item.CarNameAndMark;
                cellValues[i, 2] = item.WorkNumberText;
                cellValues[i, 3] = item.EngineNumberText;
                cellValues[i, 4] = item.TransmissionNumberText;
                cellValues[i, 5] = item.AllAxleNumbersText;
                cellValues[i, 6] = item.Color;
                cellValues[i, 7] = item.PersonName;
                // The phone is appended only when it is non-blank: address "X" with phone "123"
                // gives "X, т.123", while a null or whitespace phone leaves just the address.
                cellValues[i, 8] = item.PersonAddress + (!string.IsNullOrWhiteSpace(item.PersonPhoneNumber) ? ", т." + item.PersonPhoneNumber : string.Empty);
                cellValues[i, 9] = item.IssuedPsmText;
                cellValues[i, 10] = item.DiscardSvrText;
                cellValues[i, 11] = item.OwnershipDocument;
                cellValues[i, 12] = item.IssuedSvr;
                cellValues[i, 13] = item.IssuedGrz;
                cellValues[i, 14] = item.AggregateDocument;
                cellValues[i, 15] = item.NoteText;
            }
            // Book data starts at row 8, so the end row is Count + 7: ten cars fill rows 8 to 17
            // across columns 1 to 16.
            ExcelHelper.SetCellValues(newSht, 8, 1, collectionForPrint.Count + 7, 16, cellValues);
            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 8, 1, collectionForPrint.Count + 7, 16, false, true);

            // Закрываем соедениения
            if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }

        /// <summary>
        /// Book variant with the issue year inserted as column 3, which shifts the later columns
        /// right to 17 (A to Q); there is no showChages switch, so the first cell always uses
        /// OperationDate.
        /// </summary>
        public static void PrintForRegisterCarJournalWithIssueYear(List<CarView> collectionForPrint, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            newApp = ExcelHelper.OpenWorkbook();
            if (newApp != null)
            {
                oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle;
            }
            // Same version rule as PrintForRegisterCarJournal, with the issue-year pair of
            // templates.
            if (ClientOptionManager.IsMsOfficeVersionEquealOrMore2007)
            {
                newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegistrationBookWithIssueYear, ref newApp);
            }
            else if (collectionForPrint.Count <= 65536)
            {
                newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegistrationBookDefaultWithIssueYear, ref newApp);
            }
            else
            {
                throw new Exception("Слишком большое число записей для печати в MS Excel старше 2007");
            }
            // Проверка шаблона
            if (templatesType == "2" && newWbk == null)
            {
                if (ExcelHelper.IsService)
                {
                    // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                    // возможно проблемы в Oppen Office
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);
            // Заполняем реестр
            object[,] cellValues = new object[collectionForPrint.Count, 17];
            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                CarView item = collectionForPrint[i];
                cellValues[i, 0] = string.Format("{0},\n{1:dd.MM.yyyy}", item.Number, item.OperationDate);
                cellValues[i, 1] = item.CarNameAndMark;
                // A raw IssueYear value is placed here, with no formatting applied.
                cellValues[i, 2] = item.IssueYear;
                cellValues[i, 3] = item.WorkNumberText;
                cellValues[i, 4] = item.EngineNumberText;
                cellValues[i, 5] = item.TransmissionNumberText;
                cellValues[i, 6] = item.AllAxleNumbersText;
                cellValues[i, 7] = item.Color;
                cellValues[i, 8] = item.PersonName;
                cellValues[i, 9] = item.PersonAddress + (!string.IsNullOrWhiteSpace(item.PersonPhoneNumber) ? ", т." + item.PersonPhoneNumber : string.Empty);
                // The passport cell is built from four discard-PSM parts joined by spaces, where
                // PrintForRegisterCarWithIssueYear uses IssuedPsmText; null parts leave extra
                // spaces, so only a number N gives " N  ".
                cellValues[i, 10] = item.DiscardPsmSerie + " " + item.DiscardPsmNumber + " " + item.DiscardPsmIssued + " " + String.Format("{0:dd.MM.yyyy}", item.DiscardPsmIssueDate);
                cellValues[i, 11] = item.DiscardSvrText;
                cellValues[i, 12] = item.OwnershipDocument;
                cellValues[i, 13] = item.IssuedSvr;
                cellValues[i, 14] = item.IssuedGrz;
                cellValues[i, 15] = item.AggregateDocument;
                cellValues[i, 16] = item.NoteText;
            }
            // 17 columns from row 8: five cars fill rows 8 to 12 across columns A to Q.
            ExcelHelper.SetCellValues(newSht, 8, 1, collectionForPrint.Count + 7, 17, cellValues);
            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 8, 1, collectionForPrint.Count + 7, 17, false, true);

            // Закрываем соедениения
            if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }

        /// <summary>
        /// Same 16-column layout as PrintForRegisterCarJournal with showChages set to true, but it
        /// always loads RegistrationBook and skips both the version check and the 65536-record
        /// limit.
        /// </summary>
        public static void PrintForRegisterCar(List<CarView> collectionForPrint, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            newApp = ExcelHelper.OpenWorkbook();
            if (newApp != null)
            {
                oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle;
            }
            newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegistrationBook, ref newApp);
            // Проверка шаблона
            if (templatesType == "2" && newWbk == null)
            {
                if (ExcelHelper.IsService)
                {
                    // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                    // возможно проблемы в Oppen Office
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);
            // Заполняем реестр
            object[,] cellValues = new object[collectionForPrint.Count, 16];
            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                CarView item = collectionForPrint[i];
                // The first cell pairs the number with OperationDate, as in the book variant with
                // showChages on.
                cellValues[i, 0] = string.Format("{0},\n{1:dd.MM.yyyy}", item.Number, item.OperationDate);
                cellValues[i, 1] = item.CarNameAndMark;
                cellValues[i, 2] = item.WorkNumberText;
                cellValues[i, 3] = item.EngineNumberText;
                cellValues[i, 4] = item.TransmissionNumberText;
                cellValues[i, 5] = item.AllAxleNumbersText;
                cellValues[i, 6] = item.Color;
                cellValues[i, 7] = item.PersonName;
                cellValues[i, 8] = item.PersonAddress + (!string.IsNullOrWhiteSpace(item.PersonPhoneNumber) ?
                    ", т." + item.PersonPhoneNumber : string.Empty);
                cellValues[i, 9] = item.IssuedPsmText;
                cellValues[i, 10] = item.DiscardSvrText;
                cellValues[i, 11] = item.OwnershipDocument;
                cellValues[i, 12] = item.IssuedSvr;
                cellValues[i, 13] = item.IssuedGrz;
                cellValues[i, 14] = item.AggregateDocument;
                cellValues[i, 15] = item.NoteText;
            }
			ExcelHelper.SetCellValues(newSht, 8, 1, collectionForPrint.Count + 7, 16, cellValues);
            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 8, 1, collectionForPrint.Count + 7, 16, false, true);

            // Закрываем соедениения
            if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }
        /// <summary>
        /// Issue-year book without the version check: it always loads
        /// RegistrationBookWithIssueYear, and column 11 shows IssuedPsmText rather than the
        /// assembled discard-PSM parts.
        /// </summary>
        public static void PrintForRegisterCarWithIssueYear(List<CarView> collectionForPrint, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            newApp = ExcelHelper.OpenWorkbook();
            if (newApp != null)
            {
                oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle;
            }
            newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegistrationBookWithIssueYear, ref newApp);
            // Проверка шаблона
            if (templatesType == "2" && newWbk == null)
            {
                if (ExcelHelper.IsService)
                {
                    // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                    // возможно проблемы в Oppen Office
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);
            // Заполняем реестр
            object[,] cellValues = new object[collectionForPrint.Count, 17];
            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                CarView item = collectionForPrint[i];
                // Issue year goes in the third cell, so every later value sits one column to the
                // right of PrintForRegisterCar.
                cellValues[i, 0] = string.Format("{0},\n{1:dd.MM.yyyy}", item.Number, item.OperationDate);
                cellValues[i, 1] = item.CarNameAndMark;
                cellValues[i, 2] = item.IssueYear;
                cellValues[i, 3] = item.WorkNumberText;
                cellValues[i, 4] = item.EngineNumberText;
                cellValues[i, 5] = item.TransmissionNumberText;
                cellValues[i, 6] = item.AllAxleNumbersText;
                cellValues[i, 7] = item.Color;
                cellValues[i, 8] = item.PersonName;
                cellValues[i, 9] = item.PersonAddress + (!string.IsNullOrWhiteSpace(item.PersonPhoneNumber) ?
                    ", т." + item.PersonPhoneNumber : string.Empty);
                cellValues[i, 10] = item.IssuedPsmText;
                cellValues[i, 11] = item.DiscardSvrText;
                cellValues[i, 12] = item.OwnershipDocument;
                cellValues[i, 13] = item.IssuedSvr;
                cellValues[i, 14] = item.IssuedGrz;
                cellValues[i, 15] = item.AggregateDocument;
                cellValues[i, 16] = item.NoteText;
            }
            ExcelHelper.SetCellValues(newSht, 8, 1, collectionForPrint.Count + 7, 17, cellValues);
            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 8, 1, collectionForPrint.Count + 7, 17, false, true);

            // Закрываем соедениения
            if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }
        /// <summary>
        /// Leasing register with 22 columns (A to V); data starts at row 6, one row lower than the
        /// other period registers, so the end row is Count + 6 - 1 and two contracts fill rows 6
        /// and 7.
        /// </summary>
        public static void PrintForRegisterLeasing(List<LeasingView> collectionForPrint, DateTime? startDate, DateTime? endDate, string inspectorateName, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            newApp = ExcelHelper.OpenWorkbook(); if (newApp != null) { oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle; }
            newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterLeasing, ref newApp);
            // Проверка шаблона
            if (templatesType == "2" && newWbk == null)
            {
                if (ExcelHelper.IsService)
                {
                    // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                    // возможно проблемы в Oppen Office
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);
            // Заголовочная информация
            ExcelHelper.SetCell(newSht, 1, 1, string.Format("Реестр лизинга c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", startDate, endDate));
            ExcelHelper.SetCell(newSht, 2, 1, String.Format("{0}", inspectorateName));

            object[,] cellValues = new object[collectionForPrint.Count, 22];
            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                LeasingView item = collectionForPrint[i];
                cellValues[i, 0] = i + 1;
                cellValues[i, 1] = String.Format("{0:dd.MM.yyyy}", item.OperationDate);
                cellValues[i, 2] = item.ContractNumber;
                cellValues[i, 3] = String.Format("{0:dd.MM.yyyy}", item.StartDate);
                cellValues[i, 4] = String.Format("{0:dd.MM.yyyy}", item.EndDate);
                // Columns 6 and 7 are mutually exclusive marks: a mortgagee row gets "X" in column
                // 7 and an empty column 6, and every other row gets the reverse.
                cellValues[i, 5] = !(bool)item.IsMortgagee ? "X" : String.Empty;
                cellValues[i, 6] = (bool)item.IsMortgagee ? "X" : String.Empty;
                cellValues[i, 7] = item.LeasingCompanyName;
                cellValues[i, 8] = item.LeasingCompanyAddress;
                cellValues[i, 9] = item.PersonName;
                cellValues[i, 10] = item.PersonAddress;
                // Plain concatenation, so a null name or model is treated as empty and the
                // separating space remains.
                cellValues[i, 11] = item.CarName + " " + item.Mark;
                cellValues[i, 12] = item.IssuedGrz;
                cellValues[i, 13] = item.WorkNumberText;
                cellValues[i, 14] = item.EngineNumberText;
                cellValues[i, 15] = item.TransmissionNumberText;
                cellValues[i, 16] = item.MainAxleNumberText;
                cellValues[i, 17] = item.IssuedSvr;
                cellValues[i, 18] = item.CurrentPsm;
                // RemovalDate is printed as dd.MM.yyyy text, and a null value gives an empty cell
                // text.
                cellValues[i, 19] = String.Format("{0:dd.MM.yyyy}", item.RemovalDate);
                cellValues[i, 20] = item.RemovalReason;
                cellValues[i, 21] = item.Note;
            }
            // Six is the first data row here: three contracts give rows 6 to 8.
            if (cellValues.Length > 0) { ExcelHelper.SetCellValues(newSht, 6, 1, collectionForPrint.Count + 6 - 1, 22, cellValues); }
            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 6, 1, collectionForPrint.Count + 6 - 1, 22, false, true);

            // Закрываем соедениения
            if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }
        /// <summary>
        /// Temporary-registration register with 15 columns (A to O) from row 8 and no running
        /// number: column A holds the inspectorate code.
        /// </summary>
        public static void PrintForRegisterTempRegistration(List<TempRegistrationView> collectionForPrint, DateTime? startDate, DateTime? endDate, string inspectorateName, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            newApp = ExcelHelper.OpenWorkbook(); if (newApp != null) { oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle; }
            newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterTempRegistration, ref newApp);
            // Проверка шаблона
            if (templatesType == "2" && newWbk == null)
            {
                if (ExcelHelper.IsService)
                {
                    // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                    // возможно проблемы в Oppen Office
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);

            // Заполняем реестр
            object[,] cellValues = new object[collectionForPrint.Count, 15];
            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                TempRegistrationView item = collectionForPrint[i];
                // Each value is copied straight from the view, with only the two period dates
                // reformatted.
                cellValues[i, 0] = item.InspectorateCode;
                cellValues[i, 1] = string.Format("{0:dd.MM.yyyy}", item.StartDate);
                cellValues[i, 2] = string.Format("{0:dd.MM.yyyy}", item.EndDate);
                cellValues[i, 3] = item.Mark;
                cellValues[i, 4] = item.GRZNumber;
                cellValues[i, 5] = item.WorkNumber;
                cellValues[i, 6] = item.EngineNumber;
                cellValues[i, 7] = item.TransmissionNumber;
                cellValues[i, 8] = item.MainAxleNumber;
                cellValues[i, 9] = item.Color;
                cellValues[i, 10] = item.TempRegistrationOwnerName;
                cellValues[i, 11] = item.TempRegistrationOwnerAddress;
                cellValues[i, 12] = item.PersonName;
                cellValues[i, 13] = item.PersonAddress;
                cellValues[i, 14] = item.Note;
            }
            // Заголовочная информация
            ExcelHelper.SetCell(newSht, 1, 1, string.Format("Реестр временной регистрации c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", startDate, endDate));
            // The title cells are written after the array is filled; the order does not matter
            // because rows 1 and 2 lie outside the data block.
            ExcelHelper.SetCell(newSht, 2, 1, String.Format("{0}", inspectorateName));
            // 8 + Count - 1 = Count + 7: five entries fill rows 8 to 12 across columns A to O.
            if (cellValues.Length > 0) { ExcelHelper.SetCellValues(newSht, 8, 1, collectionForPrint.Count + 7, 15, cellValues); }
            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 8, 1, collectionForPrint.Count + 7, 15, false, true);
            // Закрываем соедениения
            if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }

        /// <summary>
        /// Prints one person's registered and deregistered vehicles: each dictionary entry is a car
        /// plus its special-document aggregate views, flattened into one comma-separated cell, and
        /// the person's details fill the header.
        /// </summary>
        public static void PrintRegistredAndDeregistCarByPerson(Dictionary<CarView, List<Core.Data.Domain.SpecialDocument.Views.SpecialDocumentAggregateView>> carView,
            PersonView personView, string inspectorPost, string inspectorFullName, DateTime dateTimeTo, DateTime? dateTimeFrom, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            // OpenWorkbook runs before the try, so anything it throws reaches the caller directly
            // and the finally block does not run.
            newApp = ExcelHelper.OpenWorkbook();

            // Inside this try, every failure, including the service-mode template exception,
            // becomes a message box instead of reaching the caller, and finally releases Excel
            // even on the early return.
            try
            {
                // ToList turns the dictionary into indexable key/value pairs; rows are printed in
                // the dictionary's enumeration order.
                var carViewList = carView.ToList();

                if (newApp != null)
                {
                    oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle;
                }

                // The template constant comes from PrintTypeConsts here rather than
                // ReportTemplateConsts.
                newWbk = ExcelHelper.GetXlc(IS.DaldeNia.Core.Data.Consts.PrintTypeConsts.PrintCarRegistrDeregistrByPerson, ref newApp);
                // Проверка шаблона
                if (templatesType == "2" && newWbk == null)
                {
                    if (ExcelHelper.IsService)
                    {
                        // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                        // возможно проблемы в Oppen Office
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    return;
                }
                // Получаем лист книги
                newSht = ExcelHelper.GetSheet(newWbk, 1);
                // Заполняем реестр
                object[,] cellValues = new object[carViewList.Count, 22];
                for (int i = 0; i < carViewList.Count; i++)
                {
                    var item = carViewList[i];
                    var car = item.Key;
                    // Value is the car's document list; a null list would make the foreach below
                    // throw, which the catch turns into a message.
                    var specDocs = item.Value;

                    // The running number is 1-based per car.
                    cellValues[i, 0] = i + 1;

                    cellValues[i, 1] = string.Format("{0:dd.MM.yyyy}", car.RegistrationDate);
                    cellValues[i, 2] = car.Mark + " " + car.CarName;
                    // A null issue year becomes an explicit empty string in the cell array.
                    if (car.IssueYear != null)
                    {
                        cellValues[i, 3] = car.IssueYear;
                    }
                    else
                    {
                        cellValues[i, 3] = String.Empty;
                    }
                    // Rounded power figures joined with a slash: EnginePowerKWRounded 74 and
                    // EnginePowerLSRounded 100 give "74/100".
                    cellValues[i, 4] = (car.EnginePowerKWRounded.ToString() + "/" + car.EnginePowerLSRounded.ToString());
                    cellValues[i, 5] = car.WorkNumberText;
                    cellValues[i, 6] = car.EngineNumberText;
                    cellValues[i, 7] = car.MainAxleNumberText;
                    cellValues[i, 8] = car.TransmissionNumberText;
                    cellValues[i, 9] = car.Color;
                    cellValues[i, 10] = car.DiscardPsm;
                    // The dd.MMMM.yyyy pattern prints the full month name of the current culture
                    // between dots, unlike the numeric pattern used in the other columns.
                    cellValues[i, 11] = car.DiscardPsmIssued + " " + string.Format("{0:dd.MMMM.yyyy}", car.DiscardPsmIssueDate); 
                    cellValues[i, 12] = car.IssuedSvr;
                    cellValues[i, 13] = car.GrzSerieNumber;                    
                    var specDocsStr = string.Empty;
                    foreach (var doc in specDocs)
                    {
                        // The first number gets a leading space and later ones a comma and space:
                        // documents A and B give " A, B", and an empty list leaves an empty
                        // string.
                        specDocsStr += (string.IsNullOrEmpty(specDocsStr) ? " " : ", ") + doc.SerieNumber;
                    }
                    cellValues[i, 14] = specDocsStr;
                    // Comparing with true means a null flag, if the property is nullable, prints
                    // no asterisk, the same as false.
                    cellValues[i, 15] = (car.IsInConstraint == true) ? "*" : String.Empty;
                    cellValues[i, 16] = (car.IsInLeasing == true) ? "*" : String.Empty;
                    // The arrest mark needs an active constraint and a ConstraintTypeName equal,
                    // ignoring case, to the name GetConstraintName returns for the Arrest
                    // constant.
                    cellValues[i, 17] = (car.IsInConstraint == true && string.Compare(car.ConstraintTypeName, Platform.Core.Data.Consts.CarConstrainTypeConsts.GetConstraintName(Platform.Core.Data.Consts.CarConstrainTypeConsts.Arrest), true) == 0) ? "*" : String.Empty;

                     // A change is flagged only when ChangeDate exists and differs from both the
                     // registration and deregistration dates, so a change that coincides with
                     // either event gets no asterisk.
                     cellValues[i, 18] = (car.ChangeDate != null && car.ChangeDate != car.RegistrationDate && car.ChangeDate != car.DeregistrationDate) ? "*" : String.Empty;
                    // The deregistration date is shown only for archived cars; current cars leave
                    // the column empty.
                    cellValues[i, 19] = (car.IsArchive == true) ?  string.Format("{0:dd.MM.yyyy}", car.DeregistrationDate) : String.Empty;
                }
                // Заголовочная информация
                ExcelHelper.SetCell(newSht, 2, 1, String.Format("Сведения на {0}", string.Format("{0:dd.MM.yyyy}", dateTimeTo)));
                // Both branches write the same name, INN and date line into row 3; legal entities
                // also get a fixed label in row 4.
                if (personView.IsPhysical)
                {
                    ExcelHelper.SetCell(newSht, 3, 1, string.Format("{0},{1},{2}", personView.Name, personView.Inn, string.Format("{0:dd.MM.yyyy}", personView.BirthDate)));
                }
                else
                {
                    ExcelHelper.SetCell(newSht, 3, 1, string.Format("{0},{1},{2}", personView.Name, personView.Inn, string.Format("{0:dd.MM.yyyy}", personView.BirthDate)));
                    ExcelHelper.SetCell(newSht, 4, 1, string.Format("Наимаенование организации, ИНН, дата регистрации", personView.Name, personView.Inn, personView.BirthDate));
                }
                // The print date is today's date in row 3, column 20 (T), the right edge of the
                // data block.
                ExcelHelper.SetCell(newSht, 3, 20, string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                ExcelHelper.SetCell(newSht, 5, 1, String.Format("{0}", personView.Address));
                // Data starts at row 12 and ends at row Count + 11: four cars fill rows 12 to 15,
                // and the signature below lands at row Count + 15, which is row 19.
                if (cellValues.Length > 0) { ExcelHelper.SetCellValues(newSht, 12, 1, carViewList.Count + 11, 20, cellValues); }
                
                // Подпись
                ExcelHelper.SetCell(newSht, carViewList.Count + 15, 1, String.Format("{0} {1}", inspectorPost, inspectorFullName));

                // Разлиновка таблицы данных
                ExcelHelper.MakeTableAtRange(newSht, 12, 1, carViewList.Count + 12, 20, false, true);
                // Закрываем соедениения
                if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }

            }
            catch (Exception exception)
            {
                // The user sees a fixed prefix followed by exception.Message, and the method then
                // returns normally.
                MessageBox.Show("Ошибка печати зарегистрированной и снятой с учета техники " + exception.Message);
            }
            finally
            {
                // This runs after success, after the early template return and after a caught
                // error alike.
                ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
            }
        }

        /// <summary>
        /// Prints the operations on one person's vehicles, grouped by the dictionary key: each
        /// group fills consecutive rows, and the columns shared by the group are merged down its
        /// height.
        /// </summary>
        public static void PrintOperationCarByPerson(Dictionary<long?, List<CarView>> carView,
             PersonView personView, string inspectorPost, string inspectorFullName, DateTime dateTimeTo, DateTime? dateTimeFrom, string templatesType)
        {
            object newApp = null; object newWbk = null; object newSht = null; object oldReferenceStyle = null;
            // As in the previous report, opening Excel sits outside the try.
            newApp = ExcelHelper.OpenWorkbook();

            try
            {
                // startLine is the next free sheet row; it starts at the template's first data
                // row, 12, and advances by each group's size.
                int startLine = 12;

                if (newApp != null)
                {
                    oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle;
                }

                newWbk = ExcelHelper.GetXlc(IS.DaldeNia.Core.Data.Consts.PrintTypeConsts.PrintCarOperationByPerson, ref newApp);
                // Проверка шаблона
                if (templatesType == "2" && newWbk == null)
                {
                    if (ExcelHelper.IsService)
                    {
                        // Пытаемся напечатать в Open Office, но там не получается. Выдаем ошибку, так-как
                        // возможно проблемы в Oppen Office
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    return;
                }
                // Получаем лист книги
                int rowNumber = 1;                
                // rowNumber, declared just above, counts groups rather than rows: it is read and
                // advanced once per group, on that group's first row.
                newSht = ExcelHelper.GetSheet(newWbk, 1);
                // Заполняем реестр по группам
                foreach (var carpivate in carView)
                {
                    // Each group gets its own array and its own write, placed directly below the
                    // previous group.
                    var carsForPrint = carpivate.Value;
                    var cellValues = new object[carsForPrint.Count, 17];
                    for (int i = 0; i < carsForPrint.Count; i++)
                    {
                        var car = carsForPrint[i];
                        // Only the first row of a group carries the shared columns (number,
                        // registration date, name, issue year, deregistration date); the other
                        // rows leave them null, and the merge below covers those cells.
                        if (i == 0) ///выводим сгрупированные данные в первой строке
                        {
                            // The postfix increment stores the current value before advancing, so
                            // the first group is numbered 1.
                            cellValues[i, 0] = rowNumber++;                                                     
                            cellValues[i, 3] = string.Format("{0:dd.MM.yyyy}", car.RegistrationDate);
                            cellValues[i, 4] = car.CarNameAndMark;
                            // A null issue year prints as a single space rather than an empty
                            // value.
                            cellValues[i, 5] = car.IssueYear != null ? car.IssueYear.ToString() : " ";
                            cellValues[i, 16] = string.Format("{0:dd.MM.yyyy}", car.DeregistrationDate);
                        }
                            {
                                // Заполняем данные
                                cellValues[i, 1] = string.Format("{0:dd.MM.yyyy}", car.OperationDate);
                                // With the line above, these per-operation columns are filled on
                                // every row of the group, the first included, because the bare
                                // block after the if has no condition.
                                cellValues[i, 2] = car.ActivityTypeName;
                                cellValues[i, 6] = (car.EnginePowerKWRounded.ToString() + "/" + car.EnginePowerLSRounded.ToString());
                                cellValues[i, 7] = car.EngineVolume;
                                cellValues[i, 8] = car.WorkNumberText;
                                cellValues[i, 9] = car.EngineNumberText;
                                cellValues[i, 10] = car.DiscardPsm;
                                cellValues[i, 11] = car.DiscardPsmIssued + " " + string.Format("{0:dd.MM.yyyy}", car.DiscardPsmIssueDate);
                                // The passport cell is a single space when both PsmSerie and
                                // PsmNumber are null; otherwise it is PSMSerieNumber.
                                cellValues[i, 12] = car.PsmSerie == null && car.PsmNumber == null ? " " : car.PSMSerieNumber;
                                // Note and passport issue date are joined by a space, so a null
                                // note yields a leading space.
                                cellValues[i, 13] = car.Note + " " + string.Format("{0:dd.MM.yyyy}", car.PsmIssueDate);
                                cellValues[i, 14] = car.IssuedSvr;
                                cellValues[i, 15] = car.GrzSerieNumber;
                            }                  
                    }

                    // A group of n rows goes to rows startLine through startLine + n - 1: groups
                    // of 3 and then 2 land in rows 12 to 14 and 15 to 16.
                    if (cellValues.Length > 0) { ExcelHelper.SetCellValues(newSht, startLine, 1, startLine + carpivate.Value.Count - 1, 17, cellValues); }

                    //объединение ячеек
                    foreach (var columnNumber in new [] {1, 4, 5, 6, 17})
                    {
                        // Columns 1, 4, 5, 6 and 17 (A, D, E, F, Q) match array indices 0, 3, 4, 5
                        // and 16, the ones filled only on a group's first row.
                        ExcelHelper.MergeColumnAutoSize(newSht, columnNumber, startLine, startLine + carpivate.Value.Count - 1);
                    }

                    // After the example groups of 3 and 2, startLine is 17, the row just after the
                    // last data row.
                    startLine += carpivate.Value.Count;
                }

                // Заголовочная информация
                ExcelHelper.SetCell(newSht, 2, 1, String.Format("Сведения c {0} по {1}",string.Format("{0:dd.MM.yyyy}", dateTimeFrom), string.Format("{0:dd.MM.yyyy}", dateTimeTo)));
                // Row 2, written just above, shows the period from dateTimeFrom to dateTimeTo, and
                // a null dateTimeFrom prints as an empty date; row 3 gets name, INN and birth date
                // for both kinds of person.
                if (personView.IsPhysical)
                {
                    ExcelHelper.SetCell(newSht, 3, 1, string.Format("{0},{1},{2}", personView.Name, personView.Inn, string.Format("{0:dd.MM.yyyy}", personView.BirthDate)));
                }
                else
                {
                    ExcelHelper.SetCell(newSht, 3, 1, string.Format("{0},{1},{2}", personView.Name, personView.Inn, string.Format("{0:dd.MM.yyyy}", personView.BirthDate)));
                    ExcelHelper.SetCell(newSht, 4, 1, string.Format("Наимаенование организации, ИНН, дата регистрации", personView.Name, personView.Inn, personView.BirthDate));
                }
                // The print date sits in column 17 (Q), the last table column of this template,
                // where the other per-person report uses column 20.
                ExcelHelper.SetCell(newSht, 3, 17, string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                // The address goes to row 5; the signature below lands five rows after startLine,
                // which is row 22 for the example groups.
                ExcelHelper.SetCell(newSht, 5, 1, String.Format("{0}", personView.Address));
                //Подпись
                ExcelHelper.SetCell(newSht, startLine + 5, 1, String.Format("{0} {1}", inspectorPost, inspectorFullName));

                // Разлиновка таблицы данных
                ExcelHelper.MakeTableAtRange(newSht, 12, 1, startLine, 17, false, true);
                // Закрываем соедениения
                if (oldReferenceStyle != null) { ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle; }

            }
            catch (Exception exception)
            {
                // Same error handling as PrintRegistredAndDeregistCarByPerson, with its own
                // message prefix.
                MessageBox.Show("Ошибка печати cведений о технике, по которой проводились операции " + exception.Message);
            }
            finally
            {
                // Release happens on every exit from the try.
                ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
            }
        }

        /// <summary>
        /// Печать реестра выданных талонов
        /// </summary>
        /// <param name="collectionForPrint"> список выданных талонов</param>
        /// <param name="inspectorateLongPrintName">наименование инспекции</param>
        /// <param name="startDate">начало периода</param>
        /// <param name="endDate">окончания периода</param>
        /// <param name="templatesType">тип печати</param>
        public static void PrintIssuedCheckup(List<CheckupOperationView> collectionForPrint, 
            string inspectorateLongPrintName, DateTime? startDate, 
            DateTime? endDate, string templatesType)
        {
            // The locals play the same roles as in the other print methods; this method spreads
            // them over separate lines and names its column positions as constants.
            object newApp = null;
            object newWbk = null;
            object newSht = null;
            object oldReferenceStyle = null;

            // CELL_WITH_ID turns 1-based sheet columns into 0-based array indices:
            // TABLE_COLUMN_GRZ_SERIE 4 minus 1 gives index 3, which is column D; ROW_RESERVED is
            // the first data row, 5.
            const int CELL_WITH_ID = 1;
            const int ROW_RESERVED = 5;

            const int TABLE_COLUMN_NUMBER = 1;
            const int TABLE_COLUMN_MARK = 2;
            const int TABLE_COLUMN_GRZ_CODE = 3;
            const int TABLE_COLUMN_GRZ_SERIE = 4;
            const int TABLE_COLUMN_GRZ_NUMBER = 5;
            const int TABLE_COLUMN_FACE_FISIC_NAME = 6;
            const int TABLE_COLUMN_ADDRESS = 7;
            const int TABLE_COLUMN_PSM_SERIE = 8;
            const int TABLE_COLUMN_PSM_NUMBER = 9;
            const int TABLE_COLUMN_PSM_OPERATION_DATE = 10;
            const int TABLE_COLUMN_NEXT_CHECK_UP_DATE = 11;

            // TABLE_COLUMN_RESERVED, 12, is both the array width and the last column written and
            // bordered; only columns 1 to 11 get values, so column 12 (L) stays null on every row.
            const int TABLE_COLUMN_RESERVED = 12;

            // Same open, save-style and template sequence as the other methods.
            newApp = ExcelHelper.OpenWorkbook();
            if (newApp != null)
            {
                oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle;
            }

            newWbk = ExcelHelper.GetXlc(ReportTemplateConsts.ReportIssuedCheckup, ref newApp);

            // Missing-template rule as elsewhere: throw in service mode, return silently
            // otherwise.
            if (templatesType == "2" && newWbk == null)
            {
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }

            // Получаем лист книги
            newSht = ExcelHelper.GetSheet(newWbk, 1);

            // Constants 1 to 11 map to indices 0 to 10 of this 12-wide array.
            object[,] cellValues = new object[collectionForPrint.Count, TABLE_COLUMN_RESERVED];

            for (int i = 0; i < collectionForPrint.Count; i++)
            {
                var item = collectionForPrint[i];
                // A 1-based running number goes in column 1, in list order.
                cellValues[i, TABLE_COLUMN_NUMBER - CELL_WITH_ID] = i + 1;
                cellValues[i, TABLE_COLUMN_MARK - CELL_WITH_ID] = item.Mark;
                cellValues[i, TABLE_COLUMN_GRZ_CODE - CELL_WITH_ID] = item.GrzCode;
                cellValues[i, TABLE_COLUMN_GRZ_SERIE - CELL_WITH_ID] = item.GrzSerie;
                cellValues[i, TABLE_COLUMN_GRZ_NUMBER - CELL_WITH_ID] = item.GrzNumber;
                cellValues[i, TABLE_COLUMN_FACE_FISIC_NAME - CELL_WITH_ID] = item.Name;
                cellValues[i, TABLE_COLUMN_ADDRESS - CELL_WITH_ID] = item.Address;
                cellValues[i, TABLE_COLUMN_PSM_SERIE - CELL_WITH_ID] = item.SpecialDocumentSerie;
                cellValues[i, TABLE_COLUMN_PSM_NUMBER - CELL_WITH_ID] = item.SpecialDocumentNumber;
                // Both dates are stored as dd.MM.yyyy text, and a null value gives an empty
                // string.
                cellValues[i, TABLE_COLUMN_PSM_OPERATION_DATE - CELL_WITH_ID] = string.Format("{0:dd.MM.yyyy}", item.OperationDate);
                cellValues[i, TABLE_COLUMN_NEXT_CHECK_UP_DATE - CELL_WITH_ID] = string.Format("{0:dd.MM.yyyy}", item.NextCheckupDate);
            }
            // Заголовочная информация
            ExcelHelper.SetCell(newSht, 1, 1,
                string.Format("Реестр выданных талонов c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", startDate, endDate));
            // The name is passed unchanged, without the String.Format wrapping the other methods
            // use, so a null name reaches SetCell as null.
            ExcelHelper.SetCell(newSht, 2, 1, inspectorateLongPrintName);

            // The end row is Count + ROW_RESERVED - 1: six entries fill rows 5 to 10 across
            // columns 1 to 12.
            ExcelHelper.SetCellValues(newSht, ROW_RESERVED, 1, collectionForPrint.Count + ROW_RESERVED - 1, TABLE_COLUMN_RESERVED, cellValues);

            // Разлиновка таблицы данных
            ExcelHelper.MakeTableAtRange(newSht, 5, 1, collectionForPrint.Count + ROW_RESERVED - 1, TABLE_COLUMN_RESERVED, false, true);

            // The saved style is written back only if one was read at the start.
            if (oldReferenceStyle != null)
            {
                // Закрываем соедениения
                ((Microsoft.Office.Interop.Excel.Application)newApp).ReferenceStyle =
                    (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle;
            }

            // Release comes after the restore, and only the application and workbook are handed
            // over.
            ExcelHelper.ReleaseExcel(newApp, newWbk, null, null);
        }
    }
}
