/*
 * Exports a list of vehicle registration records to an XML file and then to Excel registers, split
 * into individual owners and organizations. PrintReportImnsXml picks the output folder and base
 * file name and builds the XML in memory: a "Файл" root with sender details, then one "Документ"
 * element per car holding vehicle and owner data. After saving it, it calls
 * PrintExcelReportImnsXml once for the IsPhysical subset and once for the rest, each into its own
 * subfolder. Every written path is appended to the optional listFilesToZip. The file counter is
 * returned so the caller can carry it into the next export.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using ApplicationException = System.ApplicationException;
using Excel = Microsoft.Office.Interop.Excel;
using Application = System.Windows.Forms.Application;
using Keys = System.Windows.Input.Key;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.DAL.Registration;
using DevExpress.XtraEditors;
using IS.DaldeNia.Platform.Core.Data;
using System.Xml;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
	public static partial class CarReportManager
	{
		/// <summary>
		/// печать выписки список авто .xml файлов
		/// </summary>
		public static int PrintReportImnsXml(List<CarImnsView> carList, string folder, bool archive, bool volume, bool trailers, Imns imns, bool useGuid, byte currentRegionCode, string inspectorateName, string inspectorateAddress, string inspectorateINN, string inspectorateKPP, string inspectorateOGRN,
											 string inspectorateBossPost, string inspectorateBossName, string inspectorPost, string inspectorSurname, string inspectorFirstname,
											 string inspectorMiddlename, string imnsFileName, int imnsFileNumber, bool imnsMoverType,string templatesType,
											 List<string> listFilesToZip = null, string resultFileName = null)
		{
			// With no folder given, output goes under the executable's Temp folder in
			// year/month/day subfolders. Backslashes are turned into forward slashes, and Windows
			// accepts either separator.
			if (string.IsNullOrWhiteSpace(folder))
			{
				string exeFolder = Application.StartupPath.Replace("\\", "/");
				folder = string.Format("{0}/Temp", exeFolder);
                folder = string.Format("{0}/{1:yyyy}/{1:MM}/{1:dd}", folder, DateTime.Now);
			}

			// KPP is built into the default file name, the file id and every document id, so
			// surrounding spaces are trimmed first; a null KPP throws here.
			inspectorateKPP = inspectorateKPP.Trim();

			if (!Directory.Exists(folder))
			{
				Directory.CreateDirectory(folder);
			}

			string guidString = string.Empty;

			if (useGuid)
			{
				Guid guid = Guid.NewGuid();
				guidString = guid.ToString();
			}

			// One timestamp is used for the file name, the dated folder, the file id and every
			// ДатаДок, so they all agree within one export.
			DateTime docDate = DateTime.Now;
			string docDateStr = string.Format("{0:dd.MM.yyyy}", docDate);

			try
			{
				// The name is chosen in this order: an explicit resultFileName, then the
				// imnsFileName template, then a built-in pattern; no extension is added until the
				// files are saved.
				string fileName = null;
				if (!string.IsNullOrWhiteSpace(resultFileName))
				{
					fileName = resultFileName;
				}
				else if (!string.IsNullOrWhiteSpace(imnsFileName))
				{
					fileName = imnsFileName;

					if (useGuid)
					{
						// With useGuid the {НОМЕР} placeholder takes the new GUID; otherwise it
						// takes the counter padded to two digits, so 3 gives "03" and 123 stays
						// "123".
						fileName = fileName.Replace("{НОМЕР}", string.Format("{0}", guidString));
					}
					else
					{
						fileName = fileName.Replace("{НОМЕР}", string.Format("{0:00}", imnsFileNumber));
					}

					// {ГОД} becomes only the last digit of the year, so a year ending in 7 gives
					// "7".
					fileName = fileName.Replace("{ГОД}", string.Format("{0:0}", docDate.Year.ToString().Last()));
				}
				else
				{
					if (useGuid)
					{
						fileName = string.Format("VO_AVTOTS_{0}_{1}_{2}_{3:yyyyMMdd}_{4}", imns.ImnsCode, inspectorateINN, inspectorateKPP, docDate, guidString);
					}
					else
					{
						fileName = string.Format("VO_MLSD_{0}_{1}_{2}_{3:yyyyMMdd}_{4:00}", imns.ImnsCode, inspectorateINN, inspectorateKPP, docDate, imnsFileNumber);
						// The counter is advanced only on this default, non-GUID path. Template
						// and explicit names return it unchanged, even though a template can
						// consume it in {НОМЕР}.
						imnsFileNumber++;
					}
				}

				if (string.IsNullOrWhiteSpace(fileName))
				{
					throw new ApplicationException("Пустое имя файла экспорта в ФНС. Исправьте имя файла в Опциях.");
				}

				// Files go into a dd.MM.yyyy subfolder of the chosen folder, so the default
				// location ends up nested twice by date.
				string datedFolderName = folder + "\\" + docDateStr;
				string file = datedFolderName + "\\" + fileName;

				// An empty car list writes nothing and creates no dated folder, but the counter
				// may already have been advanced above.
				if (carList.Count > 0)
				{
					Directory.CreateDirectory(datedFolderName);

					// The file id is INN, "**", KPP, then the timestamp as yyyyMMddHHmmss digits.
					// Two exports in the same second with the same INN and KPP get the same id.
					string idPrintForm = string.Format("{0}**{1}{2:0000}{3:00}{4:00}{5:00}{6:00}{7:00}", inspectorateINN, inspectorateKPP, docDate.Year, docDate.Month, docDate.Day, docDate.Hour, docDate.Minute, docDate.Second);
					string printType = "АВТОТС";

					try
					{
						var document = new XmlDocument();

						// XmlDocument.Save writes the file in the encoding named in this
						// declaration, so the output is windows-1251 and not UTF-8.
						var dec = document.CreateXmlDeclaration("1.0", "windows-1251", null);
						document.AppendChild(dec);

						var rootNode = document.CreateElement("Файл");
						document.AppendChild(rootNode);


						rootNode.Attributes.Append(CreateAttribute(document, "ИдФайл", idPrintForm));
						// The receiver code is left-padded with zeros to at least three
						// characters, so "5" becomes "005".
						rootNode.Attributes.Append(CreateAttribute(document, "ИдПол", imns.ImnsCode.PadLeft(3, '0')));
						rootNode.Attributes.Append(CreateAttribute(document, "ТипИнф", printType));
						// КолДок is the number of cars; the loop below writes exactly one Документ
						// for each of them.
						rootNode.Attributes.Append(CreateAttribute(document, "КолДок", carList.Count.ToString()));
						rootNode.Attributes.Append(CreateAttribute(document, "ВерсПрог", "версия 3.0.5"));


						var newCategory = document.CreateElement("СвОргРег");
						rootNode.AppendChild(newCategory);

						newCategory.Attributes.Append(CreateAttribute(document, "НаимОтпр", inspectorateName));
						newCategory.Attributes.Append(CreateAttribute(document, "ОГРНОтпр", inspectorateOGRN));


						string addr = null;
						try
						{
							// The parsed address is rebuilt as ten comma-separated parts, with the
							// region code formatted to two digits. If parsing throws, the raw
							// address string is written instead.
							Address adr = Address.ParseAddressString(inspectorateAddress);
							addr = string.Format("{0},{1},{2:00},{3},{4},{5},{6},{7},{8},{9}", "643", adr.ZipCode, currentRegionCode, adr.RegionDistrict, adr.City, adr.Village, adr.Street, adr.HouseNumber, adr.Building, adr.ApartmentNumber);
						}
						catch
						{
							addr = inspectorateAddress;
						}

						newCategory.Attributes.Append(CreateAttribute(document, "АдрОтпр", addr));
						newCategory.Attributes.Append(CreateAttribute(document, "ТелОтпр", String.Empty));
						newCategory.Attributes.Append(CreateAttribute(document, "ФаксОтпр", String.Empty));
						newCategory.Attributes.Append(CreateAttribute(document, "ДолжнОтпр", inspectorPost));
						newCategory.Attributes.Append(CreateAttribute(document, "ФИООтпр", string.Format("{0},{1},{2}", inspectorSurname, inspectorFirstname, inspectorMiddlename)));
						newCategory.Attributes.Append(CreateAttribute(document, "ТелРук", String.Empty));
						newCategory.Attributes.Append(CreateAttribute(document, "ФаксРук", String.Empty));

						// The boss is used only when post and name are both given and the name
						// splits on spaces into more than two parts. Otherwise ДолжнРук and ФИОРук
						// fall back to the inspector's own post and name.
						if (!string.IsNullOrWhiteSpace(inspectorateBossPost) && !string.IsNullOrWhiteSpace(inspectorateBossName) && inspectorateBossName.Split(new[] { ' ' }).Length > 2)
						{
							string[] inspectorBossName = inspectorateBossName.Split(new[] { ' ' });
							newCategory.Attributes.Append(CreateAttribute(document, "ДолжнРук", inspectorateBossPost));

							if (inspectorBossName.Length > 1)
							{
								var sur = inspectorBossName[0];
								var fir = inspectorBossName[1];
								var mid = "";

								// Every part after the second is joined into the middle name, so
								// "A B C D" becomes "A,B,C D".
								if (inspectorBossName.Length > 2)
								{
									for (int i = 2; i < inspectorBossName.Length; i++)
									{
										mid = mid + " " + inspectorBossName[i];
									}
								}
								mid = mid.Trim();

								newCategory.Attributes.Append(CreateAttribute(document, "ФИОРук", string.Format("{0},{1},{2}", sur, fir, mid))); 
							}
							else
							{
								newCategory.Attributes.Append(CreateAttribute(document, "ФИОРук", inspectorateBossName));
							}
						}
						else
						{
							newCategory.Attributes.Append(CreateAttribute(document, "ДолжнРук", inspectorPost));
							newCategory.Attributes.Append(CreateAttribute(document, "ФИОРук", string.Format("{0},{1},{2}", inspectorSurname, inspectorFirstname, inspectorMiddlename)));
						}


						foreach (CarImnsView dr in carList)
						{
							var newCategory1 = document.CreateElement("Документ");
							rootNode.AppendChild(newCategory1);

							// The document id is INN, "**", KPP, then the car's Number cast to
							// long and padded to 12 digits; 345 becomes "000000000345".
							newCategory1.Attributes.Append(CreateAttribute(document, "ИдДок", string.Format("{0}**{1}{2}", inspectorateINN, inspectorateKPP, ((long)dr.Number).ToString().PadLeft(12, '0'))));
							newCategory1.Attributes.Append(CreateAttribute(document, "ДатаДок", string.Format("{0:dd.MM.yyyy}", docDate)));

							var newCategory2 = document.CreateElement("СведТС");
							newCategory1.AppendChild(newCategory2);



							newCategory2.Attributes.Append(CreateAttribute(document, "ЗаводНомер", dr.WorkNumberText.Left(25)));
							newCategory2.Attributes.Append(CreateAttribute(document, "ВидТран", dr.CarType));
							newCategory2.Attributes.Append(CreateAttribute(document, "ГодИзгТран", dr.IssueYear.ToString()));
							newCategory2.Attributes.Append(CreateAttribute(document, "ТипТран", dr.CarName.Left(25)));
							// When trailers is set, a trailer is labelled "ПРИЦЕП". Otherwise
							// imnsMoverType chooses between MoverTypeName and Category.
							newCategory2.Attributes.Append(CreateAttribute(document, "НазнТран", trailers && dr.IsTrailer ? "ПРИЦЕП" : (imnsMoverType ? dr.MoverTypeName : dr.Category) ));
							newCategory2.Attributes.Append(CreateAttribute(document, "МаркТран", dr.Mark.Left(25)));
							// A trailer, when trailers is set, is written as 1. When volume is
							// set, a missing or zero volume is also written as 1, and any other
							// missing volume as 0. The value uses two decimals with a dot even in
							// comma cultures, so 1.6 becomes "1.60".
							newCategory2.Attributes.Append(CreateAttribute(document, "ОбъемДвиг", string.Format("{0:#0.00}", trailers && dr.IsTrailer ? 1 : ( volume && (dr.EngineVolume ?? 0) == 0 ? 1 : dr.EngineVolume ?? 0)).Replace(',', '.')));
							newCategory2.Attributes.Append(CreateAttribute(document, "НомерДвиг", dr.EngineNumberText.Left(16)));
							// The KW and LS power values are formatted the same way and joined by
							// a comma, with nulls written as 0. A trailer under the trailers flag
							// gives "1.00,1.00".
							newCategory2.Attributes.Append(CreateAttribute(document, "МощДвиг", string.Format("{0},{1}", string.Format("{0:#0.00}", trailers && dr.IsTrailer ? 1 : ( dr.EnginePowerKW ?? 0)).Replace(',', '.'), string.Format("{0:#0.00}", trailers && dr.IsTrailer ? 1 : (dr.EnginePowerLS ?? 0)).Replace(',', '.'))));

							// The theft attributes appear only when a stealing date exists, and
							// they pair that date with the return date text.
							if (dr.StealingDate.HasValue)
							{
								newCategory2.Attributes.Append(CreateAttribute(document, "СведУгон", "1"));
								newCategory2.Attributes.Append(CreateAttribute(document, "ДатаУгон", string.Format("{0},{1}", dr.StealingDateText, dr.ReturnDateText))); 
							}

							newCategory2.Attributes.Append(CreateAttribute(document, "НаимДокРег", "СВИДЕТЕЛЬСТВО О РЕГИСТРАЦИИ"));
							newCategory2.Attributes.Append(CreateAttribute(document, "ДокРег", string.Format("590,{0}", dr.IssuedSvr)));
							newCategory2.Attributes.Append(CreateAttribute(document, "ДатаДокРег", dr.SvrIssueDateText));
							newCategory2.Attributes.Append(CreateAttribute(document, "РегЗнак", dr.IssuedGrz));

							// For operation type 14 the operation date is written as ДатаСнРег
							// next to the registration date; every other type gets the
							// registration date only.
							if (dr.OperationType_Id == 14)
							{
								newCategory2.Attributes.Append(CreateAttribute(document, "ДатаРег", dr.RegistrationDateText));
								newCategory2.Attributes.Append(CreateAttribute(document, "ДатаСнРег", dr.OperationDateText));
							}
							else
							{
								newCategory2.Attributes.Append(CreateAttribute(document, "ДатаРег", dr.RegistrationDateText));
							}

							var newCategory3 = document.CreateElement("СведВладТС");
							newCategory1.AppendChild(newCategory3);

							// Individuals and organizations get different attribute sets. The same
							// IsPhysical flag later decides which Excel register a car goes to.
							if (dr.IsPhysical)
							{
								newCategory3.Attributes.Append(CreateAttribute(document, "ФИОФЛ", string.Format("{0},{1},{2}", dr.Surname, dr.Firstname, dr.Middlename)));
                                // ИННФЛ, ОГРН and ИННКПП are written only when their source values
                                // are non-empty. ИННКПП needs just one of INN or KPP, and the
                                // empty side stays blank around the comma.
                                if (!string.IsNullOrEmpty(dr.Inn)) { newCategory3.Attributes.Append(CreateAttribute(document, "ИННФЛ", dr.Inn)); }
								newCategory3.Attributes.Append(CreateAttribute(document, "ДатаРожд", dr.BirthDateText));
								newCategory3.Attributes.Append(CreateAttribute(document, "МестоРожд", dr.BirthPlace.Left(128)));
								// A missing sex value is written as "1", like true; only false
								// gives "2".
								newCategory3.Attributes.Append(CreateAttribute(document, "Пол", !dr.Sex.HasValue || dr.Sex.Value ? "1" : "2"));
								newCategory3.Attributes.Append(CreateAttribute(document, "АдрМЖ", dr.PersonImnsAddress.Left(128)));
								newCategory3.Attributes.Append(CreateAttribute(document, "Гражд", string.Format("{0:000}", dr.CitizenshipCode)));
								newCategory3.Attributes.Append(CreateAttribute(document, "УдЛичн", string.Format("{0},{1}", dr.IdentityDocumentTypeCode, dr.IdentityDocumentNumber)));
								newCategory3.Attributes.Append(CreateAttribute(document, "ДатаУдЛичн", string.Format("{0},{1}", dr.IdentityDocumentIssueDateText, dr.IdentityDocumentIssued)));
								newCategory3.Attributes.Append(CreateAttribute(document, "ДоляСобст", "1.0"));
							}
							else
							{
								newCategory3.Attributes.Append(CreateAttribute(document, "НаимВладЮЛ", dr.PersonName));
                                if (!string.IsNullOrEmpty(dr.OgrnText)) { newCategory3.Attributes.Append(CreateAttribute(document, "ОГРН", dr.OgrnText)); }
                                if (!string.IsNullOrEmpty(dr.InnText) || !string.IsNullOrEmpty(dr.KppText)) { newCategory3.Attributes.Append(CreateAttribute(document, "ИННКПП", string.Format("{0},{1}", dr.InnText, dr.KppText))); }
								newCategory3.Attributes.Append(CreateAttribute(document, "АдрМН", dr.PersonImnsAddress));
							}
						}

						// The XML is saved before any Excel work, so a failure in the registers
						// still leaves the XML on disk and already added to listFilesToZip.
						document.Save(file + ".xml");
						if (listFilesToZip != null)
						{
							listFilesToZip.Add(file + ".xml");
						}
					}
					catch (Exception exc)
					{
						// Errors while building or saving the XML are wrapped with an XML-specific
						// message, then wrapped again by the outer catch.
						throw new ApplicationException("Ошибка при формировании файла .xml", exc);
					}


					// The two subfolders hold the individual and organization registers; doubled
					// backslashes in the joined path are collapsed to one.
					string archiveFolder = (datedFolderName + "\\ФЛ").Replace("\\\\", "\\");
					string archiveFolder2 = (datedFolderName + "\\ЮЛ").Replace("\\\\", "\\");

					if (carList.Where(x => x.IsPhysical).Count() > 0)
					{
						// Each register is saved in its subfolder under the same base name as the
						// XML file, with .xls added.
						PrintExcelReportImnsXml(carList.Where(x => x.IsPhysical).ToList(), archiveFolder + "\\" + fileName,
												 archiveFolder, inspectorateINN, inspectorateKPP, templatesType, listFilesToZip);
					}

					if (carList.Where(x => !x.IsPhysical).Count() > 0)
					{
						PrintExcelReportImnsXml(carList.Where(x => !x.IsPhysical).ToList(), archiveFolder2 + "\\" + fileName,
												 archiveFolder2, inspectorateINN, inspectorateKPP, templatesType, listFilesToZip);
					}
				}

				// The caller should pass this value into the next export so the default numbered
				// names keep increasing.
				return imnsFileNumber;
			}
			catch (Exception exc)
			{
				throw new ApplicationException("Ошибка при экспорте ФЛ.", exc);
			}
		}


		private static void PrintExcelReportImnsXml(List<CarImnsView> carList, string fileName, string folderPath,
												   string inspectorateINN, string inspectorateKPP, string templatesType, List<string> listFilesToZip = null)
		{
			// KPP is trimmed again because this method writes it straight into a header cell.
			inspectorateKPP = inspectorateKPP.Trim();

            // Template type "2" is not supported here. In service mode that is an exception;
            // otherwise the user sees a warning and no .xls is written.
            if (templatesType == "2")
            {
                if (ExcelHelper.IsService)
                {
					throw new Exception(PrintTypeConsts.UnsupportedOpenOffice);
				}
				else
				{
					MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice, "Внимание!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
					return;
				}
			}

			object excel = null;
			object workBook = null;

			try
			{
				Directory.CreateDirectory(folderPath);

				object workSheet = null;
				object existingReferenceStyle = null;

				excel = ExcelHelper.OpenWorkbook();

				if (excel != null)
				{
					// The current reference style is saved here and restored after the save, so
					// the user's Excel setting stays as it was.
					existingReferenceStyle = ((Excel.Application)excel).ReferenceStyle;
				}

				workBook = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterImns, ref excel, true);

				if (templatesType == "2" && workBook == null)
				{
					if (ExcelHelper.IsService)
					{
						throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
					}
					else
					{
						return;
					}
				}

				workSheet = ExcelHelper.GetSheet(workBook, 1);

				// The INN and KPP go into the header cells at row 1, columns 4 and 6, of the first
				// sheet of the template.
				ExcelHelper.SetCell(workSheet, 1, 4, inspectorateINN);
				ExcelHelper.SetCell(workSheet, 1, 6, inspectorateKPP);

				// All rows are filled into one 2D array and written in a single SetCellValues
				// call, not cell by cell.
				object[,] values = new object[carList.Count, 6];

				for (int i = 0; i < carList.Count; i++)
				{
					CarImnsView cr = carList[i];

					values[i, 0] = i + 1;
					values[i, 1] = cr.Mark;
					values[i, 2] = cr.EngineNumber;
					values[i, 3] = cr.IssuedGrz;
					values[i, 4] = string.Concat(cr.PersonName, (cr.Ogrn != null ? ", " + cr.Ogrn : string.Empty));
					// The leading apostrophe makes Excel store the INN as text, so leading zeros
					// stay.
					values[i, 5] = string.Concat("'", cr.Inn, (cr.Kpp != null ? ", " + cr.Kpp : string.Empty));
				}

				// Data fills rows 7 to count+6 in columns 1–6. With 3 cars that is rows 7–9, and
				// the signature captions below go to rows 12 and 14.
				ExcelHelper.SetCellValues(workSheet, 7, 1, carList.Count + 7 - 1, 6, values);
				ExcelHelper.MakeTableAtRange(workSheet, 7, 1, carList.Count + 7 - 1, 6, false, true);

				ExcelHelper.SetCell(workSheet, carList.Count + 7 - 1 + 3, 5, "Подпись и ФИО Долж.лица органа регистрации");
				ExcelHelper.SetCell(workSheet, carList.Count + 7 - 1 + 3, 6, "Дата (день,месяц, год)");

				ExcelHelper.SetCell(workSheet, carList.Count + 7 - 1 + 5, 5, "Подпись и ФИО Долж.лица НО");
				ExcelHelper.SetCell(workSheet, carList.Count + 7 - 1 + 5, 6, "Дата (день,месяц, год)");

				if (templatesType != "2")
				{
					((Excel.Workbook)workBook).SaveCopyAs(fileName + ".xls");
				}

				if (existingReferenceStyle != null)
				{
					((Excel.Application)excel).ReferenceStyle = (Excel.XlReferenceStyle)existingReferenceStyle;
				}

				if (listFilesToZip != null)
				{
					listFilesToZip.Add(fileName + ".xls");
				}
			}
			catch (Exception exc)
			{
				throw new ApplicationException("Ошибка при формировании файла .xls", exc);
			}
			finally
			{
				// Excel and the workbook are released in finally, so they are freed on success, on
				// an early return and on failure.
				ExcelHelper.ReleaseExcel(excel, workBook);
			}
		}
	}
}
