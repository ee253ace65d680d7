/*
 * Fills a consolidated report template in Excel with per-inspectorate figures, followed by a total
 * row and one summary row per supervision department. The method loads the template and then
 * narrows the supplied report rows to the given inspectorates. It queries several DAOs for
 * car-owner, operation, attraction and program counts, and writes each data row from sheet row 8
 * down, keeping running registration totals for the "Итого" row. It then groups inspectorates by
 * department number and writes one summed row for each group. Surplus template rows are deleted
 * after each block, the saved reference style is restored, and Excel objects are released in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using Microsoft.Office.Interop.Excel;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.Core.Data.Consts;

using DevExpress.XtraReports.UI;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
         /// <summary>
         /// The report rows in dataCollectionTemp are written in the order of
         /// inspectorateCollection. When templatesType is "2" and no template loads, the method
         /// either throws or returns without writing anything.
         /// </summary>
         public static void PrintConsolidationReportMO(long? inspectorate_id, List<Inspectorate> inspectorateCollection, List<ReportMediumView> dataCollectionTemp, DateTime beginDate, DateTime endDate, string templatesType)
        {
            DateTime date = DateTime.Now;
            // excel and xlc are declared outside the try so the finally block can release them
            // even after an early return or an exception.
            object excel = null;
            object xlc = null;
            try
            {
                // Holds the Excel reference style captured before the template is opened, so that
                // it can be put back at the end of the try block.
                object readingLayout = null;
                object oSheet = null;
                
                excel = ExcelHelper.OpenWorkbook();

                #region Шаблон
                // OpenWorkbook may yield null, and the style is only read from a real Application
                // instance.
                if (excel != null)
                {
                    readingLayout = ((Application)excel).ReferenceStyle;
                }
                // excel is passed by ref, so GetXlc can replace the instance; every later cast and
                // the release in finally use whatever it leaves there.
                xlc = ExcelHelper.GetXlc(ReportTemplateConsts.ConsolidationReportMO, ref excel, true);
                // The missing-template check runs only for templatesType "2". In service mode the
                // failure is raised as an exception; otherwise the method returns quietly and
                // finally still releases Excel.
                if (templatesType == "2" && xlc == null)
                {
                    if (ExcelHelper.IsService)
                    {
                        throw new Exception(string.Format("Включена печать в Open Office. Не удалось загрузить шаблон!"));
                    }
                    return;
                }
                oSheet = ExcelHelper.GetSheet(xlc, 1);
                #endregion

                // Rows are gathered per inspectorate in collection order. For example, a
                // collection [A, B] with source rows for B, A and C gives all A rows, then all B
                // rows, and C is dropped. An inspectorate listed twice gets its rows twice.
                var data = new List<ReportMediumView>();
                    
                foreach (var item in inspectorateCollection)
                {
                    data.AddRange(dataCollectionTemp.Where(x => x.Inspectorate_Id == item.Id).ToList());
                }
                    
                // Each DAO gets its own UnitOfWork. Car-owner counts and the two attraction totals
                // are taken at a single date, while operations, attraction details and program
                // counts cover beginDate..endDate.
                var carData = new CarReportDAO(new UnitOfWork(false)).ReportCarByGroupOwner(null, endDate);
                var operCountData = new OperationDAO(new UnitOfWork(false)).GetCountOperationOnType(null, beginDate, endDate);
                var attractionData = new AttractionViewDAO(new UnitOfWork(false)).GetAttractionReportMOView(beginDate, endDate);
                var countOnClData = new WorkOnLineViewDAO(new UnitOfWork(false)).GetCountOnInspectorates(null, beginDate, endDate);
                var attractionDataLastDay = new AttractionViewDAO(new UnitOfWork(false)).GetAttractionTotal(null, endDate);
                // The same total as the line above, taken one calendar year before endDate, feeds
                // the year-ago comparison column.
                var attractionDataLastYear = new AttractionViewDAO(new UnitOfWork(false)).GetAttractionTotal(null, endDate.AddYears(-1));
                    
                #region Отчет о проделанной работе

                // The same period title goes into two header cells of row 1.
                ExcelHelper.SetCell(oSheet, 1, 2,
                    string.Format("Отчет о проделанной работе с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}"
                        , beginDate, endDate));
                ExcelHelper.SetCell(oSheet, 1, 32,
                    string.Format("Отчет о проделанной работе с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}"
                        , beginDate, endDate));

                // Running sums of the five registration fields across data rows, used only for the
                // "Итого" row written after the loop.
                int per = 0;
                int oldCount = 0;
                int writeOffCount = 0;
                int deregCount = 0;
                int lastYear = 0;

                // Data row i lands on sheet row 8 + i. For example, three rows fill sheet rows 8,
                // 9 and 10, and the total goes to row 11.
                for (int i = 0; i < data.Count; i++)
                {
                    var item = data[i];
                    // Where yields a possibly empty sequence rather than null, so an inspectorate
                    // with no car-owner rows gets 0 in columns 9 and 10.
                    var dataCarOwner = carData.Where(x => x.Inspectorate_Id == item.Inspectorate_Id);
                    // Only the first matching program-count row is used; an inspectorate with none
                    // gets 0 in column 35.
                    var operCountCl = countOnClData.FirstOrDefault(x => x.Inspectorate_Id == item.Inspectorate_Id);

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 1, item.InspectorateName); // Отделение
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 3, item.CarsLastYearCount); // Состоит на учете на конец года

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 5, item.CarsApkCount); // Кол-во ТС состоящих на учете в ПТС (АПК)

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 7, item.CarsJuridicalCount); // Юрлица
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 8, item.CarsPhysicalCount); // Физ лица

                    if (dataCarOwner != null)
                    {
                        ExcelHelper.SetObjCell(oSheet, 8 + i, 9, dataCarOwner.Sum(x => x.CarCount));
                        ExcelHelper.SetObjCell(oSheet, 8 + i, 10, dataCarOwner.Sum(x => x.TrailerCount));
                    }

                    // Each attraction set contributes at most its first row for this inspectorate,
                    // and a missing row becomes 0 in its column.
                    var attractionDataItem = attractionData.FirstOrDefault(x => x.insp_Inspectorate_Id == item.Inspectorate_Id);
                    var attractionDataLastDayItem = attractionDataLastDay.FirstOrDefault(x => x.insp_Inspectorate_Id == item.Inspectorate_Id);
                    var attractionDataLastYearItem = attractionDataLastYear.FirstOrDefault(x => x.insp_Inspectorate_Id == item.Inspectorate_Id);

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 11, attractionDataLastDayItem != null ? attractionDataLastDayItem.TotalCount : 0); // За пред.квартал
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 12, attractionDataLastYearItem != null ? attractionDataLastYearItem.TotalCount : 0); // За пред.квартал год назад

                    // These attraction fields are nullable, so GetValueOrDefault turns a null into
                    // 0 before writing.
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 14, attractionDataItem != null ? attractionDataItem.TotalCount.GetValueOrDefault() : 0); // Всего ПТС
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 15, attractionDataItem != null ? attractionDataItem.AccountingCount.GetValueOrDefault() : 0); // с 53/81-прп
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 16, attractionDataItem != null ? attractionDataItem.CountArchive.GetValueOrDefault() : 0); // В архиве

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 17, attractionDataItem != null ? attractionDataItem.PresentCheckupCount.GetValueOrDefault() : 0); // Представлены к ТО
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 18, attractionDataItem != null ? attractionDataItem.HasCheckupCount.GetValueOrDefault() : 0); // Имеют ТО

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 21, item.RegistrationLastYearCount); // Состоит на учете на конец года
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 23, item.RegistrationNewCount); // Новые регистрации

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 24, item.RegistrationOldCount); // Перерегистрации
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 25, item.WriteOffCount); // Списано (сняты с учета)
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 26, item.DeregistrationCount); // Прекращение регистрации
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 28, item.CertificateLastYearCount); // Выдано ВУ

                    // This column is the number of operation rows for the inspectorate, not a sum
                    // of any field: each matching row counts as one.
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 30, operCountData.Where(x => x.Inspectorate_Id == item.Inspectorate_Id).Count()); // Удовлетв.заявки
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 31, item.CertificateChangeCount); // Выдано свидетельств о внесении изменений
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 32, item.CertificateCount); // Выдано С Тс

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 33, item.CertificateNationalCount); // Выдано национальных знаков
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 34, item.MortgageCount); // Фиксация залога
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 35, operCountCl != null ? operCountCl.CountValue : 0); // Настроено ПО
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 36, item.AdministrativeViolationCount); // Административные правонарушения
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 37, item.AdministrativeViolationLastYearCount); // За пред.квартал в прошлом году

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 39, item.PrescriptionCount); // Выдано предписаний
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 40, item.PenaltyPlan); // Административный штраф план
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 41, item.PenaltySum); // Административный штраф факт

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 43, item.GostaxPlan); // Госпошлина план
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 44, item.GostaxSum); // Госпошлина факт

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 46, item.CheckupShownCount); // Кол-во ТС, представленных к ГТО
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 47, item.CheckupNotDoneCount); // Кол-во ТС представленных к ГТО, а ГТО не пройдено
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 49, item.CheckupDoneLastYearCount); // Кол-во ТС получивших ГТО за пред.квартал про шлого года

                    ExcelHelper.SetObjCell(oSheet, 8 + i, 51, item.CheckupDoneApkCount); // ГТО АПК
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 52, item.CheckupDoneJuridicalCount); // Юрлица
                    ExcelHelper.SetObjCell(oSheet, 8 + i, 53, item.CheckupDonePhysicalCount); // Физ Лица

                    // The ?? 0 keeps a null field from turning the running total null.
                    per += item.RegistrationNewCount ?? 0;
                    oldCount += item.RegistrationOldCount ?? 0;
                    writeOffCount += item.WriteOffCount ?? 0;
                    deregCount += item.DeregistrationCount ?? 0;
                    lastYear += item.RegistrationLastYearCount ?? 0;
                }
                // Template rows are removed starting at the row just after the last data row, and
                // that row then takes the "Итого" line.
                ExcelHelper.DeleteRows(oSheet, data.Count + 8, 1, 107, 1);

                // The total is new + re-registrations + write-offs + deregistrations. For example,
                // 10 + 5 + 2 + 1 = 18, and with lastYear at 12, column 22 gets 18 − 12 = 6.
                int all = per + oldCount + writeOffCount + deregCount;
                ExcelHelper.SetObjCell(oSheet, data.Count + 8, 1, "Итого");
                ExcelHelper.SetObjCell(oSheet, data.Count + 8, 20, all);
                ExcelHelper.SetObjCell(oSheet, data.Count + 8, 22, all - lastYear);

                ExcelHelper.SetObjCell(oSheet, data.Count + 8, 23, per);
                ExcelHelper.SetObjCell(oSheet, data.Count + 8, 24, oldCount);
                ExcelHelper.SetObjCell(oSheet, data.Count + 8, 25, writeOffCount);
                ExcelHelper.SetObjCell(oSheet, data.Count + 8, 26, deregCount);

                #region  Для новых отделов

                // The counters are reset so the department loop accumulates from zero rather than
                // on top of the inspectorate totals.
                per = 0;
                oldCount = 0;
                writeOffCount = 0;
                deregCount = 0;
                lastYear = 0;

                // Only inspectorates with a department number take part. The query is deferred, so
                // it is enumerated again at the grouping and on every loop pass.
                var bucket =
                    new InspectorateDAO(new UnitOfWork(false)).GetAllWithoutZeroInspectorate()
                        .Where(x => x.NumberOfDepartment != null);
                // Groups come out in ascending department number, which fixes the order of the
                // department rows under the total.
                var listBucket =
                    bucket.OrderBy(x => x.NumberOfDepartment).GroupBy(x => x.NumberOfDepartment).ToList();
                // m is the 1-based group counter. Department row m goes to sheet row data.Count +
                // 8 + m, so the first department row sits directly below "Итого".
                int m = 0;
                foreach (var n in listBucket)
                {
                    m++;
                    // Lists the inspectorates of the current department; each membership test
                    // below searches this list by Id.
                    var inspsOnNumbers = bucket.Where(x => x.NumberOfDepartment == n.Key).ToList();
                    // Report rows only include inspectorates that passed the collection filter.
                    // The car-owner, program-count, attraction and operation sets are filtered by
                    // department alone, so those columns can include inspectorates outside
                    // inspectorateCollection.
                    var dataReportsOnBuckets = data.Where(x => inspsOnNumbers.FirstOrDefault(e => e.Id == x.Inspectorate_Id) != null);
                    var dataCarOwnerOnBuckets = carData.Where(x => inspsOnNumbers.FirstOrDefault(e => e.Id == x.Inspectorate_Id) != null).ToList();
                    var dataCountProgramOnBuckets = countOnClData.Where(x => inspsOnNumbers.FirstOrDefault(e => e.Id == x.Inspectorate_Id) != null).ToList();

                    // The department number is appended to the label, giving text such as "Отдел
                    // по надзору № 3".
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 1, "Отдел по надзору № " + n.Key.ToString());
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 3, dataReportsOnBuckets.Sum(x => x.CarsLastYearCount)); // Состоит на учете на конец года

                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 5, dataReportsOnBuckets.Sum(x => x.CarsApkCount)); // Кол-во ТС состоящих на учете в ПТС (АПК)

                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 7, dataReportsOnBuckets.Sum(x => x.CarsJuridicalCount)); // Юрлица
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 8, dataReportsOnBuckets.Sum(x => x.CarsPhysicalCount)); // Физ лица

                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 9, dataCarOwnerOnBuckets.Sum(x => x.CarCount));
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 10, dataCarOwnerOnBuckets.Sum(x => x.TrailerCount));

                    // ToList always returns a list, possibly empty, so the attraction sums below
                    // are always written and an empty department sums to 0.
                    var attractionDataItemOnBucket = attractionData.Where(x =>
                        inspsOnNumbers.FirstOrDefault(e => e.Id == x.insp_Inspectorate_Id) != null).ToList();
                    var attractionDataLastDayItemOnBucket = attractionDataLastDay.Where(x =>
                        inspsOnNumbers.FirstOrDefault(e => e.Id == x.insp_Inspectorate_Id) != null).ToList();
                    var attractionDataLastYearItemOnBucket = attractionDataLastYear.Where(x =>
                        inspsOnNumbers.FirstOrDefault(e => e.Id == x.insp_Inspectorate_Id) != null).ToList();

                    // An empty list sums to 0, so a department with no matching attraction rows
                    // shows 0 here.
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 11, attractionDataLastDayItemOnBucket != null ? attractionDataLastDayItemOnBucket.Sum(x => x.TotalCount) : 0); // За пред.квартал
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 12, attractionDataLastYearItemOnBucket != null ? attractionDataLastYearItemOnBucket.Sum(x => x.TotalCount) : 0); // За пред.квартал год назад

                    if (attractionDataItemOnBucket != null)
                    {
                        ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 14, attractionDataItemOnBucket.Sum(x => x.TotalCount));
                        ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 15, attractionDataItemOnBucket.Sum(x => x.AccountingCount));
                        ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 16, attractionDataItemOnBucket.Sum(x => x.CountArchive));
                        ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 17, attractionDataItemOnBucket.Sum(x => x.PresentCheckupCount));
                        ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 18, attractionDataItemOnBucket.Sum(x => x.HasCheckupCount));
                    }

                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 21, dataReportsOnBuckets.Sum(x => x.RegistrationLastYearCount)); // Состоит на учете на конец года
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 23, dataReportsOnBuckets.Sum(x => x.RegistrationNewCount)); // Новые регистрации

                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 24, dataReportsOnBuckets.Sum(x => x.RegistrationOldCount)); // Перерегистрации
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 25, dataReportsOnBuckets.Sum(x => x.WriteOffCount)); // Списано (сняты с учета)
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 26, dataReportsOnBuckets.Sum(x => x.DeregistrationCount)); // Прекращение регистрации
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 28, dataReportsOnBuckets.Sum(x => x.CertificateLastYearCount)); // Выдано ВУ

                    // As in the per-inspectorate rows, this column counts matching operation rows
                    // across every inspectorate of the department.
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 30, operCountData.Where(x => inspsOnNumbers.FirstOrDefault(e => e.Id == x.Inspectorate_Id) != null).Count()); // Удовлетв.заявки
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 31, dataReportsOnBuckets.Sum(x => x.CertificateChangeCount)); // Выдано свидетельств о внесении изменений
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 32, dataReportsOnBuckets.Sum(x => x.CertificateCount)); // Выдано С Тс

                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 33, dataReportsOnBuckets.Sum(x => x.CertificateNationalCount)); // Выдано национальных знаков
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 34, dataReportsOnBuckets.Sum(x => x.MortgageCount)); // Фиксация залога
                    // Unlike the per-inspectorate rows, which take only the first program-count
                    // row, this column sums every matching row in the department.
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 35, dataCountProgramOnBuckets.Sum(x => x.CountValue)); // Настроено ПО
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 36, dataReportsOnBuckets.Sum(x => x.AdministrativeViolationCount)); // Административные правонарушения
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 37, dataReportsOnBuckets.Sum(x => x.AdministrativeViolationLastYearCount)); // За пред.квартал в прошлом году

                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 39, dataReportsOnBuckets.Sum(x => x.PrescriptionCount)); // Выдано предписаний
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 40, dataReportsOnBuckets.Sum(x => x.PenaltyPlan)); // Административный штраф план
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 41, dataReportsOnBuckets.Sum(x => x.PenaltySum)); // Административный штраф факт

                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 43, dataReportsOnBuckets.Sum(x => x.GostaxPlan)); // Госпошлина план
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 44, dataReportsOnBuckets.Sum(x => x.GostaxSum)); // Госпошлина факт

                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 46, dataReportsOnBuckets.Sum(x => x.CheckupShownCount)); // Кол-во ТС, представленных к ГТО
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 47, dataReportsOnBuckets.Sum(x => x.CheckupNotDoneCount)); // Кол-во ТС представленных к ГТО, а ГТО не пройдено
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 49, dataReportsOnBuckets.Sum(x => x.CheckupDoneLastYearCount)); // Кол-во ТС получивших ГТО за пред.квартал про шлого года

                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 51, dataReportsOnBuckets.Sum(x => x.CheckupDoneApkCount)); // ГТО АПК
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 52, dataReportsOnBuckets.Sum(x => x.CheckupDoneJuridicalCount)); // Юрлица
                    ExcelHelper.SetObjCell(oSheet, data.Count + 8 + m, 53, dataReportsOnBuckets.Sum(x => x.CheckupDonePhysicalCount)); // Физ Лица

                    // Department sums are accumulated into the reset counters, with ?? 0 guarding
                    // against a null sum.
                    per += dataReportsOnBuckets.Sum(x => x.RegistrationNewCount) ?? 0;
                    oldCount += dataReportsOnBuckets.Sum(x => x.RegistrationOldCount) ?? 0;
                    writeOffCount += dataReportsOnBuckets.Sum(x => x.WriteOffCount) ?? 0;
                    deregCount += dataReportsOnBuckets.Sum(x => x.DeregistrationCount) ?? 0;
                    lastYear += dataReportsOnBuckets.Sum(x => x.RegistrationLastYearCount) ?? 0;
                }

                // Leftover template rows are removed from just below the last department row, so
                // nothing from the template remains under the report.
                ExcelHelper.DeleteRows(oSheet, data.Count + 8 + m + 1, 1, 144, 1);

                #endregion

                #endregion

                #region Release resource

                // Puts back the reference style saved at the start. This runs only when the try
                // block completes, so an exception skips it.
                if (readingLayout != null)
                {
                    ((Application)excel).ReferenceStyle = (XlReferenceStyle)readingLayout;
                }

                #endregion
            }
            finally
            {
                // Runs on normal completion, on the early return for a missing template, and on
                // any exception, releasing both the application object and the workbook.
                ExcelHelper.ReleaseExcel(excel, xlc);
            }
        }
                
    }
}
