/*
 * Builds and fills the Excel sheet for the Yaroslavl reference material report, comparing the
 * current year with the previous year. PrintReferenceMaterialYaroslavl loads one row per data
 * slice from PaymentReportDAO and sums every counter and amount into a single
 * ReferenceMaterialView. It then opens a workbook, loads the report template and writes the totals
 * section by section. The running row offset nextLine ties the sections to the template's fixed
 * layout. The workbook and template are declared before the try so that the finally block can hand
 * both to ExcelHelper.ReleaseExcel, however the method exits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Core.Data;


namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        /// <summary>
        /// Печать "Справочного материала об0-Ярославль" 
        /// </summary>
        public static void PrintReferenceMaterialYaroslavl(Inspectorate inspectorate, DateTime beginDate, DateTime endDate, string templatesType, string inspectorateName, string inspectorPost, string inspectorInitialsName, string inspectorateBossName, string inspectoratePhoneNumber)
        {
            // Declared outside the try and typed dynamic so the finally block can pass whatever
            // workbook and template objects exist to ReleaseExcel. They stay null if the data
            // query throws before Excel is touched.
            dynamic doc = null;
            dynamic template = null;
            try
            {
                // The report data is fetched before any Excel object is opened. A failing query
                // therefore only reaches ReleaseExcel with both references still null.
                List<Core.Data.ReferenceMaterialView> referenceMaterialView = new DAL.Payment.PaymentReportDAO(new DAL.Common.UnitOfWork(false)).ReportReferenceMaterialYaroslavl(inspectorate, beginDate, endDate);
                //замена null на 0
                Core.Data.ReferenceMaterialView courseWork = new Core.Data.ReferenceMaterialView()
               {
                   CarsApkCount = 0,
                   CarsPhysicalCount = 0,
                   CarsJuridicalCount = 0,
                   CarsLastYearApkCount = 0,
                   CarsLastYearPhysicalCount = 0,
                   CarsLastYearJuridicalCount = 0,
                   PhysicalCount = 0,
                   JuridicalCount = 0,
                   LastYearPhysicalCount = 0,
                   LastYearJuridicalCount = 0,
                   CarNotTrailerCount = 0,
                   CarTrailerCount = 0,
                   LastYearCarNotTrailerCount = 0,
                   LastYearCarTrailerCount = 0,
                   CarNotTrailerDeregistrationCount = 0,
                   CarTrailerDeregistrationCount = 0, 
                   LastYearCarNotTrailerDeregistrationCount = 0,
                   LastYearCarTrailerDeregistrationCount = 0,
                   AttractionsTotalCount = 0,
                   LastYearAttractionsTotalCount = 0, 
                   RegistrationNewCount = 0,
                   RegistrationOldCount = 0, 
                   DeregistrationCount = 0,
                   WriteOffCount = 0,
                   LastYearRegistrationNewCount = 0, 
                   LastYearRegistrationOldCount = 0,
                   LastYearDeregistrationCount = 0,
                   LastYearWriteOffCount = 0, 
                   CheckupDoneApkCount = 0,
                   CheckupDoneJuridicalCount = 0,
                   CheckupDonePhysicalCount = 0,
                   LastYearCheckupDoneApkCount = 0,
                   LastYearCheckupDoneJuridicalCount = 0,
                   LastYearCheckupDonePhysicalCount = 0, 
                   AdministrativeViolationCount = 0, 
                   LastYearAdministrativeViolationCount = 0, 
                   PenaltyPlan = 0,
                   GostaxPlan = 0, 
                   PenaltySum = 0,
                   GostaxSum = 0, 
                   LastYearPenaltySum = 0,
                   LastYearGostaxSum = 0, 
                   ExamineeCount = 0, 
                   LastYearExamineeCount = 0, 
                   CertificateCount = 0,
                   CertificateChangeCount = 0, 
                   LastYearCertificateCount = 0, 
                   LastYearCertificateChangeCount = 0, 
                   WorkOnLineCount = 0,
                   LastYearWorkOnLineCount = 0, 
                   CertificateNationalCount = 0,
                   CertificateChangeInTimeCount = 0, 
                   FinesPaidSum = 0,
                   LastYearFinesPaidSum = 0, 
                   GostaxReceivedSum = 0,
                   LastYearGostaxReceivedSum = 0, 

               };

                // Each row's fields are added onto the matching accumulator field, so the report
                // shows totals across all rows. For example, two rows with CarsApkCount 3 and 5
                // give 8. The later sections read only these totals, never the individual rows.
                foreach (var referenceMaterialViewItems in referenceMaterialView)
                {
                    //машинокомплекты
                    courseWork.CarsApkCount = courseWork.CarsApkCount + referenceMaterialViewItems.CarsApkCount;
                    courseWork.CarsPhysicalCount = courseWork.CarsPhysicalCount + referenceMaterialViewItems.CarsPhysicalCount;
                    courseWork.CarsJuridicalCount = courseWork.CarsJuridicalCount + referenceMaterialViewItems.CarsJuridicalCount;
                    courseWork.CarsLastYearApkCount = courseWork.CarsLastYearApkCount + referenceMaterialViewItems.CarsLastYearApkCount;
                    courseWork.CarsLastYearPhysicalCount = courseWork.CarsLastYearPhysicalCount + referenceMaterialViewItems.CarsLastYearPhysicalCount;
                    courseWork.CarsLastYearJuridicalCount = courseWork.CarsLastYearJuridicalCount + referenceMaterialViewItems.CarsLastYearJuridicalCount;
                    courseWork.PhysicalCount = courseWork.PhysicalCount + referenceMaterialViewItems.PhysicalCount;
                    courseWork.JuridicalCount = courseWork.JuridicalCount + referenceMaterialViewItems.JuridicalCount;
                    courseWork.LastYearPhysicalCount = courseWork.LastYearPhysicalCount + referenceMaterialViewItems.LastYearPhysicalCount;
                    courseWork.LastYearJuridicalCount = courseWork.LastYearJuridicalCount + referenceMaterialViewItems.LastYearJuridicalCount;
                    //состоит на учете
                    courseWork.CarNotTrailerCount = courseWork.CarNotTrailerCount + referenceMaterialViewItems.CarNotTrailerCount;
                    courseWork.CarTrailerCount = courseWork.CarTrailerCount + referenceMaterialViewItems.CarTrailerCount;
                    courseWork.LastYearCarNotTrailerCount = courseWork.LastYearCarNotTrailerCount + referenceMaterialViewItems.LastYearCarNotTrailerCount;
                    courseWork.LastYearCarTrailerCount = courseWork.LastYearCarTrailerCount + referenceMaterialViewItems.LastYearCarTrailerCount;
                    courseWork.CarNotTrailerDeregistrationCount = courseWork.CarNotTrailerDeregistrationCount + referenceMaterialViewItems.CarNotTrailerDeregistrationCount;
                    courseWork.CarTrailerDeregistrationCount = courseWork.CarTrailerDeregistrationCount + referenceMaterialViewItems.CarTrailerDeregistrationCount;
                    courseWork.LastYearCarNotTrailerDeregistrationCount = courseWork.LastYearCarNotTrailerDeregistrationCount + referenceMaterialViewItems.LastYearCarNotTrailerDeregistrationCount;
                    courseWork.LastYearCarTrailerDeregistrationCount = courseWork.LastYearCarTrailerDeregistrationCount + referenceMaterialViewItems.LastYearCarTrailerDeregistrationCount;
                    //аттракционы
                    courseWork.AttractionsTotalCount = courseWork.AttractionsTotalCount + referenceMaterialViewItems.AttractionsTotalCount;
                    courseWork.LastYearAttractionsTotalCount = courseWork.LastYearAttractionsTotalCount + referenceMaterialViewItems.LastYearAttractionsTotalCount;
                    //учетные операции
                    courseWork.RegistrationNewCount = courseWork.RegistrationNewCount + referenceMaterialViewItems.RegistrationNewCount;
                    courseWork.RegistrationOldCount = courseWork.RegistrationOldCount + referenceMaterialViewItems.RegistrationOldCount;
                    courseWork.DeregistrationCount = courseWork.DeregistrationCount + referenceMaterialViewItems.DeregistrationCount;
                    courseWork.WriteOffCount = courseWork.WriteOffCount + referenceMaterialViewItems.WriteOffCount;
                    courseWork.LastYearRegistrationNewCount = courseWork.LastYearRegistrationNewCount + referenceMaterialViewItems.LastYearRegistrationNewCount;
                    courseWork.LastYearRegistrationOldCount = courseWork.LastYearRegistrationOldCount + referenceMaterialViewItems.LastYearRegistrationOldCount;
                    courseWork.LastYearDeregistrationCount = courseWork.LastYearDeregistrationCount + referenceMaterialViewItems.LastYearDeregistrationCount;
                    courseWork.LastYearWriteOffCount = courseWork.LastYearWriteOffCount + referenceMaterialViewItems.LastYearWriteOffCount;
                    //проверку
                    courseWork.CheckupDoneApkCount = courseWork.CheckupDoneApkCount + referenceMaterialViewItems.CheckupDoneApkCount;
                    courseWork.CheckupDoneJuridicalCount = courseWork.CheckupDoneJuridicalCount + referenceMaterialViewItems.CheckupDoneJuridicalCount;
                    courseWork.CheckupDonePhysicalCount = courseWork.CheckupDonePhysicalCount + referenceMaterialViewItems.CheckupDonePhysicalCount;
                    courseWork.LastYearCheckupDoneApkCount = courseWork.LastYearCheckupDoneApkCount + referenceMaterialViewItems.LastYearCheckupDoneApkCount;
                    courseWork.LastYearCheckupDoneJuridicalCount = courseWork.LastYearCheckupDoneJuridicalCount + referenceMaterialViewItems.LastYearCheckupDoneJuridicalCount;
                    courseWork.LastYearCheckupDonePhysicalCount = courseWork.LastYearCheckupDonePhysicalCount + referenceMaterialViewItems.LastYearCheckupDonePhysicalCount;
                    //нарушения
                    courseWork.AdministrativeViolationCount = courseWork.AdministrativeViolationCount + referenceMaterialViewItems.AdministrativeViolationCount;
                    courseWork.LastYearAdministrativeViolationCount = courseWork.LastYearAdministrativeViolationCount + referenceMaterialViewItems.LastYearAdministrativeViolationCount;
                    courseWork.PenaltyPlan = courseWork.PenaltyPlan + referenceMaterialViewItems.PenaltyPlan;
                    courseWork.GostaxPlan = courseWork.GostaxPlan + referenceMaterialViewItems.GostaxPlan;
                    courseWork.PenaltySum = courseWork.PenaltySum + referenceMaterialViewItems.PenaltySum;
                    courseWork.GostaxSum = courseWork.GostaxSum + referenceMaterialViewItems.GostaxSum;
                    courseWork.LastYearPenaltySum = courseWork.LastYearPenaltySum + referenceMaterialViewItems.LastYearPenaltySum;
                    courseWork.LastYearGostaxSum = courseWork.LastYearGostaxSum + referenceMaterialViewItems.LastYearGostaxSum;
                    //работа эк-ра
                    courseWork.ExamineeCount = courseWork.ExamineeCount + referenceMaterialViewItems.ExamineeCount;
                    courseWork.LastYearExamineeCount = courseWork.LastYearExamineeCount + referenceMaterialViewItems.LastYearExamineeCount;
                    courseWork.CertificateCount = courseWork.CertificateCount + referenceMaterialViewItems.CertificateCount;
                    courseWork.CertificateChangeCount = courseWork.CertificateChangeCount + referenceMaterialViewItems.CertificateChangeCount;
                    courseWork.LastYearCertificateCount = courseWork.LastYearCertificateCount + referenceMaterialViewItems.LastYearCertificateCount;
                    courseWork.LastYearCertificateChangeCount = courseWork.LastYearCertificateChangeCount + referenceMaterialViewItems.LastYearCertificateChangeCount;
                    courseWork.WorkOnLineCount = courseWork.WorkOnLineCount + referenceMaterialViewItems.WorkOnLineCount;
                    courseWork.LastYearWorkOnLineCount = courseWork.LastYearWorkOnLineCount + referenceMaterialViewItems.LastYearWorkOnLineCount;
                    courseWork.CertificateNationalCount = courseWork.CertificateNationalCount + referenceMaterialViewItems.CertificateNationalCount;
                    courseWork.CertificateChangeInTimeCount = courseWork.CertificateChangeInTimeCount + referenceMaterialViewItems.CertificateChangeInTimeCount;
                    courseWork.FinesPaidSum = courseWork.FinesPaidSum + referenceMaterialViewItems.FinesPaidSum;
                    courseWork.LastYearFinesPaidSum = courseWork.LastYearFinesPaidSum + referenceMaterialViewItems.LastYearFinesPaidSum;
                    courseWork.GostaxReceivedSum = courseWork.GostaxReceivedSum + referenceMaterialViewItems.GostaxReceivedSum;
                    courseWork.LastYearGostaxReceivedSum = courseWork.LastYearGostaxReceivedSum + referenceMaterialViewItems.LastYearGostaxReceivedSum;
                }
                
                // The workbook's ReferenceStyle is captured before the template is loaded. The
                // code near the end of the try writes it back after filling the sheet. The value
                // is read only when OpenWorkbook returned a workbook; otherwise objValue stays
                // null and no restore is attempted.
                object objValue = null;
                doc = ExcelHelper.OpenWorkbook();
                if(doc != null)
                    objValue = doc.ReferenceStyle;
                // doc is passed by ref, so GetXlc can replace the workbook reference that the
                // finally block later releases.
                template = ExcelHelper.GetXlc(ReportTemplateConsts.ReferenceMaterialYaroslavl, ref doc, true);
                // This is the only check on the template. When templatesType is "2" and no
                // template was loaded, the method throws if ExcelHelper.IsService is set and
                // otherwise returns quietly. Both exits still run the finally block.
                if(templatesType == "2" && template == null)
                {
                    if(ExcelHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    return;
                }
                
                // All values go to sheet 1 of the template. nextLine starts at 4, which is the row
                // distance between a section's current-year line and its previous-year line.
                object sheet1 = ExcelHelper.GetSheet(template, 1);
                int nextLine = 4;
                // Row 2 holds the title suffix with the inspectorate name and endDate formatted as
                // dd.MM.yyyy.
                ExcelHelper.SetCell(sheet1, 2, 1, string.Format("по {0} на {1:dd.MM.yyyy} года",inspectorateName, endDate));
                // The year labels use beginDate. The current year goes above the section's values
                // and the previous year goes four rows lower, at row 8.
                ExcelHelper.SetObjCell(sheet1, 4, 1, beginDate.Year);
                {//текущий год
                    ExcelHelper.SetObjCell(sheet1, 8, 1, beginDate.AddYears(-1).Year);//год
                    //Автопарк
                    ExcelHelper.SetObjCell(sheet1, 7, 1, (courseWork.CarsApkCount + courseWork.CarsPhysicalCount + courseWork.CarsJuridicalCount).ToString());
                    ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 1, (courseWork.CarsLastYearApkCount + courseWork.CarsLastYearPhysicalCount + courseWork.CarsLastYearJuridicalCount).ToString());
                    ExcelHelper.SetObjCell(sheet1, 7, 2, courseWork.CarsApkCount.ToString());
                    ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 2, courseWork.CarsLastYearApkCount.ToString());
                    ExcelHelper.SetObjCell(sheet1, 7, 4, courseWork.CarsJuridicalCount.ToString());
                    ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 4, courseWork.CarsLastYearJuridicalCount.ToString());
                    ExcelHelper.SetObjCell(sheet1, 7, 5, courseWork.CarsPhysicalCount.ToString());
                    ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 5, courseWork.CarsLastYearPhysicalCount.ToString());
                    // Columns 6 and 7 show what remains on record: the registered count minus the
                    // deregistered count, for non-trailers and trailers separately. For example,
                    // 120 registered and 20 deregistered give 100.
                    ExcelHelper.SetObjCell(sheet1, 7, 6, (courseWork.CarNotTrailerCount - courseWork.CarNotTrailerDeregistrationCount).ToString());
                    ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 6, (courseWork.LastYearCarNotTrailerCount - courseWork.LastYearCarNotTrailerDeregistrationCount).ToString());
                    ExcelHelper.SetObjCell(sheet1, 7, 7, (courseWork.CarTrailerCount - courseWork.CarTrailerDeregistrationCount).ToString());
                    ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 7, (courseWork.LastYearCarTrailerCount - courseWork.LastYearCarTrailerDeregistrationCount).ToString());
                    //Аттракционы
                    ExcelHelper.SetObjCell(sheet1, 7, 8, courseWork.AttractionsTotalCount.ToString());
                    ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 8, courseWork.LastYearAttractionsTotalCount.ToString());
                }
                //Регистрационные операции
                nextLine = nextLine + 5;
                ExcelHelper.SetObjCell(sheet1, 4 + nextLine, 1, beginDate.Year);//год
                ExcelHelper.SetObjCell(sheet1, 8 + nextLine, 1, beginDate.AddYears(-1).Year);//год
                // Column 1 is the sum of all four operation kinds. Column 3 merges deregistrations
                // with write-offs. For example, 4 deregistrations and 1 write-off give 5, so
                // columns 2 to 4 together add up to column 1.
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 1, (courseWork.RegistrationNewCount + courseWork.DeregistrationCount + courseWork.WriteOffCount + courseWork.RegistrationOldCount).ToString());
                ExcelHelper.SetObjCell(sheet1, 11 + nextLine, 1, (courseWork.LastYearRegistrationNewCount + courseWork.LastYearDeregistrationCount + courseWork.LastYearWriteOffCount + courseWork.LastYearRegistrationOldCount).ToString());
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 2, courseWork.RegistrationNewCount.ToString());
                ExcelHelper.SetObjCell(sheet1, 11 + nextLine, 2, courseWork.LastYearRegistrationNewCount.ToString());
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 3, (courseWork.DeregistrationCount + courseWork.WriteOffCount).ToString());
                ExcelHelper.SetObjCell(sheet1, 11 + nextLine, 3, (courseWork.LastYearDeregistrationCount + courseWork.LastYearWriteOffCount).ToString());
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 4, courseWork.RegistrationOldCount.ToString());
                ExcelHelper.SetObjCell(sheet1, 11 + nextLine, 4, courseWork.LastYearRegistrationOldCount.ToString());
                // Column 5 totals the checkups across all three categories. Column 6 repeats the
                // Apk part on its own.
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 5, (courseWork.CheckupDoneApkCount + courseWork.CheckupDonePhysicalCount + courseWork.CheckupDoneJuridicalCount).ToString());
                ExcelHelper.SetObjCell(sheet1, 11 + nextLine, 5, (courseWork.LastYearCheckupDoneApkCount + courseWork.LastYearCheckupDonePhysicalCount + courseWork.LastYearCheckupDoneJuridicalCount).ToString());
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 6, courseWork.CheckupDoneApkCount.ToString());
                ExcelHelper.SetObjCell(sheet1, 11 + nextLine, 6, courseWork.LastYearCheckupDoneApkCount.ToString());

                //нарушения
                nextLine = nextLine + 9;
                ExcelHelper.SetObjCell(sheet1, 4 + nextLine, 1, beginDate.Year);//год
                ExcelHelper.SetObjCell(sheet1, 8 + nextLine, 1, beginDate.AddYears(-1).Year);//год
                // The fine headings go in column 5, on rows 23 and 27. The current-year heading
                // takes its year from endDate, while every other year label in this method comes
                // from beginDate.
                ExcelHelper.SetCell(sheet1, 4 + nextLine + 1, 5, string.Format("Штрафы {0} год", endDate.Year));//текущий год
                ExcelHelper.SetCell(sheet1, 4 + nextLine + 5, 5, string.Format("Штрафы {0} год", beginDate.AddYears(-1).Year));//прошлый год
                // Column 1 holds WorkOnLineCount and column 3 holds AdministrativeViolationCount,
                // for both years.
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 1, courseWork.WorkOnLineCount.ToString());
                ExcelHelper.SetObjCell(sheet1, 11 + nextLine, 1, courseWork.LastYearWorkOnLineCount.ToString());
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 3, courseWork.AdministrativeViolationCount.ToString());
                ExcelHelper.SetObjCell(sheet1, 11 + nextLine, 3, courseWork.LastYearAdministrativeViolationCount.ToString());

                // The single PenaltyPlan total is written to both the current-year row and the
                // previous-year row. No separate previous-year plan is accumulated.
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 5, courseWork.PenaltyPlan.ToString());
                ExcelHelper.SetObjCell(sheet1, 11 + nextLine, 5, courseWork.PenaltyPlan.ToString());
                // Amounts use the "0.00" format, so they always show two decimals. For example,
                // 1500 becomes 1500.00, with the decimal separator of the current culture. Column
                // 6 holds the imposed penalties and column 7 holds the fines paid.
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 6, string.Format("{0:0.00}", courseWork.PenaltySum));
                ExcelHelper.SetObjCell(sheet1, 11 + nextLine, 6, string.Format("{0:0.00}", courseWork.LastYearPenaltySum));
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 7, string.Format("{0:0.00}", courseWork.FinesPaidSum));
                ExcelHelper.SetObjCell(sheet1, 11 + nextLine, 7, string.Format("{0:0.00}", courseWork.LastYearFinesPaidSum));
                //работа эк-ра
                nextLine = nextLine + 9;
                ExcelHelper.SetObjCell(sheet1, 4 + nextLine, 1, beginDate.Year);//год
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 1, beginDate.AddYears(-1).Year);//год
                ExcelHelper.SetObjCell(sheet1, 6 + nextLine, 1, courseWork.ExamineeCount.ToString());
                ExcelHelper.SetObjCell(sheet1, 9 + nextLine, 1, courseWork.LastYearExamineeCount.ToString());
                // Column 2 totals certificates issued and changed. Columns 3 and 4 give the two
                // parts, so column 2 equals column 3 plus column 4.
                ExcelHelper.SetObjCell(sheet1, 6 + nextLine, 2, (courseWork.CertificateChangeCount + courseWork.CertificateCount).ToString());//свидетельства итого
                ExcelHelper.SetObjCell(sheet1, 9 + nextLine, 2, (courseWork.LastYearCertificateChangeCount + courseWork.LastYearCertificateCount).ToString());//свидетельства итого
                ExcelHelper.SetObjCell(sheet1, 6 + nextLine, 3, courseWork.CertificateChangeCount.ToString());
                ExcelHelper.SetObjCell(sheet1, 9 + nextLine, 3, courseWork.LastYearCertificateChangeCount.ToString());
                ExcelHelper.SetObjCell(sheet1, 6 + nextLine, 4, courseWork.CertificateCount.ToString());
                ExcelHelper.SetObjCell(sheet1, 9 + nextLine, 4, courseWork.LastYearCertificateCount.ToString());

                // nextLine becomes 34. The state-duty section puts its year labels on rows 38 and
                // 41 and its values on rows 40 and 43.
                nextLine = nextLine + 7;
                ExcelHelper.SetObjCell(sheet1, 4 + nextLine, 1, beginDate.Year);//год
                ExcelHelper.SetObjCell(sheet1, 7 + nextLine, 1, beginDate.AddYears(-1).Year);//год
                // As with PenaltyPlan, the one GostaxPlan total fills both year rows.
                ExcelHelper.SetObjCell(sheet1, 6 + nextLine, 1, courseWork.GostaxPlan.ToString());
                ExcelHelper.SetObjCell(sheet1, 9 + nextLine, 1, courseWork.GostaxPlan.ToString());

                // Column 3 holds the duty amount from GostaxSum and column 5 holds the amount
                // received from GostaxReceivedSum. Both use two-decimal formatting.
                ExcelHelper.SetObjCell(sheet1, 6 + nextLine, 3, string.Format("{0:0.00}", courseWork.GostaxSum));
                ExcelHelper.SetObjCell(sheet1, 9 + nextLine, 3, string.Format("{0:0.00}", courseWork.LastYearGostaxSum));
                ExcelHelper.SetObjCell(sheet1, 6 + nextLine, 5, string.Format("{0:0.00}", courseWork.GostaxReceivedSum));
                ExcelHelper.SetObjCell(sheet1, 9 + nextLine, 5, string.Format("{0:0.00}", courseWork.LastYearGostaxReceivedSum));


                // nextLine becomes 41. After this it is used only in the DeleteRows argument
                // below.
                nextLine = nextLine + 7;
                // The signature rows are fixed at 45 and 46. Row 45 equals 4 + nextLine at this
                // point, so if the section offsets change, these numbers must be moved along with
                // them.
                ExcelHelper.SetCell(sheet1, 45, 1, string.Format("{0}   ______________   {1}", inspectorPost, inspectorInitialsName));
                ExcelHelper.SetCell(sheet1, 46, 1, string.Format("{0}     {1}", inspectorateBossName, inspectoratePhoneNumber));

                // The third argument evaluates to 4 + 41 + 100 − 1 = 144, measured against the
                // starting row 47 just below the signature lines.
                ExcelHelper.DeleteRows(sheet1, 47, 1, 4 + nextLine + 100 - 1);
                // The reference style is restored only here, inside the try. An exception or the
                // early template return therefore leaves the workbook with whatever style it had
                // at that point.
                if(objValue != null)
                    doc.ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)objValue;
            }
            finally
            {
                // This runs on every exit path: normal completion, the silent return, the thrown
                // template error, or any failure while filling cells. It passes the current doc,
                // which GetXlc may have replaced, together with the template.
                ExcelHelper.ReleaseExcel(doc, template);
            }
        }
    }
}
