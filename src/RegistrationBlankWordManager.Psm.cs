/*
 * Fills Word print templates for vehicle documents: a special-notes page, the PSM in seven fill
 * positions, a component certificate and an inspection coupon. Each print method opens a workbook
 * through WordHelper and loads one template by a PrintTypeConsts key. It writes named fields with
 * SetTemplate from CarView, CarOperation or checkup data, then releases the handles in a finally
 * block when both were obtained. Long text is spread over paired fields with
 * ReportHelper.GetFirstTillWhitespace and GetRestFromWhitespace. A templatesType of "2" marks the
 * Open Office path, which PrintPsm and PrintCheckup refuse with a message before opening anything.
 */
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using System;
using System.Linq;

namespace IS.DaldeNia.UI.Registration
{
	public static partial class RegistrationBlankWordManager
	{
		/// <summary>
		/// Writes a single space into each car-page field of the open template, so that page shows
		/// no vehicle data when only the special notes are printed.
		/// </summary>
		private static void ClearPsmCarPage(object doc, object word)
		{
			// Both handles are required; the guard throws before any field is touched.
			if (doc == null || word == null)
				throw new Exception("doc or word is null; ClearPsmCarPage");

			WordHelper.SetTemplate(doc, word, "Number", " ");
			WordHelper.SetTemplate(doc, word, "CarType", " ");
			WordHelper.SetTemplate(doc, word, "MarkModel", " ");
			WordHelper.SetTemplate(doc, word, "FactoryCountry", " ");
			WordHelper.SetTemplate(doc, word, "FactoryAddress", " ");
			WordHelper.SetTemplate(doc, word, "CertificateNumber", " ");
			WordHelper.SetTemplate(doc, word, "CertificateDate", " ");
			WordHelper.SetTemplate(doc, word, "CertificateIssued", " ");
			WordHelper.SetTemplate(doc, word, "IssueYear", " ");
			WordHelper.SetTemplate(doc, word, "VIN", " ");
			WordHelper.SetTemplate(doc, word, "EngineType", " ");
			WordHelper.SetTemplate(doc, word, "ModelNumberEngine", " ");
			WordHelper.SetTemplate(doc, word, "EngineVolume", " ");
			WordHelper.SetTemplate(doc, word, "EnginePower", " ");
			WordHelper.SetTemplate(doc, word, "EngineKind", " ");
			WordHelper.SetTemplate(doc, word, "Color", " ");
			WordHelper.SetTemplate(doc, word, "MaxWeight", " ");
			WordHelper.SetTemplate(doc, word, "MaxSpeed", " ");
			WordHelper.SetTemplate(doc, word, "Size", " ");
			WordHelper.SetTemplate(doc, word, "Owner1", " ");
			WordHelper.SetTemplate(doc, word, "OwnerAddress", " ");
			WordHelper.SetTemplate(doc, word, "PsmIssued", " ");
			WordHelper.SetTemplate(doc, word, "PsmIssueDate", " ");
			WordHelper.SetTemplate(doc, word, "Country", " ");
			WordHelper.SetTemplate(doc, word, "InspectorName", " ");
		}

		/// <summary>
		/// Prints only the special-marks part of its template. It fills SpecialMarks and its date
		/// line, blanks the car page, then passes page 2 to DeleteOrHidePage. Any failure is
		/// rethrown to the caller rather than shown.
		/// </summary>
		public static void PrintSpecialNotes(CarView item, bool removeCommas, string templatesType, bool addUtilizationTaxToSpecialMarks)
		{
			object doc = null;
			object word = null;

			try
			{
				// Any templatesType other than "2" goes through Word. For "2" nothing is printed,
				// and under WordHelper.IsService an exception is raised so the service caller sees
				// the failure.
				if (templatesType != "2")
				{
					doc = WordHelper.OpenWorkbook();
					word = WordHelper.GetDoc(PrintTypeConsts.PrintPSM_Aug2015, ref doc);

					WordHelper.SetTemplate(word, doc, "SpecialMarks", SpecialNotes(item, addUtilizationTaxToSpecialMarks));
					// The date line depends on item.SpecialNotes alone, not on the combined text,
					// so notes made only of utilization-tax text get an empty date. For day 5 the
					// text is a space, "5" in quotes, the month word from
					// DateHelper.GetStringMonth and the four-digit year followed by г.;
					// OperationDate.Value throws when the date is null, and the catch below wraps
					// that.
					if (!string.IsNullOrWhiteSpace(item.SpecialNotes))
					{
						WordHelper.SetTemplate(word, doc, "SpecialMarksDate", string.Format(" \"{0}\" {1} {2:yyyy}г.",
																		item.OperationDate.Value.Day,
																		DateHelper.GetStringMonth(item.OperationDate),
																		item.OperationDate));
					}
					else
					{
						WordHelper.SetTemplate(word, doc, "SpecialMarksDate", string.Empty);
					}

					// Blanks the car-page fields first, then asks WordHelper to delete or hide
					// page 2 of the document.
					ClearPsmCarPage(word, doc);
					WordHelper.DeleteOrHidePage(doc, 2, true);
				}
				else if (WordHelper.IsService) throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");		
			}
			catch (Exception ex)
			{
				// Only the original message is kept. The caught exception is not attached as
				// InnerException, so its type and stack do not reach the caller.
				throw new Exception("Ошибка при заполнении особых отметок " + ex.Message);
			}
			finally
			{
				// Release needs both handles. On the "2" path neither was opened, so nothing is
				// released.
				if (doc != null && word != null)
					WordHelper.ReleaseWord(doc, word);
			}
		}

		/// <summary>
		/// Appends the utilization-tax text after a space when the flag is set, the tax text is
		/// non-empty and the notes do not already contain "УТИЛИЗ" in any letter case. Example:
		/// notes "ABC" and tax text "T" give "ABC T". Null notes give " T", since C# concatenates
		/// null as empty.
		/// </summary>
		public static string SpecialNotes(CarView item, bool addUtilizationTaxToSpecialMarks)
		{
			string result = item.SpecialNotes;
			if (addUtilizationTaxToSpecialMarks && !string.IsNullOrEmpty(item.UtilizationTaxText) && (item.SpecialNotes == null || !item.SpecialNotes.ToUpper().Contains("УТИЛИЗ")))
				result = result + " " + item.UtilizationTaxText;
			return result;
		}

        /// <summary>
        /// Печать ПСМ для операций постановки и тех.осмотра
        /// </summary>
        /// <param name="item"></param>
        /// <param name="parent"></param>
        /// <param name="removeCommas"></param>
        /// <param name="isPrintChangeDateInPsm"></param>
        /// <param name="templatesType"></param>
        public static void PrintPsm(CarView item, CarOperation parent, int position, bool removeCommas, bool isPrintChangeDateInPsm, string templatesType)
        {
            // The Open Office path is rejected with a message before any Word object is created.
            if (templatesType == "2") { MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice); return; }

            object doc = null;
            object word = null;

            try
            {
                doc = WordHelper.OpenWorkbook();
                bool reportUnSupport = false;
                bool isPrintFactory = false;
                // Position selects one of seven templates, PrintPSM through PrintPSM6. Only
                // position 0 sets isPrintFactory, so only that template gets the vehicle, factory,
                // engine and owner block. The others get the numbers, plate, date, inspectorate
                // and notes. Any other position throws NotSupportedException after doc is opened;
                // the catch below shows it, and the finally block skips release because word is
                // still null.
                switch (position)
                {
                    case 0:
                        word = WordHelper.GetDoc(PrintTypeConsts.PrintPSM, ref doc);
                        reportUnSupport = true;
                        isPrintFactory = true;
                        break;
                    case 1:
                        word = WordHelper.GetDoc(PrintTypeConsts.PrintPSM1, ref doc);
                        reportUnSupport = true;
                        break;
                    case 2:
                        word = WordHelper.GetDoc(PrintTypeConsts.PrintPSM2, ref doc);
                        reportUnSupport = true;
                        break;
                    case 3:
                        word = WordHelper.GetDoc(PrintTypeConsts.PrintPSM3, ref doc);
                        reportUnSupport = true;
                        break;
                    case 4:
                        word = WordHelper.GetDoc(PrintTypeConsts.PrintPSM4, ref doc);
                        reportUnSupport = true;
                        break;
                    case 5:
                        word = WordHelper.GetDoc(PrintTypeConsts.PrintPSM5, ref doc);
                        reportUnSupport = true;
                        break;
                    case 6:
                        word = WordHelper.GetDoc(PrintTypeConsts.PrintPSM6, ref doc);
                        reportUnSupport = true;
                        break;
                    default:
                        throw new NotSupportedException(string.Format("Неподдерживаемый вид заполнения ПСМ: {0}", position));
                }
                if (templatesType == "2" && reportUnSupport) { MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice); return; }
                if (templatesType == "2" && word == null) return;

                // Each identifier field uses the item value first, then the parent operation, then
                // a single space. parent may be null here, and the ?. operators let the fallback
                // yield a space instead of throwing.
                WordHelper.SetTemplate(word, doc, "sw_ser", !string.IsNullOrWhiteSpace(item.SvrSerie) ? item.SvrSerie : !string.IsNullOrWhiteSpace(parent?.SvrSerie) ? parent?.SvrSerie : " ");
                // The number is left-padded to six digits, so 123 prints as "000123". An empty
                // ToString result, as a null nullable value gives, moves on to parent.SvrNumber.
                WordHelper.SetTemplate(word, doc, "sw_num", !string.IsNullOrWhiteSpace(item.SvrNumber.ToString()) ? item.SvrNumber.ToString().PadLeft(6, '0') : !string.IsNullOrWhiteSpace((parent != null ? parent?.SvrNumber.ToString() : null)) ? parent?.SvrNumber.ToString().PadLeft(6, '0') : " ");

                // The region is padded to two digits, so 7 prints as "07". The fallback reads
                // parent.GrzCode, not a region property.
                WordHelper.SetTemplate(word, doc, "gosnum_reg", !string.IsNullOrWhiteSpace(item.GrzRegion.ToString()) ? item.GrzRegion.ToString().PadLeft(2, '0') : !string.IsNullOrWhiteSpace((parent != null ? parent?.GrzCode.ToString() : null)) ? parent?.GrzCode.ToString().PadLeft(2, '0') : " ");
                WordHelper.SetTemplate(word, doc, "gosnum_ser", !string.IsNullOrWhiteSpace(item.GrzSerie) ? item.GrzSerie : !string.IsNullOrWhiteSpace(parent?.GrzSerie) ? parent?.GrzSerie : " ");
                // Plate numbers are padded to four digits, so 45 prints as "0045".
                WordHelper.SetTemplate(word, doc, "gosnum_num", !string.IsNullOrWhiteSpace(item.GrzNumber.ToString()) ? item.GrzNumber.ToString().PadLeft(4, '0') : !string.IsNullOrWhiteSpace((parent != null ? parent?.GrzNumber.ToString() : null)) ? parent?.GrzNumber.ToString().PadLeft(4, '0') : " ");


                // The flag chooses OperationDate over RegistrationDate for reg_date. A null date
                // formats as an empty string, because string.Format prints null arguments as
                // nothing.
                if (isPrintChangeDateInPsm)
                {
                    WordHelper.SetTemplate(word, doc, "reg_date", string.Format("{0:dd.MM.yyyy}", item.OperationDate));
                }
                else
                {
                    WordHelper.SetTemplate(word, doc, "reg_date", string.Format("{0:dd.MM.yyyy}", item.RegistrationDate));
                }
                WordHelper.SetTemplate(word, doc, "insp_name", item.Inspectorate, 40, -1, true);

                WordHelper.SetTemplate(word, doc, "spec_indicator", item.SpecialNotes);
                if (isPrintFactory)
                {
                    // Car name and mark are joined with a space, then split by ReportHelper with
                    // limit 25. The leading part goes to name_car and the remainder to name_car2.
                    WordHelper.SetTemplate(word, doc, "name_car", ReportHelper.GetFirstTillWhitespace(string.Concat(item.CarName, " ", item.Mark), 25),25, -1, true);
                    WordHelper.SetTemplate(word, doc, "name_car2", ReportHelper.GetRestFromWhitespace(string.Concat(item.CarName, " ", item.Mark), 25,0), 50, -1, true);
                    WordHelper.SetTemplate(word, doc, "zavod_name", ReportHelper.GetFirstTillWhitespace(item.OriginFactoryName, 25));
                    WordHelper.SetTemplate(word, doc, "zavod_name2", ReportHelper.GetRestFromWhitespace(item.OriginFactoryName, 25), 40, -1, true);
                    WordHelper.SetTemplate(word, doc, "zavod_address", ReportHelper.RemoveCommas(item.OriginFactoryAddress, removeCommas), 30, -1, true);
                    WordHelper.SetTemplate(word, doc, "cert_number", item.CertificateNumber, 20, -1, true);
                    // A missing certificate date prints as a single space rather than an empty
                    // field.
                    WordHelper.SetTemplate(word, doc, "cert_date", item.CertificateIssueDate.HasValue ? string.Format("{0:dd.MM.yyyy}", item.CertificateIssueDate) : " ");
                    WordHelper.SetTemplate(word, doc, "cert_issued", item.CertificateIssued, 40, -1, true);
                    WordHelper.SetTemplate(word, doc, "output_year", item.IssueYear.ToString());
                    WordHelper.SetTemplate(word, doc, "zavod_num", item.WorkNumberText);
                    WordHelper.SetTemplate(word, doc, "engine_num", item.EngineNumberText, 25, -1, true);
                    WordHelper.SetTemplate(word, doc, "kpp_num", item.TransmissionNumberText);
                    WordHelper.SetTemplate(word, doc, "most1", item.AllAxleNumbersText?.ToUpper());
                    WordHelper.SetTemplate(word, doc, "color", item.Color?.ToUpper());
                    WordHelper.SetTemplate(word, doc, "mover_type", item.MoverType);
                    // Power prints in kW and then in LS, each to two decimals, with six spaces
                    // before the bracket. For example 100 and 135.96 print as "100.00
                    // (135.96)", and the decimal separator follows the current culture.
                    WordHelper.SetTemplate(word, doc, "power", string.Format("{0:0.00}      ({1:0.00})", item.EnginePowerKWRounded, item.EnginePowerLSRounded));
                    WordHelper.SetTemplate(word, doc, "mass", item.Mass.ToString());
                    WordHelper.SetTemplate(word, doc, "speed", item.MaxSpeed.ToString());
                    WordHelper.SetTemplate(word, doc, "gabarit", item.Dimensions);
                    // The owner name is split with limit 10. The remainder goes to owner_name1,
                    // which carries its own length limit of 25.
                    WordHelper.SetTemplate(word, doc, "owner_name", ReportHelper.GetFirstTillWhitespace(item.PersonName, 10));
                    WordHelper.SetTemplate(word, doc, "owner_name1", ReportHelper.GetRestFromWhitespace(item.PersonName, 10), 25, -1, true);
                    WordHelper.SetTemplate(word, doc, "owner_address", ReportHelper.RemoveCommas(item.PersonAddress, removeCommas), 40, -1, true);
                    // tp_issue_date always uses OperationDate, whatever isPrintChangeDateInPsm
                    // says.
                    WordHelper.SetTemplate(word, doc, "tp_issue_date", string.Format("{0:dd.MM.yyyy}", item.OperationDate));
                }
            }
            catch (Exception ex)
            {
                // Every error, including an unsupported position, is shown to the user and
                // swallowed, so the caller cannot tell that printing failed.
                MdiManager.ShowMessage("Ошибка при заполнении ПСМ.", ex);
            }
            finally
            {
                if (doc != null && word != null)
                    WordHelper.ReleaseWord(doc, word);
            }
        }

        /// <summary>
        /// Печать свидетельства на агрегат
        /// </summary>
        /// <param name="item"></param>
        /// <param name="operationSpecialDocumentPurposeId"></param>
        /// <param name="removeCommas"></param>
        public static void PrintAggregateCertificate(CarView item, CarOperation parent, long operationSpecialDocumentPurposeId, string inspectorateLongPrintName, string inspectorInitialsName, bool removeCommas, string templatesType)
        {
            // Unlike PrintPsm, the "2" path still loads the template here. It stops only when
            // GetDoc returns null, and under WordHelper.IsService it throws instead of returning
            // silently.
            object doc = null;
            object word = null;

            try
            {
                doc = WordHelper.OpenWorkbook();
                word = WordHelper.GetDoc(PrintTypeConsts.PrintAggregate, ref doc);

                if (templatesType == "2" && word == null)
                {
                    if (WordHelper.IsService) throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    else return;
                }

                WordHelper.SetTemplate(word, doc, "INSP_NAME", inspectorateLongPrintName);
                
                string agregat = null;

                // The purpose id picks the component line from parent. For example, Engine with
                // EngineNumber "X1" gives "Двигатель №X1". An unknown id throws
                // NotSupportedException into the catch below. parent is dereferenced in every
                // branch and in the fields that follow.
                if (operationSpecialDocumentPurposeId == OperationSpecialDocumentPurposeConsts.MainAxle)
                {
                    agregat = "Основной мост №" + parent.MainAxleNumber;
                }
                else if (operationSpecialDocumentPurposeId == OperationSpecialDocumentPurposeConsts.OtherAxles)
                {
                    agregat = "Дополнительный мост №" + parent.OtherAxleNumbers;
                }
                else if (operationSpecialDocumentPurposeId == OperationSpecialDocumentPurposeConsts.Transmission)
                {
                    agregat = "Коробка передач №" + parent.TransmissionNumber;
                }
                else if (operationSpecialDocumentPurposeId == OperationSpecialDocumentPurposeConsts.Engine)
                {
                    agregat = "Двигатель №" + parent.EngineNumber;
                }
                else if (operationSpecialDocumentPurposeId == OperationSpecialDocumentPurposeConsts.Work)
                {
                    agregat = "Рама №" + parent.WorkNumber;
                }
                else
                {
                    throw new NotSupportedException(string.Format("Неподдерживаемый тип агрегата: {0}", operationSpecialDocumentPurposeId));
                }

                WordHelper.SetTemplate(word, doc, "AGREGAT", agregat);
                WordHelper.SetTemplate(word, doc, "CAR_NAME_MARK", ReportHelper.GetFirstTillWhitespace(string.Concat(item.CarName, " ", item.Mark), 30));
                // The plate reads number, series and code separated by spaces; 45, "АВ", 7 gives
                // "0045 АВ 7". Unlike PrintPsm, the code is not padded. A null GrzNumber leaves
                // the string starting with a space.
                WordHelper.SetTemplate(word, doc, "GOSNUM", parent.GrzNumber?.ToString().PadLeft(4, '0')+ " " + parent.GrzSerie + " " + parent.GrzCode.ToString());
                // Missing frame, engine, gearbox and main-axle numbers print the fixed text "Номер
                // отсутствует" instead of a blank.
                WordHelper.SetTemplate(word, doc, "ZAVOD_NUM", parent.WorkNumber??"Номер отсутствует");
                WordHelper.SetTemplate(word, doc, "OUTPUT_YEAR", item.IssueYear.ToString());
                WordHelper.SetTemplate(word, doc, "ENGINE_NUM", parent.EngineNumber??"Номер отсутствует");
                WordHelper.SetTemplate(word, doc, "KPP_NUM", parent.TransmissionNumber ?? "Номер отсутствует");
                WordHelper.SetTemplate(word, doc, "COLOR", parent.Color);
                WordHelper.SetTemplate(word, doc, "MOST1", parent.MainAxleNumber ?? "Номер отсутствует");
                WordHelper.SetTemplate(word, doc, "SW_SER", parent.SvrSerie);
                // A null SvrNumber passes null to SetTemplate, because ?. ends the chain before
                // PadLeft.
                WordHelper.SetTemplate(word, doc, "SW_NUM", parent.SvrNumber?.ToString().PadLeft(6, '0'));
                // SW_KEM: the issuer text, followed by the issue date when it is set, formatted
                // with a leading space and a trailing "г.".
                WordHelper.SetTemplate(word, doc, "SW_KEM", ReportHelper.GetFirstTillWhitespace(parent.SvrIssue, 80) + (parent.SvrIssueDate != null ? string.Format("{0: dd.MM.yyyy} г.", parent.SvrIssueDate) : string.Empty), 50, -1, true);
                // Owner name and address are joined with ", " and split with limit 50. The head
                // goes to OWNER_NAME and the rest to OWNER_NAME1; the whole string is built once
                // for each call.
                WordHelper.SetTemplate(word, doc, "OWNER_NAME", ReportHelper.GetFirstTillWhitespace(string.Concat(item.PersonName, ", ", ReportHelper.RemoveCommas(item.PersonAddress, removeCommas)), 50));
                WordHelper.SetTemplate(word, doc, "OWNER_NAME1", ReportHelper.GetRestFromWhitespace(string.Concat(item.PersonName, ", ", ReportHelper.RemoveCommas(item.PersonAddress, removeCommas)), 50));
                WordHelper.SetTemplate(word, doc, "INSPECTOR", inspectorInitialsName);
                // Both date groups, 1 and 2, come from OperationDate, with the year in two digits.
                // The month uses OperationDate.Value, so a null date throws into the catch.
                WordHelper.SetTemplate(word, doc, "DAY1", string.Format("{0:dd}",item.OperationDate));
                WordHelper.SetTemplate(word, doc, "MONTH1", MonthHelper.GetMonth(item.OperationDate.Value.Month));
                WordHelper.SetTemplate(word, doc, "YEAR1", string.Format("{0:yy}", item.OperationDate));
                WordHelper.SetTemplate(word, doc, "DAY2", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(word, doc, "MONTH2", MonthHelper.GetMonth(item.OperationDate.Value.Month));
                WordHelper.SetTemplate(word, doc, "YEAR2", string.Format("{0:yy}", item.OperationDate));
            }
            catch (Exception ex)
            {
                // Interactive runs show the error and return. Under WordHelper.IsService it is
                // rethrown with the original message appended directly, with no separator.
                if (!WordHelper.IsService) MdiManager.ShowMessage("Ошибка при заполнении свидетельства на агрегат.", ex);
                else throw new Exception("Ошибка при заполнении свидетельства на агрегат." + ex.Message);
            }
            finally
            {
                if (doc != null && word != null)
                    WordHelper.ReleaseWord(doc, word);
            }
        }

		/// <summary>
		/// Fills the inspection coupon from the car's plate and the checkup's special marks, using
		/// the current inspectorate's print name. The Open Office path is refused with a message
		/// before any workbook is opened.
		/// </summary>
		public static void PrintCheckup(CheckupRegisteredCarOperation item, CarView carView, string templatesType)
		{
			if (templatesType == "2")
			{
				MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice);
				return;
			}

			object doc = null;
			object word = null;

			try
			{
				doc = WordHelper.OpenWorkbook();
				word = WordHelper.GetDoc(PrintTypeConsts.PrintTO, ref doc);
				if (templatesType == "2" && word == null) return;

				WordHelper.SetTemplate(word, doc, "mark_and_mod", carView.Mark);
				// "0000" pads the plate number to four digits and the region is padded to two.
				// Number 45, series "АВ" and region 7 give "0045 АВ 07".
				WordHelper.SetTemplate(word, doc, "gosnum", string.Format("{0:0000} {1} {2}", carView.GrzNumber, carView.GrzSerie, carView.GrzRegion.ToString().PadLeft(2, '0')));
				// Special marks are split with limit 40 across note and note1. An empty part is
				// replaced by a single space; each helper is evaluated twice, once to test and
				// once to write.
				WordHelper.SetTemplate(word, doc, "note", !string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(item.SpecialMarks, 40)) ? ReportHelper.GetFirstTillWhitespace(item.SpecialMarks, 40): " ");
				WordHelper.SetTemplate(word, doc, "note1", !string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(item.SpecialMarks, 40)) ? ReportHelper.GetRestFromWhitespace(item.SpecialMarks, 40): " ");
				// The inspectorate name comes from Current.Inspectorate, not from the car record
				// as in PrintPsm.
				WordHelper.SetTemplate(word, doc, "insp_name", Current.Inspectorate.LongPrintName, 50, -1, true);
				// The plate parts are written again as separate fields, with the same padding as
				// the combined gosnum field.
				WordHelper.SetTemplate(word, doc, "num", string.Format("{0:0000}", carView.GrzNumber));
				WordHelper.SetTemplate(word, doc, "serie", carView.GrzSerie.ToString());
				WordHelper.SetTemplate(word, doc, "reg", carView.GrzRegion.ToString().PadLeft(2, '0'));
			}
			catch (Exception ex)
			{
				// Errors are shown to the user and swallowed; the finally block still releases the
				// handles if both were created.
				MdiManager.ShowMessage("Ошибка при заполнении талона ТО.", ex);
			}
			finally
			{
				if (doc != null && word != null)
					WordHelper.ReleaseWord(doc, word);
			}
		}
	}
}
