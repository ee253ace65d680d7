/*
 * Builds Excel registers and reports from template workbooks. Each printing method opens Excel
 * through ExcelHelper and remembers the application's cell reference style. It then loads a named
 * template, writes header cells and a block of data rows, and on the normal path restores the
 * reference style and releases the workbook. Rows come from a DAO query, from the print view of a
 * RangeListCollectionView, or from a caller's list. They are copied into a two-dimensional object
 * array and written with one SetCellValues call per sheet, and MakeTableAtRange then formats that
 * range.
 */
namespace IS.DaldeNia.UI.Registration.ViewModels
{
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.Core.Data.Consts;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.Platform.DAL.Common;
    using IS.DaldeNia.UI.Common.ViewModels;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows;

    public static partial class CarReportManager
    {
        /// <summary>
        /// Печать отчета о проведении ТО по владельцам за год.
        /// </summary>
        /// <param name="inspectorate_id">Identifier инспекции.</param>
        /// <param name="year">Год.</param>
        /// <param name="personType">Тип собственника.</param>
        public static void CheckupByOwnerOnYear(long? inspectorate_id, int year, long? personType,string templatesType)
        {
            // The inspectorate is loaded only when an id is given. With a null id it stays null
            // and the second header row is left as the template has it.
            var inspectorate = inspectorate_id != null
                        ? new InspectorateDAO(new UnitOfWork(false)).GetById((long)inspectorate_id)
                        : null;

            // The query takes the same nullable inspectorate id and the person type, so both
            // filters are passed on as they came in.
            var report = new CarOperationDAO(new UnitOfWork(false)).CheckupByOwnerOnYear(inspectorate_id, year, personType);

            // These are kept as object because ExcelHelper passes application, template and sheet
            // handles around untyped. Each is cast to the Interop type only where a property is
            // read or set.
            object ExcelApp = null;
            object templatePath = null;
            object saveReferenceStyle = null;

            // The application instance is needed before the template can be loaded, because GetXlc
            // receives it by reference.
            ExcelApp = ExcelHelper.OpenWorkbook();

            if (ExcelApp != null)
            {
                // The reference style is read before the template is opened so it can be put back
                // at the end. Without this, any change made while the report is built would stay
                // in the user's Excel.
                saveReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle;
            }

            // GetXlc takes ExcelApp by ref, so the instance used from here on, including the one
            // whose style is restored later, is whatever GetXlc leaves in that variable.
            templatePath = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCheckupByOwnerByYear, ref ExcelApp);

            //---Extended_Print----------------------------------------------

            if (templatesType == "2" && templatePath == null)
            {
                // When the template cannot be loaded and templatesType is "2", a run where
                // ExcelHelper.IsService is set gets an exception with the Open Office message.
                // Otherwise the method just returns without printing.
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            //---------------------------------------------------------------
            
            object ExcelSheet = ExcelHelper.GetSheet(templatePath, 1);

            // The fixed report title and the year are joined into one heading in the first cell,
            // so the given year number appears right after "за".
            ExcelHelper.SetCell(ExcelSheet, 1, 1, string.Format("{0} за {1} год", "Отчет о проведение ТО по владельцам за год без учета ТО за предыдущий год", year));

            // Only an inspectorate that was actually loaded writes its name into row 2, column 1.
            if (inspectorate != null)
            {
                ExcelHelper.SetCell(ExcelSheet, 2, 1, inspectorate.Name);
            }

            // There is one array row per report record and twelve columns, matching the
            // twelve-column data block in the template.
            object[,] arr = new object[report.Count, 12];
            for (int i = 0; i < report.Count; i++)
            {
                ReportCheckupByOwner item = report[i];
                // Column 0 is a running number starting at 1, so the first record shows 1 whatever
                // its order in the query.
                arr[i, 0] = i + 1;
                // PersonNumber is written as text rather than as a number.
                arr[i, 1] = item.PersonNumber.ToString();
                arr[i, 2] = item.PersonName;
                arr[i, 3] = item.PersonGroupName;
                arr[i, 4] = item.PersonInn;
                arr[i, 5] = item.PersonAddress;
                arr[i, 6] = item.CountCar;
                arr[i, 7] = item.CountTrailer;
                arr[i, 8] = item.PresentCountCar;
                arr[i, 9] = item.PresentCountTrailer;
                arr[i, 10] = item.HasCheckupCountCar;
                arr[i, 11] = item.HasCheckupCountTrailer;

            }
            // arr.Length is rows times columns, so it is zero only when the report has no records.
            // In that case nothing is written.
            if (arr.Length > 0)
            {
                // The block starts at row 6, column 1 and ends at row Count + 6 - 1. For example,
                // 3 records fill rows 6 to 8 across columns 1 to 12.
                ExcelHelper.SetCellValues(ExcelSheet, 6, 1, report.Count + 6 - 1, 12, arr);
            }
            // The table range is formatted even when no rows were written, so the template's table
            // area is still set up for an empty report.
            ExcelHelper.MakeTableAtRange(ExcelSheet, 6, 1, report.Count + 6, 12);

            // The style is restored only if it was read, which happens only when OpenWorkbook
            // returned an application.
            if (saveReferenceStyle != null)
            {
                ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)saveReferenceStyle;
            }

            // ReleaseExcel receives both the application and the template path it should hand over
            // or close.
            ExcelHelper.ReleaseExcel(ExcelApp, templatePath);
        }

        /// <summary>
        /// Печать реестра выдачи знаков транзит
        /// </summary>
        /// <param name="StartDate"> Дата выдачи (с).</param>
        /// <param name="EndDate"> Дата выдачи (по).</param>
        /// <param name="DataCollection"> Просмотр списка знаков транзит.</param>
        /// <param name="inspectorateName">Имя инспектората</param>
        public static void PrintTransitIssuance(DateTime? StartDate, DateTime? EndDate, string templatesType, RangeListCollectionView DataCollection = null, List<TransitIssuanceView> list = null, string inspectorateName = null)
        {
            // The same open, save-style and load-template sequence as the owner report is used
            // here, with the transit register template.
            object ExcelApp = null;
            object templatePath = null;
            object saveReferenceStyle = null;
            ExcelApp = ExcelHelper.OpenWorkbook();
            if (ExcelApp != null)
            {
                saveReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle;
            }
            // From here on, the ExcelApp in use is the instance GetXlc left in the variable.
            templatePath = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterTransit, ref ExcelApp);

            //---Extended_Print----------------------------------------------

            if (templatesType == "2" && templatePath == null)
            {
                // A service run with a missing template under templatesType "2" raises an error.
                // An interactive run just leaves without printing.
                if (ExcelHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            //---------------------------------------------------------------
            
            object ExcelSheet = ExcelHelper.GetSheet(templatePath, 1);
            // Both period dates use the dd.MM.yyyy pattern. A null date formats as an empty
            // string, so an open-ended period shows a blank bound.
            ExcelHelper.SetCell(ExcelSheet, 1, 1, string.Format("Реестр выданных знаков \"Транзит\" c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", StartDate, EndDate));
            // An explicit inspectorateName takes precedence. Without one, the name of the current
            // inspectorate is printed.
            ExcelHelper.SetCell(ExcelSheet, 2, 1, string.Format("{0}", inspectorateName != null ? inspectorateName : Current.Inspectorate.Name));
            // Rows from either source are gathered into one list, so the array-filling loop below
            // works the same whichever source was used.
            List<IS.DaldeNia.Core.Data.TransitIssuanceView> printList = new List<TransitIssuanceView>();
            // When a collection view is given it wins over list, even if both are passed.
            if (DataCollection != null)
            {
                // Rows are taken from GetForPrint() by position and cast to TransitIssuanceView.
                // Any other item type in that view fails the cast.
                var forPrintDataCollection = DataCollection.GetForPrint();
                for (int i = 0; i < forPrintDataCollection.Count; i++)
                {
                    printList.Add((TransitIssuanceView)forPrintDataCollection.GetItemAt(i));
                }
            }
            else
            {
                foreach(var item in list)
                {
                printList.Add(item);
                }
            }
            // There are fifteen columns per row, with a running number in column 0.
            object[,] arr = new object[printList.Count, 15];
            for (int i = 0; i < printList.Count; i++)
            {
                IS.DaldeNia.Core.Data.TransitIssuanceView TI = printList[i];
                arr[i, 0] = i + 1;
                arr[i, 1] = TI.Mark;
                arr[i, 2] = TI.WorkNumber;
                arr[i, 3] = TI.EngineNumber;
                arr[i, 4] = TI.TransmissionNumber;
                arr[i, 5] = TI.MainAxleNumber;
                arr[i, 6] = TI.Color;
                arr[i, 7] = TI.PsmText;
                arr[i, 8] = TI.OwnershipDocumentText;
                arr[i, 9] = TI.PersonName;
                // The special document code is left-padded with zeros to two characters, so 7
                // prints as "07". PadLeft does not shorten longer values, so 123 stays "123".
                arr[i, 10] = TI.SpecialDocumentCode.ToString().PadLeft(2, '0');
                arr[i, 11] = TI.SpecialDocumentSerie;
                // The document number is zero-padded to four characters, so 42 prints as "0042".
                arr[i, 12] = TI.SpecialDocumentNumber.ToString().PadLeft(4, '0');
                // The operation date is formatted to text here, so the cell receives a string
                // rather than a date value.
                arr[i, 13] = string.Format("{0:dd.MM.yyyy}", TI.OperationDate);
                arr[i, 14] = TI.Note;
            }
            if (arr.Length > 0)
            {
                // Data starts at row 10. For example, 5 rows fill rows 10 to 14 across columns 1
                // to 15.
                ExcelHelper.SetCellValues(ExcelSheet, 10, 1, printList.Count + 10 - 1, 15, arr);
            }
            // The formatted range matches the written block. For an empty list its end row is 9,
            // one above the start row.
            ExcelHelper.MakeTableAtRange(ExcelSheet, 10, 1, printList.Count + 10 - 1, 15);
            if (saveReferenceStyle != null)
            {
                ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)saveReferenceStyle;
            }
            // The workbook is released only after the style has been restored on the same
            // application instance.
            ExcelHelper.ReleaseExcel(ExcelApp, templatePath);
        }

        /// <summary>
        /// Печать отчета ТО иных инспекций
        /// </summary>
        /// <param name="StartDate"> Дата выдачи (с).</param>
        /// <param name="EndDate"> Дата выдачи (по).</param>
        /// <param name="DataCollection"> Просмотр списка ТО иных инспекций.</param>
        /// <param name="inspectorateName">Имя инспектората</param>
        public static void PrintCheckupOtherInspectorate(DateTime? StartDate, DateTime? EndDate,string templatesType, RangeListCollectionView DataCollection = null, List<TempRegistrationView> list = null, string inspectorateName = null)
        {
            // The temporary-registration register template is loaded through the same open,
            // save-style and load sequence.
            object ExcelApp = null;
            object templatePath = null;
            object saveReferenceStyle = null;
            ExcelApp = ExcelHelper.OpenWorkbook();
            if (ExcelApp != null)
            {
                saveReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle;
            }
            templatePath = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterTempRegistration, ref ExcelApp);
            //---Extended_Print----------------------------------------------

            if (templatesType == "2" && templatePath == null)
            {
                if (ExcelHelper.IsService)
                {
                    // This is the same missing-template rule: a service run raises the Open Office
                    // error, and other runs return quietly.
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            //---------------------------------------------------------------
            
            object ExcelSheet = ExcelHelper.GetSheet(templatePath, 1);
            // When a collection view is given it is used, and list is read only when it is absent.
            List<IS.DaldeNia.Core.Data.TempRegistrationView> printList = new List<TempRegistrationView>();
            if (DataCollection != null)
            {
                var forPrintDataCollection = DataCollection.GetForPrint();
                for (int i = 0; i < forPrintDataCollection.Count; i++)
                {
                    // Each item of the print view is cast to TempRegistrationView.
                    printList.Add((TempRegistrationView)forPrintDataCollection.GetItemAt(i));
                }
            }
            else
            {
                foreach (var item in list)
                {
                    printList.Add(item);
                }
            }
            // This layout has no running-number column. Column 0 holds the inspectorate code, so
            // fifteen columns carry fifteen fields.
            object[,] arr = new object[printList.Count, 15];
            for (int i = 0; i < printList.Count; i++)
            {
                IS.DaldeNia.Core.Data.TempRegistrationView TI = printList[i];
                arr[i, 0] = TI.InspectorateCode;
                // The start and end dates of the temporary registration are formatted as
                // dd.MM.yyyy text. A null value becomes an empty string.
                arr[i, 1] = string.Format("{0:dd.MM.yyyy}", TI.StartDate);
                arr[i, 2] = string.Format("{0:dd.MM.yyyy}", TI.EndDate);
                arr[i, 3] = TI.Mark;
                arr[i, 4] = TI.GRZNumber;
                arr[i, 5] = TI.WorkNumber;
                arr[i, 6] = TI.EngineNumber;
                arr[i, 7] = TI.TransmissionNumber;
                arr[i, 8] = TI.MainAxleNumber;
                arr[i, 9] = TI.Color;
                arr[i, 10] = TI.TempRegistrationOwnerName;
                arr[i, 11] = TI.TempRegistrationOwnerAddress;
                arr[i, 12] = TI.PersonName;
                arr[i, 13] = TI.PersonAddress;
                arr[i, 14] = TI.Note;
            }
            // The header cells are written after the array is built. Neither step depends on the
            // other, so their order does not matter here.
            ExcelHelper.SetCell(ExcelSheet, 1, 1, string.Format("Реестр ТО др. инсп c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", StartDate, EndDate));
            ExcelHelper.SetCell(ExcelSheet, 2, 1, string.Format("{0}", inspectorateName != null ? inspectorateName : Current.Inspectorate.Name));
            if (arr.Length > 0)
            {
                // Data starts at row 8. For example, 4 rows fill rows 8 to 11.
                ExcelHelper.SetCellValues(ExcelSheet, 8, 1, printList.Count + 8 - 1, 15, arr);
            }

            // The table is formatted over the same rows and the fifteen columns.
            ExcelHelper.MakeTableAtRange(ExcelSheet, 8, 1, printList.Count + 8 - 1, 15);
            if (saveReferenceStyle != null)
            {
                ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)saveReferenceStyle;
            }
            // The style is restored before release, as in the other registers.
            ExcelHelper.ReleaseExcel(ExcelApp, templatePath);
        }
        
        /// <summary>
        /// Печать талонов ТО
        /// </summary>
        /// <param name="StartDate"> Дата выдачи (с).</param>
        /// <param name="EndDate"> Дата выдачи (по).</param>
        /// <param name="DataCollection"> Просмотр списка талонов ТО.</param>
        /// <param name="inspectorateName">Имя инспектората</param>
        public static void PrintRegisterCheckup(DateTime? StartDate, DateTime? EndDate,string templatesType, RangeListCollectionView DataCollection = null, List<CheckupOperationView> list = null, string inspectorateName = null)
        {
            // The checkup-coupon register follows the same sequence with its own template.
            object ExcelApp = null;
            object templatePath = null;
            object saveReferenceStyle = null;
            ExcelApp = ExcelHelper.OpenWorkbook();
            if (ExcelApp != null)
            {
                saveReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle;
            }
            // After this call the application instance may differ from the one that supplied
            // saveReferenceStyle.
            templatePath = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterCheckup, ref ExcelApp);

            //---Extended_Print----------------------------------------------

            if (templatesType == "2" && templatePath == null)
            {
                if (ExcelHelper.IsService)
                {
                    // The service-mode error and the silent return are the same as in the other
                    // printers.
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            //---------------------------------------------------------------
            
            object ExcelSheet = ExcelHelper.GetSheet(templatePath, 1);
            // Rows come from the view's print items when a view is given, otherwise from list.
            List<IS.DaldeNia.Core.Data.CheckupOperationView> printList = new List<CheckupOperationView>();
            if (DataCollection != null)
            {
                var forPrintDataCollection = DataCollection.GetForPrint();
                for (int i = 0; i < forPrintDataCollection.Count; i++)
                {
                    printList.Add((CheckupOperationView)forPrintDataCollection.GetItemAt(i));
                }
            }
            else
            {
                foreach (var item in list)
                {
                    printList.Add(item);
                }
            }
            // There are twelve columns, starting with a running number.
            object[,] arr = new object[printList.Count, 12];
            for (int i = 0; i < printList.Count; i++)
            {
                IS.DaldeNia.Core.Data.CheckupOperationView TI = printList[i];
                arr[i, 0] = i + 1;
                arr[i, 1] = TI.Mark;
                arr[i, 2] = TI.GrzCode;
                arr[i, 3] = TI.GrzSerie;
                // A null plate number prints as an empty cell. Otherwise it is zero-padded to four
                // characters, so 12 becomes "0012".
                arr[i, 4] = TI.GrzNumber != null ? TI.GrzNumber.ToString().PadLeft(4, '0') : "";
                arr[i, 5] = TI.Name;
                // Address and phone number share one cell on two lines. A null on either side
                // concatenates as empty text, so only the other part shows.
                arr[i, 6] = TI.Address + "\n" + TI.PhoneNumber;
                arr[i, 7] = TI.SpecialDocumentSerie;
                // The coupon number is zero-padded to six characters, so 345 prints as "000345". A
                // null number prints as an empty string.
                arr[i, 8] = TI.SpecialDocumentNumber != null ? TI.SpecialDocumentNumber.ToString().PadLeft(6, '0') : "";
                arr[i, 9] = string.Format("{0:dd.MM.yyyy}", TI.OperationDate);
                // Both the operation date and the next checkup date are written as dd.MM.yyyy
                // text.
                arr[i, 10] = string.Format("{0:dd.MM.yyyy}", TI.NextCheckupDate);
                arr[i, 11] = TI.Note;
            }
            ExcelHelper.SetCell(ExcelSheet, 1, 1, string.Format("Реестр выданных талонов c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", StartDate, EndDate));
            ExcelHelper.SetCell(ExcelSheet, 2, 1, string.Format("{0}", inspectorateName != null ? inspectorateName : Current.Inspectorate.Name));
            if (arr.Length > 0)
            {
                // Data starts at row 5. For example, 2 rows fill rows 5 and 6 across columns 1 to
                // 12.
                ExcelHelper.SetCellValues(ExcelSheet, 5, 1, printList.Count + 5 - 1, 12, arr);
            }

            ExcelHelper.MakeTableAtRange(ExcelSheet, 5, 1, printList.Count + 5 - 1, 12);
            if (saveReferenceStyle != null)
            {
                ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)saveReferenceStyle;
            }
            ExcelHelper.ReleaseExcel(ExcelApp, templatePath);
        }

        /// <summary>
        /// Отчет ТС для надзора
        /// </summary>
        /// <param name="StartDate"> Начало периода.</param>
        /// <param name="EndDate"> Конец периода.</param>
        public static void ReportSupervisionCar(DateTime? StartDate, DateTime? EndDate, string templatesType)
        {
            // One DAO over a single unit of work serves both queries, the car list and the person
            // list.
            var resource = new CarReportDAO(new UnitOfWork(false));
            // Both dates must have values, because Nullable.Value throws InvalidOperationException
            // when one is null.
            var Report = resource.ReportSupervisionCar(StartDate.Value, EndDate.Value);
            var ReportPerson = resource.ReportSupervisionPerson(StartDate.Value, EndDate.Value);
            // Loading and printing are split, so a caller that already holds both lists can call
            // PrintReportSupervisionCar directly.
            PrintReportSupervisionCar(StartDate, EndDate, Report, ReportPerson, templatesType);
        }

        /// <summary>
        /// Fills a five-sheet template. Sheet 1 and sheet 5 list cars, sheets 2 to 4 list persons
        /// split by group name, and the period title goes on sheet 1.
        /// </summary>
        public static void PrintReportSupervisionCar(DateTime? StartDate, DateTime? EndDate, List<SupervisionCarRegisterView> Report, List<SupervisionCarRegisterView> ReportPerson, string templatesType)
        {
            object ExcelApp = null;
            object templatePath = null;
            object saveReferenceStyle = null;
            ExcelApp = ExcelHelper.OpenWorkbook();
            if (ExcelApp != null)
            {
                saveReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle;
            }

            // The template name is kept in a local variable so its extension can be passed to
            // ReleaseExcel at the end.
            string templateFile = ReportTemplateConsts.SupervisionCar;
            string templateFileExt = Path.GetExtension(templateFile);
            templatePath = ExcelHelper.GetXlc(templateFile, ref ExcelApp);
            //---Extended_Print----------------------------------------------

            if (templatesType == "2" && templatePath == null)
            {
                if (ExcelHelper.IsService)
                {
                    // The missing-template rule is the same as elsewhere: service runs throw, and
                    // other runs return before any sheet is touched.
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            //---------------------------------------------------------------
            
            object ExcelSheet = ExcelHelper.GetSheet(templatePath, 1);
            // Sheets are fetched by position 1 to 5, so the template's sheet order defines where
            // each section lands.
            object ExcelSheet1 = ExcelHelper.GetSheet(templatePath, 2);
            object ExcelSheet2 = ExcelHelper.GetSheet(templatePath, 3);
            object ExcelSheet3 = ExcelHelper.GetSheet(templatePath, 4);
            object ExcelSheet4 = ExcelHelper.GetSheet(templatePath, 5);
            // The first sheet gets ten columns per car, in the order of the fields below.
            object[,] arr = new object[Report.Count, 10];
            for (int i = 0; i < Report.Count; i++)
            {
                SupervisionCarRegisterView item = Report[i];
                arr[i, 0] = item.IssuedGrz;
                arr[i, 1] = item.Mark;
                arr[i, 2] = item.PersonGroupName;
                arr[i, 3] = item.CarName;
                arr[i, 4] = item.WorkNumber;
                arr[i, 5] = item.Name;
                arr[i, 6] = item.INN;
                arr[i, 7] = item.OGRN;
                arr[i, 8] = item.NextCheckupDate;
                arr[i, 9] = item.LastDateEdit;
            }
            if (arr.Length > 0)
            {
                // Car rows start at row 5 and end at Count + 4. For example, 3 cars fill rows 5 to
                // 7.
                ExcelHelper.SetCellValues(ExcelSheet, 5, 1, Report.Count + 4, 10, arr);
            }
            ExcelHelper.MakeTableAtRange(ExcelSheet, 5, 1, Report.Count + 4, 10);
            // Persons are picked by a substring of PersonGroupName. String.Contains is ordinal and
            // case-sensitive, so only exact matches of the marker count.
            var ReportL = ReportPerson.Where(x => x.PersonGroupName.Contains("ЮЛ")).ToList();
            // The array is 28 columns wide to match the sheet, but only the listed columns are
            // set. Every other cell in a row stays null.
            arr = new object[ReportL.Count, 28];
            for (int i = 0; i < ReportL.Count; i++)
            {
                SupervisionCarRegisterView item = ReportL[i];
                arr[i, 1] = item.Name;
                arr[i, 2] = item.INN;
                arr[i, 3] = item.OGRN;
                arr[i, 4] = item.RegistrationDate;
                arr[i, 7] = item.Addresperson;
                arr[i, 8] = item.FactualAdres;
                arr[i, 10] = item.Kpp;
                arr[i, 19] = item.Email;
                arr[i, 20] = item.PhoneNumber;
                arr[i, 27] = item.LastDateEditPerson;
            }
            if (arr.Length > 0)
            {
                // Person rows on this sheet begin at row 3. For example, 2 records fill rows 3 and
                // 4.
                ExcelHelper.SetCellValues(ExcelSheet1, 3, 1, ReportL.Count + 2, 28, arr);
            }
            ExcelHelper.MakeTableAtRange(ExcelSheet1, 3, 1, ReportL.Count + 2, 28);
            // The second person group is selected by its own marker substring and written to sheet
            // 3.
            var ReportIP = ReportPerson.Where(x => x.PersonGroupName.Contains("ИП")).ToList();
            // There are nine columns, with gaps at indexes 1, 4 and 6 left null.
            arr = new object[ReportIP.Count, 9];
            for (int i = 0; i < ReportIP.Count; i++)
            {
                SupervisionCarRegisterView item = ReportIP[i];
                arr[i, 0] = item.Name;
                arr[i, 2] = item.OGRN;
                arr[i, 3] = item.INN;
                arr[i, 5] = item.RegistrationDate;
                arr[i, 7] = item.RegistrationPlace;
                arr[i, 8] = item.LastDateEditPerson;
            }
            if (arr.Length > 0)
            {
                // This block also starts at row 3 and ends at Count + 2.
                ExcelHelper.SetCellValues(ExcelSheet2, 3, 1, ReportIP.Count + 2, 9, arr);
            }
            ExcelHelper.MakeTableAtRange(ExcelSheet2, 3, 1, ReportIP.Count + 2, 9);
            // The third group goes to sheet 4. A person whose group name matches none of the three
            // markers appears on no person sheet.
            var ReportFL = ReportPerson.Where(x => x.PersonGroupName.Contains("ФЛ")).ToList();
            // Twenty columns are allocated, and indexes 13 to 18 are left null.
            arr = new object[ReportFL.Count, 20];
            for (int i = 0; i < ReportFL.Count; i++)
            {
                SupervisionCarRegisterView item = ReportFL[i];
                arr[i, 0] = item.Surname;
                arr[i, 1] = item.Firstname;
                arr[i, 2] = item.Middlename;
                arr[i, 3] = item.Sex;
                arr[i, 4] = item.BirthDate;
                arr[i, 5] = item.BirthPlace;
                arr[i, 6] = item.Snils;
                arr[i, 7] = item.INN;
                arr[i, 8] = item.Citizenship;
                arr[i, 9] = item.Addresperson;
                arr[i, 10] = item.FactualAdres;
                arr[i, 11] = item.Email;
                arr[i, 12] = item.PhoneNumber;
                // The person's last edit date goes into the final column, index 19.
                arr[i, 19] = item.LastDateEditPerson;
            }
            if (arr.Length > 0)
            {
                ExcelHelper.SetCellValues(ExcelSheet3, 3, 1, ReportFL.Count + 2, 20, arr);
            }
            ExcelHelper.MakeTableAtRange(ExcelSheet3, 3, 1, ReportFL.Count + 2, 20);
            // The car list is written a second time with a twelve-column layout for sheet 5.
            // Indexes 2 and 10 are left null.
            arr = new object[Report.Count, 12];

            for (int i = 0; i < Report.Count; i++)
            {
                SupervisionCarRegisterView item = Report[i];
                arr[i, 0] = item.CarName;
                arr[i, 1] = item.Addresperson;
                arr[i, 3] = item.IssuedGrz;
                arr[i, 4] = item.Mark;
                arr[i, 5] = item.WorkNumber;
                arr[i, 6] = item.NextCheckupDate;
                arr[i, 7] = item.INN;
                arr[i, 8] = item.OGRN;
                arr[i, 9] = item.Name;
                arr[i, 11] = item.LastDateEdit;
            }
            if (arr.Length > 0)
            {
                // Sheet 5 rows start at row 3, so 3 cars fill rows 3 to 5.
                ExcelHelper.SetCellValues(ExcelSheet4, 3, 1, Report.Count + 2, 12, arr);
            }
            ExcelHelper.MakeTableAtRange(ExcelSheet4, 3, 1, Report.Count + 2, 12);
            // Unlike the registers, the period here uses the current culture's short date pattern.
            // The text is written only to the first sheet.
            ExcelHelper.SetCell(ExcelSheet, 1, 1, string.Format(" Выгрузка за период с {0:d} по {1:d}", StartDate, EndDate));

            if (saveReferenceStyle != null)
            {
                ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)saveReferenceStyle;
            }
            // This is the only call that also passes the template's file extension to
            // ReleaseExcel.
            ExcelHelper.ReleaseExcel(ExcelApp, templatePath, templateFileExt);
        }

        /// <summary>
        /// Печать реестра изъятых ГРЗ
        /// </summary>
        /// <param name="StartDate"> Дата выдачи (с).</param>
        /// <param name="EndDate"> Дата выдачи (по).</param>
        /// <param name="DataCollection"> Просмотр списка ТС.</param>
        /// <param name="inspectorateName">Имя инспектората</param>
        public static void PrintRegisterGetByGRZ(DateTime? StartDate, DateTime? EndDate,string templatesType, RangeListCollectionView DataCollection = null, List<CarView> list = null, string inspectorateName = null)
        {
            // The register of withdrawn plates is printed through the same template workflow.
            object ExcelApp = null;
            object templatePath = null;
            object saveReferenceStyle = null;
            ExcelApp = ExcelHelper.OpenWorkbook();
            if (ExcelApp != null)
            {
                saveReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle;
            }
            templatePath = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterGetByGRZ, ref ExcelApp);

            //---Extended_Print----------------------------------------------

            if (templatesType == "2" && templatePath == null)
            {
                if (ExcelHelper.IsService)
                {
                    // A service run with a missing template throws, and other runs return without
                    // output.
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            //---------------------------------------------------------------
            
            object ExcelSheet = ExcelHelper.GetSheet(templatePath, 1);
            // Rows from the view's print items take precedence, and list is read only when no view
            // is given.
            List<IS.DaldeNia.Core.Data.CarView> printList = new List<CarView>();
            if (DataCollection != null)
            {
                var forPrintDataCollection = DataCollection.GetForPrint();
                for (int i = 0; i < forPrintDataCollection.Count; i++)
                {
                    printList.Add((CarView)forPrintDataCollection.GetItemAt(i));
                }
            }
            else
            {
                foreach (var item in list)
                {
                    printList.Add(item);
                }
            }
            // There are twenty-three columns per car, starting with a running number.
            object[,] arr = new object[printList.Count, 23];
            for (int i = 0; i < printList.Count; i++)
            {
                IS.DaldeNia.Core.Data.CarView TI = printList[i];

                arr[i, 0] = (i + 1);
                arr[i, 1] = TI.InspectorateCode;
                arr[i, 2] = TI.MarkGroupName;
                arr[i, 3] = TI.CarNameAndMark;
                arr[i, 4] = TI.WorkNumberText;
                arr[i, 5] = TI.EngineNumberText;
                arr[i, 6] = TI.TransmissionNumberText;
                arr[i, 7] = TI.MainAxleNumberText;
                arr[i, 8] = TI.OtherAxleNumbersText;
                arr[i, 9] = TI.VINText;
                arr[i, 10] = TI.IssueYear;
                arr[i, 11] = TI.Color;
                // The registration date and the checkup date below are written as dd.MM.yyyy text.
                // A null value gives an empty cell.
                arr[i, 12] = string.Format("{0:dd.MM.yyyy}", TI.RegistrationDate);
                arr[i, 13] = TI.IssuedGrz;
                arr[i, 14] = TI.IssuedSvr;
                arr[i, 15] = TI.CurrentPsm;
                arr[i, 16] = TI.PersonGroupName;
                arr[i, 17] = TI.PersonName;
                arr[i, 18] = TI.PersonAddress;
                arr[i, 19] = string.Format("{0:dd.MM.yyyy}", TI.CheckupDate);
                arr[i, 20] = TI.CheckupResult;
                arr[i, 21] = TI.CheckupSerieNumber;
                arr[i, 22] = TI.GetByGRZReason;
            }
            ExcelHelper.SetCell(ExcelSheet, 1, 1, string.Format("Реестр изъятых ГРЗ", StartDate, EndDate));
            // The inspectorate name follows the same precedence as the other registers: an
            // explicit name first, then the current one.
            ExcelHelper.SetCell(ExcelSheet, 2, 1, string.Format("{0}", inspectorateName != null ? inspectorateName : Current.Inspectorate.Name));
            if (arr.Length > 0)
            {
                // Data starts at row 4 and ends at Count + 3. For example, 10 cars fill rows 4 to
                // 13.
                ExcelHelper.SetCellValues(ExcelSheet, 4, 1, printList.Count + 3, 23, arr);
            }
            ExcelHelper.MakeTableAtRange(ExcelSheet, 4, 1, printList.Count + 3, 23);

            // Restoring the style before release leaves the user's Excel setting as it was before
            // printing.
            if (saveReferenceStyle != null)
            {
                ((Microsoft.Office.Interop.Excel.Application)ExcelApp).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)saveReferenceStyle;
            }
            ExcelHelper.ReleaseExcel(ExcelApp, templatePath);
        }
    }
}
