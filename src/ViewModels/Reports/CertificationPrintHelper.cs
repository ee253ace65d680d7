/*
 * Exports a list of certification records to the first sheet of an Excel workbook opened from the
 * certification register template. It opens the Excel application, loads the template and writes a
 * title with the date range. It then packs every record into one two-dimensional array and writes
 * it to the sheet in a single call, after which the range is formatted as a table. The application
 * and workbook are handed to ExcelHelper.ReleaseExcel in a finally block whether or not the export
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.UI.Common.ViewModels;
using Microsoft.Office.Interop.Excel;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using Enumerable = System.Linq.Enumerable;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace IS.DaldeNia.UI.Registration.ViewModels.Reports
{
    public class CertificationPrintHelper
    {
        /// <summary>
        /// Сохранение реестра сертификации в MS Excel
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="dataCollection"></param>
        /// <param name="templatesType"></param>
        public static void PrintReport(DateTime? StartDate, DateTime? EndDate, List<CertificationView> dataCollection, string templatesType)
        {
            // Declared outside the try so the finally block can pass them to the release call even
            // when opening fails part-way.
            Application excelApp = null;
            _Workbook wbTemplate = null;

            try
            {
                _Worksheet worksheetInstance = null;
                // Holds the application's reference style so it can be restored after the export;
                // it stays xlA1 if no application was obtained.
                XlReferenceStyle xlRefStylePrev = XlReferenceStyle.xlA1;

                #region Создание и заполнение обертки

                //работа с Excel
                excelApp = ExcelHelper.OpenWorkbook();
                if (excelApp != null)
                {
                    //запоминаем текущую ссылку на ячейку массива
                    xlRefStylePrev = excelApp.ReferenceStyle;
                }
                //открытие шаблона
                wbTemplate = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterCertification, ref excelApp, true);

                // Returning here still runs the finally block, so any application already opened
                // is released.
                if (templatesType.Equals("2") && wbTemplate == null)
                {
                    return;
                }

                worksheetInstance = ExcelHelper.GetSheet(wbTemplate, 1);

                //заголовок
                ExcelHelper.SetCell(worksheetInstance, 2, 1,
                                    string.Format("Реестр сертификации c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", StartDate, EndDate));

                //подготовка данных
                int fullListCount = dataCollection.Count;//rows count
                // One row per record and 21 columns, matching the 21 assignments below; for 3
                // records this is a 3×21 array.
                object[,] objData = new object[fullListCount, 21];//column count
                int index = 0;
                foreach (var item in dataCollection)
                {
                    // Column 0 is a 1-based running number, so the first record gets 1.
                    objData[index, 0] = index + 1;
                    objData[index, 1] = item.InspectorateCode;
                    objData[index, 2] = item.PersonNumber.ToString();
                    objData[index, 3] = item.Version;
                    objData[index, 4] = item.PersonGroupName;
                    objData[index, 5] = item.FullNamePerson;
                    objData[index, 6] = item.Address;
                    objData[index, 7] = item.Inn;
                    objData[index, 8] = item.Ogrn;
                    objData[index, 9] = item.Kpp;
                    objData[index, 10] = item.RegisteredCarCount;
                    objData[index, 11] = item.ArchivedAttractionCount;
                    objData[index, 12] = item.PhoneNumber;
                    // Boolean flags appear as an asterisk when set and as an empty string
                    // otherwise.
                    objData[index, 13] = item.IsActive? "*":"";
                    objData[index, 14] = item.Note;
                    objData[index, 15] =  item.IsLiquidated? "*":"";
                    objData[index, 16] = item.IsReceivership ? "*" : "";
                    objData[index, 17] = item.NameEquipment;
                    objData[index, 18] = item.NameEquipmentType;
                    objData[index, 19] = item.EnginePowerKW;
                    objData[index, 20] = item.FactoryInventoryNumber;
                    index += 1;
                }

                //заполнение данными
                if (objData.Length > 0)
                    ExcelHelper.SetCellValues(worksheetInstance, 5, 1, fullListCount + 5 - 1, 21, objData);

                // Data starts at row 5, so the last row is fullListCount + 4; with 3 records the
                // table covers rows 5 to 7 and columns 1 to 21. This call also runs for an empty
                // list, when the end row is 4.
                ExcelHelper.MakeTableAtRange(worksheetInstance, 5, 1, fullListCount + 5 - 1, 21, false, true);
                #endregion

                #region Очистка памяти

                //востановление ссылки на ячейку массива
                if (excelApp != null) excelApp.ReferenceStyle = xlRefStylePrev;
                #endregion
            }
            finally { 
                // Reached on every exit path, including the early return and any exception.
                ExcelHelper.ReleaseExcel(excelApp, wbTemplate, null, null);
            }
        }
    }
}
