/*
 * Exports five vehicle reports for inspectorates into Excel sheets built from templates. Four
 * methods fetch their rows through CarReportDAO, and the monthly report takes a list prepared by
 * the caller. Each method follows the same sequence. It refuses more than 64,000 rows with a
 * message, opens Excel through ExcelHelper and saves its reference style, then loads the report's
 * template. It writes the heading cells, copies the rows into a two-dimensional object array and
 * writes that array to the sheet in one call. Finally it formats the range as a table, restores
 * the reference style and releases Excel. The Excel objects are held as plain object and cast to
 * the interop Application only where the reference style is read or written.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using System.Data;
using System.Windows;
using IS.DaldeNia.UI.Common.ViewModels;
using Microsoft.Office.Interop.Excel;
using IS.DaldeNia.Core.Data.Consts;
using System.Linq;



namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        /// <summary>
        /// Печать отчета "Техника по инспекции"
        /// </summary>
        public static void PrintReportCarByOwnerOnInspection(long? inspectorate_Id, DateTime? reportDate, string templatesType, string inspectorateName = null)
        {
            // Each call creates its own UnitOfWork, so every report reads through a separate DAO
            // instance.
            var dao = new CarReportDAO(new UnitOfWork());
            var items = dao.ReportCarByOwner(inspectorate_Id, reportDate, true);
            
            //проверка на кол-во выгружаемых элементов. Лимит 64 000.
            if (items.Count > 64000)
            {
                // The count is checked before Excel is opened, so an oversized result ends with
                // only a message box and no workbook is started.
                MdiManager.ShowMessage("Найдено " + items.Count + " позиций, что превышает максимальное количество строк в Excel.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            object _xla = null;
            object _xlc = null;
            object _xlSheet = null;
            object _ReferenceStyle = null;

            // The current ReferenceStyle is read right after opening, only when _xla is non-null,
            // and is written back just before release, so the application ends with the style it
            // had on opening.
            _xla = ExcelHelper.OpenWorkbook();
            if (_xla != null)
                _ReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)_xla).ReferenceStyle;

            // _xla is passed by ref, so GetXlc may replace the application object that the method
            // later restores and releases.
            _xlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByOwnerOnInspection, ref _xla);

            // The method stops only when templatesType is "2" and no template was loaded: in
            // service mode this raises an exception, otherwise it returns quietly. Any other
            // templatesType goes on to the sheet code whatever GetXlc returned.
            if (templatesType == "2" && _xlc == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            else
            {
                _xlSheet = ExcelHelper.GetSheet(_xlc, 1);
                // Row 1 gets the title with the report date as dd.MM.yyyy, or today's date when
                // reportDate is null.
                ExcelHelper.SetCell(_xlSheet, 1, 1, string.Format("{0} от {1:dd.MM.yyyy}", "Техника по инспекции", reportDate ?? DateTime.Today));
                
                // An explicit inspectorateName takes precedence; otherwise the name of
                // Current.Inspectorate is used.
                ExcelHelper.SetCell(_xlSheet, 2, 1, inspectorateName ?? Current.Inspectorate.Name);

                // One array row per item and one column per sheet column 1 to 11, so the whole
                // block is written in a single SetCellValues call instead of cell by cell.
                object[,] exportStorage = new object[items.Count, 11];
                for (int i = 0; i < items.Count; i++)
                {
                    CarReportView x = items[i];
                    exportStorage[i, 0] = x.InspectorateCode;
                    exportStorage[i, 1] = x.Name;
                    exportStorage[i, 2] = x.AddressObjectName;
                    exportStorage[i, 3] = x.PhoneNumber;
                    exportStorage[i, 4] = x.TotalCount;
                    exportStorage[i, 5] = x.TrailerCount;
                    exportStorage[i, 6] = x.CarCount;
                    exportStorage[i, 7] = x.TractorCount;
                    exportStorage[i, 8] = x.RoadBuildingCount;
                    exportStorage[i, 9] = x.OtherCount;
                    exportStorage[i, 10] = x.AgriculturalCount;
                }

                // Data starts at row 6: with 3 items it fills rows 6 to 8, columns 1 to 11.
                ExcelHelper.SetCellValues(_xlSheet, 6, 1, items.Count + 6 - 1, 11, exportStorage);
                // The table range runs one row past the data (to row 9 for 3 items), so that row
                // is inside the formatted table.
                ExcelHelper.MakeTableAtRange(_xlSheet, 6, 1, items.Count + 6, 11, false, true);
                // Columns 5 to 11, handed to SetSummRow, are the numeric counts from TotalCount to
                // AgriculturalCount; columns 1 to 4 hold code, name, address and phone.
                ExcelHelper.SetSummRow(_xlSheet, 6, items.Count, 11, 5, 11);

                if (_ReferenceStyle != null)
                    ((Microsoft.Office.Interop.Excel.Application)_xla).ReferenceStyle = (XlReferenceStyle)_ReferenceStyle;
                // Release comes after the style is restored, because the restore needs the live
                // application object.
                ExcelHelper.ReleaseExcel(_xla, _xlc);
            }
        }

        /// <summary>
        /// Печать отчета "План работы инспекции по техническим осмотрам"
        /// </summary>
        public static void PrintReportPlanCheckup(long? inspectorate_Id, DateTime? reportDate, string templatesType, string inspectorateName = null, string inspectorateAddress = null, string inspectoratePhone = null, string inspectorateFax = null)
        {
            // The year in this heading comes from the current clock, not from reportDate.
            string reportName = string.Format("ПЛАН РАБОТЫ ИНСПЕКЦИИ ГОСТЕХНАДЗОРА ПО ПРОВЕДЕНИЮ ТЕХНИЧЕСКИХ ОСМОТРОВ НА {0:yyyy} год.", DateTime.Now);

            var dao = new CarReportDAO(new UnitOfWork());
            // In this method reportDate is passed only to the DAO and does not appear on the
            // sheet.
            var items = dao.ReportPlanCheckup(inspectorate_Id, reportDate);

            //проверка на кол-во выгружаемых элементов. Лимит 64 000.
            if (items.Count > 64000)
            {
                MdiManager.ShowMessage("Найдено " + items.Count + " позиций, что превышает максимальное количество строк в Excel.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            object _xla = null;
            object _xlc = null;
            object _xlSheet = null;
            object _ReferenceStyle = null;

            _xla = ExcelHelper.OpenWorkbook();
            if (_xla != null)
                _ReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)_xla).ReferenceStyle;

            _xlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportPlatChechup, ref _xla);

            // Same stop rule as in the other reports: only templatesType "2" without a loaded
            // template ends the method here.
            if (templatesType == "2" && _xlc == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            else
            {
                _xlSheet = ExcelHelper.GetSheet(_xlc, 1);
                ExcelHelper.SetCell(_xlSheet, 1, 1, reportName);
                ExcelHelper.SetCell(_xlSheet, 2, 1, inspectorateName ?? Current.Inspectorate.Name);
                // Row 3 joins address, phone and fax, and each one comes from its argument or,
                // when that is null, from Current.Inspectorate.
                ExcelHelper.SetCell(_xlSheet, 3, 1, "Адрес:" + (inspectorateAddress ?? Current.Inspectorate.Address) + ",Телефон:" + (inspectoratePhone ?? Current.Inspectorate.PhoneNumber) + ",ФАКС:" + (inspectorateFax ?? Current.Inspectorate.Fax));

                object[,] exportStorage = new object[items.Count, 15];
                for (int i = 0; i < items.Count; i++)
                {
                    CarReportView x = items[i];
                    exportStorage[i, 0] = x.InspectorateCode;
                    exportStorage[i, 1] = x.AddressObjectName;
                    // NextCheckupDate is printed as the start date; string.Format turns a null
                    // value into an empty string here.
                    exportStorage[i, 2] = string.Format("{0:dd.MM.yyyy}", x.NextCheckupDate);
                    // The end date adds one day per 30 vehicles to the start date. The cast to
                    // double keeps the fraction, so 45 vehicles add 1.5 days. From midnight, the
                    // printed day moves forward by one because the format drops the time.
                    exportStorage[i, 3] = string.Format("{0:dd.MM.yyyy}", x.NextCheckupDate.Value.AddDays((double)x.TotalCount / 30));
                    exportStorage[i, 4] = x.PersonGroupName;
                    exportStorage[i, 5] = x.Name;
                    exportStorage[i, 6] = x.PhoneNumber;
                    exportStorage[i, 7] = x.TotalCount;
                    exportStorage[i, 8] = x.TrailerCount;
                    exportStorage[i, 9] = x.CarCount;
                    exportStorage[i, 10] = x.TractorCount;
                    exportStorage[i, 11] = x.RoadBuildingCount;
                    exportStorage[i, 12] = x.OtherCount;
                    exportStorage[i, 13] = x.AgriculturalCount;
                    exportStorage[i, 14] = x.Address;
                }

                //Выводим данные в Excel файл
                ExcelHelper.SetCellValues(_xlSheet, 7, 1, items.Count + 7 - 1, 15, exportStorage);
                // Data occupies rows 7 to items.Count + 6. With 10 items that is rows 7 to 16, and
                // the table range reaches row 17.
                ExcelHelper.MakeTableAtRange(_xlSheet, 7, 1, items.Count + 7, 15, false, true);
                // Summed columns 8 to 14 hold TotalCount through AgriculturalCount; column 15, the
                // owner address, lies outside that span, as do the text columns 1 to 7.
                ExcelHelper.SetSummRow(_xlSheet, 7, items.Count, 15, 8, 14);

                //освобождение ресурсов
                if (_ReferenceStyle != null)
                    ((Microsoft.Office.Interop.Excel.Application)_xla).ReferenceStyle = (XlReferenceStyle)_ReferenceStyle;
                ExcelHelper.ReleaseExcel(_xla, _xlc);
            }
        }

        /// <summary>
        /// Печать отчета "Информация о необходимости прохождения технического осмотра" по месяцам
        /// </summary>
        public static void PrintReportPlanCheckupMoscow(List<CarReportView> dataCollection, DateTime? reportDate, string templatesType)
        {
            // The heading year comes from reportDate; a null reportDate formats to an empty year.
            string reportName = string.Format("Информация о необъходимости прохождения технического сомотра в {0:yyyy} году.", reportDate);
            // row_num is the next free sheet row. Blocks begin at row 5, and row_num moves down
            // after each inspectorate.
            int row_num = 5;

            object _xla = null;
            object _xlc = null;
            object _xlSheet = null;
            object _ReferenceStyle = null;

            _xla = ExcelHelper.OpenWorkbook();
            if (_xla != null)
                _ReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)_xla).ReferenceStyle;

            _xlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportPlatChechupMoscow, ref _xla);

            // Same stop rule as the other reports; this method has no row limit check because it
            // does not query the DAO.
            if (templatesType == "2" && _xlc == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            else
            {
                _xlSheet = ExcelHelper.GetSheet(_xlc, 1);
                // The title goes to row 1, column 3, not column 1 as in the other reports.
                ExcelHelper.SetCell(_xlSheet, 1, 3, reportName);

                //отчет группирует по инспекциям
                var groupDataByInspectorate = dataCollection.GroupBy(key => key.InspectorateName, value => value);
                // Each inspectorate, grouped by InspectorateName, becomes one block: a merged name
                // row followed by one row per owner.
                foreach (var dataByInspectorate in groupDataByInspectorate)
                {
                    //отчет группирует по адресным объектам
                    var groupDataByAddress = dataByInspectorate.GroupBy(key => new { key.Id, key.Name }, value => value);
                    // Owners are grouped by the pair Id and Name, so records with the same Id but
                    // a different Name land in separate rows. The array has one row per group and
                    // 13 columns: the name plus twelve months.
                    object[,] exportStorage = new object[groupDataByAddress.Count(), 13];
                    int i = 0;
                    foreach (var dataByAddress in groupDataByAddress)
                    {
                        // Each record is reduced to its name, the month of NextCheckupDate and its
                        // TotalCount.
                        var dataByAddressSelected = dataByAddress.Select(x => new { Name = x.Name, Month = x.NextCheckupDate.Value.Month, TotalCount = x.TotalCount }).ToList();
                        // The row name comes from the group's first record; Name is part of the
                        // group key, so all records in the group share it.
                        exportStorage[i, 0] = dataByAddressSelected.First().Name;
                        for (int j = 1; j <= 12; j++)
                        {
                            // Column j holds the sum of TotalCount for month j, so January goes to
                            // column 1 and December to column 12. A month with no records sums to
                            // 0.
                            exportStorage[i, j] = dataByAddressSelected.Where(x => x.Month == j).Sum(x => x.TotalCount);
                        }
                        i++;
                    }

                    //Выводим данные в Excel файл
                    ExcelHelper.SetCell(_xlSheet, row_num, 1, dataByInspectorate.First().InspectorateName);
                    // Here row_num sits in the third and fifth argument positions, unlike SetCell
                    // where the row comes second, and the merge spans columns 1 to 13 of the name
                    // row.
                    ExcelHelper.MergeCells(_xlSheet, 1, row_num, 13, row_num, true);
                    // Owner rows start directly under the name row and fill columns 1 to 13.
                    ExcelHelper.SetCellValues(_xlSheet, row_num + 1, 1, groupDataByAddress.Count() + row_num, 13, exportStorage);
                    ExcelHelper.MakeTableAtRange(_xlSheet, row_num + 1, 1, groupDataByAddress.Count() + row_num + 1, 13, false, true);
                    // Trace: a first inspectorate with 3 owners puts its name in row 5, data in
                    // rows 6 to 8 and a table range to row 9. row_num becomes 5 + 3 + 1 = 9, so
                    // the next name row is row 9.
                    row_num = row_num + groupDataByAddress.Count() + 1;
                }

                //освобождение ресурсов
                if (_ReferenceStyle != null)
                    ((Microsoft.Office.Interop.Excel.Application)_xla).ReferenceStyle = (XlReferenceStyle)_ReferenceStyle;
                ExcelHelper.ReleaseExcel(_xla, _xlc);
            }
        }

        /// <summary>
        /// Печать отчета "Отчет по машинам и группам владельцев"
        /// </summary>
        public static void PrintReportCarByGroupOwner(long? inspectorate_Id, DateTime? reportDate, string templatesType, string inspectorateName = null)
        {
            var dao = new CarReportDAO(new UnitOfWork());
            var items = dao.ReportCarByGroupOwner(inspectorate_Id, reportDate);
            
            //проверка на кол-во выгружаемых элементов. Лимит 64 000.
            if (items.Count > 64000)
            {
                MdiManager.ShowMessage("Найдено " + items.Count + " позиций, что превышает максимальное количество строк в Excel.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            object _xla = null;
            object _xlc = null;
            object _xlSheet = null;
            object _ReferenceStyle = null;

            _xla = ExcelHelper.OpenWorkbook();
            if (_xla != null)
                _ReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)_xla).ReferenceStyle;

            _xlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByGroupOwner, ref _xla);

            if (templatesType == "2" && _xlc == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }

            // This method has no else branch; the sheet code follows the same stop check directly.
            _xlSheet = ExcelHelper.GetSheet(_xlc, 1);
            // The title uses the report date, or today when reportDate is null.
            ExcelHelper.SetCell(_xlSheet, 1, 1, string.Format("{0} на {1:dd.MM.yyyy}", "Отчет о машинах по группам владельцев", reportDate ?? DateTime.Today));
            ExcelHelper.SetCell(_xlSheet, 2, 1, inspectorateName ?? Current.Inspectorate.Name);

            // Four rows, one per owner type, in the order of ownerTypes.
            object[,] exportStorage = new object[4, 9];
            // The sheet rows follow this array, so reordering it reorders the output and must
            // match the template's row labels.
            string[] ownerTypes = new[] { "АПК", "КФХ", "ФЛ", "ЮЛ" };
            for (int i = 0; i <= 3; i++)
            {
                var ownerItems = items.Where(x => x.OwnerType == ownerTypes[i]).ToList();
                // A type is filled only when exactly one DAO row matches its code; no match, or
                // more than one, writes zeros across the row.
                if (ownerItems != null && ownerItems.Count == 1)
                {
                    exportStorage[i, 0] = (ownerItems.First()).PersonCount;
                    exportStorage[i, 1] = (ownerItems.First()).TotalCount;
                    exportStorage[i, 2] = (ownerItems.First()).TrailerCount;
                    exportStorage[i, 3] = (ownerItems.First()).CarCount;
                    exportStorage[i, 4] = (ownerItems.First()).TractorCount;
                    exportStorage[i, 5] = (ownerItems.First()).RoadBuildingCount;
                    exportStorage[i, 6] = (ownerItems.First()).OtherCount;
                    exportStorage[i, 7] = (ownerItems.First()).AgriculturalCount;
                }
                else
                {
                    exportStorage[i, 0] = 0;
                    exportStorage[i, 1] = 0;
                    exportStorage[i, 2] = 0;
                    exportStorage[i, 3] = 0;
                    exportStorage[i, 4] = 0;
                    exportStorage[i, 5] = 0;
                    exportStorage[i, 6] = 0;
                    exportStorage[i, 7] = 0;
                }
            }

            //Выводим данные в Excel файл
            ExcelHelper.SetCellValues(_xlSheet, 6, 2, ownerTypes.Length + 6 - 1, 9, exportStorage);
            // Values go to columns 2 to 9 of rows 6 to 9, and column 1 is left as the template has
            // it. The table range covers columns 1 to 9 and reaches row 10.
            ExcelHelper.MakeTableAtRange(_xlSheet, 6, 1, ownerTypes.Length + 6, 9, false, true);
            // The summation call gets start row 6, the fixed count 4 and columns 2 to 9, which are
            // all the columns written from the array.
            ExcelHelper.SetSummRow(_xlSheet, 6, 4, 9, 2, 9);

            //освобождение ресурсов
            if (_ReferenceStyle != null)
                ((Microsoft.Office.Interop.Excel.Application)_xla).ReferenceStyle = (XlReferenceStyle)_ReferenceStyle;
            ExcelHelper.ReleaseExcel(_xla, _xlc);
        }

        /// <summary>
        /// Печать отчета "Отчет по машинам и группам владельцев по инспекциям"
        /// </summary>
        public static void PrintReportCarByInspectorateAndGroupOwner(long? inspectorate_Id, DateTime? reportDate, string templatesType, string inspectorateName = null)
        {
            var dao = new CarReportDAO(new UnitOfWork());
            var items = dao.ReportCarByInspectorateAndGroupOwner(inspectorate_Id, reportDate);
            
            //проверка на кол-во выгружаемых элементов. Лимит 64 000.
            if (items.Count > 64000)
            {
                MdiManager.ShowMessage("Найдено " + items.Count + " позиций, что превышает максимальное количество строк в Excel.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            object _xla = null;
            object _xlc = null;
            object _xlSheet = null;
            object _ReferenceStyle = null;

            _xla = ExcelHelper.OpenWorkbook();
            if (_xla != null)
                _ReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)_xla).ReferenceStyle;

            _xlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByInspectorateAndGroupOwner, ref _xla);

            if (templatesType == "2" && _xlc == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            else
            {
                _xlSheet = ExcelHelper.GetSheet(_xlc, 1);
                // The title uses the report date, or today when reportDate is null; row 2 falls
                // back to the current inspectorate's name.
                ExcelHelper.SetCell(_xlSheet, 1, 1, string.Format("{0} от {1:dd.MM.yyyy}", "Отчет о машинах по инспекциям и группам владельцев", reportDate ?? DateTime.Today));
                ExcelHelper.SetCell(_xlSheet, 2, 1, inspectorateName ?? Current.Inspectorate.Name);

                // Columns follow the view: code and name, then TotalCount, ApkTotalCount,
                // KfhTotalCount, PhysicalTotalCount and JuridicalTotalCount, then the person
                // counts in the same owner order.
                object[,] exportStorage = new object[items.Count, 12];
                for (int i = 0; i < items.Count; i++)
                {
                    CarInspectorateApkReportView x = items[i];
                    exportStorage[i, 0] = x.InspectorateCode;
                    exportStorage[i, 1] = x.InspectorateName;
                    exportStorage[i, 2] = x.TotalCount;
                    exportStorage[i, 3] = x.ApkTotalCount;
                    exportStorage[i, 4] = x.KfhTotalCount;
                    exportStorage[i, 5] = x.PhysicalTotalCount;
                    exportStorage[i, 6] = x.JuridicalTotalCount;
                    exportStorage[i, 7] = x.PersonCount;
                    exportStorage[i, 8] = x.ApkPersonCount;
                    exportStorage[i, 9] = x.KfhPersonCount;
                    exportStorage[i, 10] = x.PhysicalPersonCount;
                    exportStorage[i, 11] = x.JuridicalPersonCount;
                }

                //Выводим данные в Excel файл
                ExcelHelper.SetCellValues(_xlSheet, 6, 1, items.Count + 6 - 1, 12, exportStorage);
                // Data fills rows 6 to items.Count + 5, and the table range runs one row further
                // to items.Count + 6.
                ExcelHelper.MakeTableAtRange(_xlSheet, 6, 1, items.Count + 6, 12, false, true);
                // Summed columns 3 to 12 cover every numeric column, from TotalCount to
                // JuridicalPersonCount; code and name in columns 1 and 2 are not summed.
                ExcelHelper.SetSummRow(_xlSheet, 6, items.Count, 12, 3, 12);

                //освобождение ресурсов
                if (_ReferenceStyle != null)
                    ((Microsoft.Office.Interop.Excel.Application)_xla).ReferenceStyle = (XlReferenceStyle)_ReferenceStyle;
                // The style is restored before release, as in the other reports, while the
                // application object is still live.
                ExcelHelper.ReleaseExcel(_xla, _xlc);
            }
        }
    }
}
