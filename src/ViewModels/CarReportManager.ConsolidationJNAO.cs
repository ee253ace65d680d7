/*
 * Fills the consolidated report template from ReportConsolidatedJNAO data through ExcelHelper. A
 * header names the scope (whole body or one inspectorate) and the period. Each DAO row is written
 * to its own sheet row from row 9 down. The unused template rows below are deleted, and a totals
 * row built from the last-year fields is written two rows below the data. Excel's reference style
 * is saved before the template is loaded and put back at the end, and the finally block always
 * releases the workbook objects.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Windows;

using Microsoft.Win32;
using System.Security.Cryptography;
using System.Security.Principal;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using System.Linq;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.DAL.Payment;
using Microsoft.Win32.SafeHandles;
using IS.DaldeNia.UI.Common.Helpers;
#endregion

namespace IS.DaldeNia.UI.Registration.ViewModels
{
	public static partial class CarReportManager
	{
		/// <summary>
		/// A null inspectorate_id asks for data across all inspectorates; regionCode and the dates
		/// go unchanged to the DAO query.
		/// </summary>
		public static void PrintConsolidationReportJNAO(long? inspectorate_id, DateTime beginDate, DateTime endDate, string templatesType, byte regionCode)
		{
			// Both handles are declared outside the try so the finally block can pass them to
			// ReleaseExcel even after an early return or an exception.
			object excelObj = null;
			object xlc = null;
			try
			{
				excelObj = ExcelHelper.OpenWorkbook();
				// Saved only when a workbook object exists; later loading may change the reference
				// style, and the saved value is written back before the final cell selection.
				object oldReferenceStyle = null;
				if (excelObj != null)
				{
					oldReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)excelObj).ReferenceStyle;
				}
				xlc = ExcelHelper.GetXlc(ReportTemplateConsts.ConsolidationReportJNAO, ref excelObj, true);
				// Only templatesType "2" checks for a missing template: without service mode the
				// method just returns (the finally block still releases), and in service mode it
				// throws; other types go on with a null xlc.
				if (templatesType == "2" && xlc == null)
				{
					if (!ExcelHelper.IsService)
					{
						return;
					}
					throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
				}
				object sheet = ExcelHelper.GetSheet(xlc, 1);
				
				//фильтруем данные Отчета
				List<ReportConsolidatedJNAOView> reportItems = new PaymentReportDAO(new UnitOfWork(false)).ReportConsolidatedJNAO(inspectorate_id, beginDate, endDate, regionCode);

				// Row 3, column 1 labels the report scope, chosen by whether a single inspectorate
				// was asked for.
				if (inspectorate_id == null)
				{
					ExcelHelper.SetCell(sheet, 3, 1, "по управлению");
				}
				else
				{
					ExcelHelper.SetCell(sheet, 3, 1, "по инспекции");
				}

				// For example, 1 March 2023 to 31 March 2023 gives the period line with 01.03.2023
				// and 31.03.2023 in row 4.
				ExcelHelper.SetCell(sheet, 4, 1, String.Format("в период с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", beginDate, endDate));
		

                // Data row i lands in sheet row 9 + i, so the first item fills row 9 and column 1
                // holds its 1-based number.
                for (int i = 0; i < reportItems.Count; i++)
                {
                    var report = reportItems[i];

                    ExcelHelper.SetObjCell(sheet, 9 + i, 1, i + 1);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 2, report.InspectorateName);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 3,
										   report.CarsApkCount + report.CarsJuridicalCount + report.CarsPhysicalCount);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 4,
                                           report.CheckupDoneApkCount + report.CheckupDoneJuridicalCount +
                                           report.CheckupDonePhysicalCount);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 5, report.CheckupDoneOtherRegionCount);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 6, report.RegistrationNewCount);
                    // Column 7 is write-offs plus deregistrations, and column 8 repeats write-offs
                    // on their own, so column 8 never exceeds column 7.
                    ExcelHelper.SetObjCell(sheet, 9 + i, 7, report.WriteOffCount + report.DeregistrationCount);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 8, report.WriteOffCount);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 9, report.CertificateCount + report.CertificateChangeCount);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 10, report.PrescriptionCount);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 11, report.RaidCount);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 12, report.WorkOnLineCount);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 13, report.ViolationCount);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 14, report.AdministrativeViolationCount);
                    // Column 15 is left blank in both the data rows and the totals row.
                    ExcelHelper.SetObjCell(sheet, 9 + i, 16, report.PenaltySum);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 17, report.Tax);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 18, report.GosTax);
                    ExcelHelper.SetObjCell(sheet, 9 + i, 19, report.OperationSum);
                }

                // Deletion starts at the first row after the data, so with 3 items rows 9 to 11
                // hold data and row 12 is where it begins; with no items it begins at row 9.
                ExcelHelper.DeleteRows(sheet, reportItems.Count + 9, 1, 108);
       

                //заполнение итогов в и строк
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 3,
                                       reportItems.Sum(x => x.CarsLastYearCount));
                // The totals go two rows below the last data row (3 items put them in row 14).
                // They sum the LastYear fields rather than the current-period values written
                // above; an empty list sums to 0 in every column.
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 4,
                                       reportItems.Sum(x => x.CheckupDoneLastYearApkCount) + 
                                       reportItems.Sum(x => x.CheckupDoneLastYearJuridicalCount) +
                                       reportItems.Sum(x => x.CheckupDoneLastYearPhysicalCount));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 5,
                                       reportItems.Sum(x => x.CheckupDoneLastYearOtherRegionCount));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 6,
                                       reportItems.Sum(x => x.RegistrationNewLastYearCount));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 7,
                                       reportItems.Sum(x => x.WriteOffLastYearCount) +
                                       reportItems.Sum(x => x.DeregistrationLastYearCount));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 8,
                                       reportItems.Sum(x => x.WriteOffLastYearCount));
                // Column 9 adds certificate changes and new certificates, matching the pair used
                // for the data rows.
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 9,
                                       reportItems.Sum(x => x.CertificateChangeLastYearCount) +
                                       reportItems.Sum(x => x.CertificateLastYearCount));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 10,
                                       reportItems.Sum(x => x.PrescriptionLastYearCount));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 11,
                                       reportItems.Sum(x => x.RaidLastYearCount));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 12,
                                       reportItems.Sum(x => x.WorkOnLineLastYearCount));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 13,
                                       reportItems.Sum(x => x.ViolationLastYearCount));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 14,
                                       reportItems.Sum(x => x.AdministrativeViolationLastYearCount));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 16,
                                       reportItems.Sum(x => x.PenaltyLastYearSum));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 17,
                                       reportItems.Sum(x => x.TaxLastYear));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 18,
                                       reportItems.Sum(x => x.GosTaxLastYear));
                ExcelHelper.SetObjCell(sheet, reportItems.Count + 9 + 2, 19,
                                       reportItems.Sum(x => x.OperationLastYearSum));

                
				//сброс предыдущих настроек
				if (oldReferenceStyle != null)
				{
                    ((Microsoft.Office.Interop.Excel.Application)excelObj).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)oldReferenceStyle;
				}

				// Selecting A1 after the reference style is restored leaves the sheet positioned
				// at its top.
				ExcelHelper.SelectCell(sheet, 1, 1);
			}
			finally
			{
				// Runs on every path out of the try, including the early return and any exception
				// from the DAO or the cell writes.
				ExcelHelper.ReleaseExcel(excelObj, xlc);
			}
		}
	}
}
