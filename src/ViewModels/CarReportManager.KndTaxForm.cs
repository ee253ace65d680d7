/*
 * Fills a four-sheet Excel workbook template with one vehicle registration record and its
 * reporting subdivision. The single method opens Excel through ExcelHelper, remembers the
 * application's cell reference style and loads the template. It then writes the operation,
 * subdivision and print date to sheet 1, the vehicle's documents, plates and stealing dates to
 * sheet 2, and the owner to sheet 3 for a natural person or sheet 4 otherwise. Finally it restores
 * the reference style, and the finally block hands the application and workbook references to
 * ExcelHelper.ReleaseExcel.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using Microsoft.Office.Interop.Excel;

using Excel = Microsoft.Office.Interop.Excel;
using IS.DaldeNia.Core.Data.Enum;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        /// <summary>
        /// listRegion is read only for the natural-person region code, and templatesType only to
        /// choose between returning and continuing when no workbook is loaded; isCorrecting selects
        /// the "02"/"01" flag on sheet 1.
        /// </summary>
        public static void PrintReportFormKND(CarImnsView item, Imns imns, Inspectorate inspectorate, Inspector inspector, bool isCorrecting, List<Region> listRegion, string templatesType)
        {
            // Both COM references start as null outside the try, so the finally block can pass
            // them to ReleaseExcel whether the method ends normally, returns early or throws.
            object oXL = null;
            object oWB = null;
            try
            {
                // Trims the inspectorate KPP before it is written to sheet 1, so " 123 " is
                // written as "123".
                var kpp4 = inspectorate.KPP.Trim();
                // Reads the clock once, so day, month and year on sheet 1 come from one instant
                // and cannot straddle midnight.
                DateTime now = DateTime.Now;

                // The application is cast on return but kept as object so it can be passed by ref
                // to GetXlc below.
                oXL = (Excel.Application)ExcelHelper.OpenWorkbook();
                // Stays null when no application was obtained, which is what makes the restore
                // step near the end skip itself.
                object origReferenceStyle = null;
                if (oXL != null)
                {
                    // Saved here so the style the user had can be put back after the template is
                    // filled.
                    origReferenceStyle = ((Excel.Application)oXL).ReferenceStyle;
                }

                // oXL is passed by ref, so this call can replace the application reference that is
                // later restored and released.
                oWB = ExcelHelper.GetXlc(ReportTemplateConsts.KND1114009, ref oXL, true);
                // Only the "2" template type stops here when no workbook was loaded; the finally
                // block still releases whatever oXL holds.
                if (templatesType == "2" && oWB == null)
                {
                    // When ExcelHelper reports service mode the missing template is raised as an
                    // exception; otherwise the method returns silently with nothing filled.
                    if (ExcelHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    return;
                }

                // The owner group picks which of sheets 3 and 4 gets filled further down; any
                // group other than NaturalPerson goes to the legal-entity sheet.
                bool isNaturalApplicant = item.PersonGroup_Id == (long) enPersonGroup.NaturalPerson;
                
                // CARPS (Регистрационные действия с ТС (ПСМ))

                // Фактическая регистрация (Лист 1)
                Excel.Worksheet oSheet1 = (Excel.Worksheet)ExcelHelper.GetSheet(oWB, 1);
                // ПСМ (Лист 2)
                Excel.Worksheet oSheet2 = (Excel.Worksheet)ExcelHelper.GetSheet(oWB, 2);
                // Собственник (Лист 3)
                Excel.Worksheet oSheet3 = (Excel.Worksheet)ExcelHelper.GetSheet(oWB, 3);
                // Собственник ЮЛ (Лист 4)
                Excel.Worksheet oSheet4 = (Excel.Worksheet)ExcelHelper.GetSheet(oWB, 4);


                // ФАКТИЧЕСКАЯ РЕГИСТРАЦИЯ
                oSheet1.Activate();

                // Код вида операции
                var operationTypeCode = string.Empty;
                // Maps the operation type to a two-digit code; Registration gives "01",
                // FirstRegistration "02", and SummaryRegistration or any other type gives "03".
                switch (item.OperationType_Id)
                {
                    case (int) enOperationTypeID.Registration:
                        operationTypeCode = "01";
                        break;
                    case (int) enOperationTypeID.FirstRegistration:
                        operationTypeCode = "02";
                        break;
                    case (int) enOperationTypeID.SummaryRegistration:
                        operationTypeCode = "03";
                        break;
                    default:
                        operationTypeCode = "03";
                        break;
                }
				// Overrides whatever the switch chose: with OperationTypeWithStealing exactly
				// equal to either uppercase word, a FirstRegistration still gets "04". The
				// comparison is exact and case-sensitive.
				if (item.OperationTypeWithStealing == "РОЗЫСК" 
					|| item.OperationTypeWithStealing == "ВОЗВРАТ")
                {
                    operationTypeCode = "04";
                }

                // The operation code goes to row 28 starting at column 17 of sheet 1.
                ExcelHelper.WriteByCells(oSheet1, 28, 17, operationTypeCode, 3);

                //Заявитель
                ExcelHelper.SetCell(oSheet1, 38, 1, inspector.FullName ?? "");

                //Заполнение полей о наименовании подразделения
                ExcelHelper.SetCell(oSheet1, 10, 1, inspectorate.ShortPrintName);
                // The inspection name is split across rows 10 and 11 of column 57, both calls
                // using the limit 40; keep the two limits equal when changing one.
                ExcelHelper.SetCell(oSheet1, 10, 57, ReportHelper.GetFirstTillWhitespace(imns.ImnsName, 40));
                ExcelHelper.SetCell(oSheet1, 11, 57, (ReportHelper.GetRestFromWhitespace(imns.ImnsName, 40, 0)));

                //Заполнение поля "Код"
                ExcelHelper.WriteByCells(oSheet1, 15, 84, imns.ImnsCode.PadLeft(4, '0'), 3);
                // OGRN, INN and trimmed KPP go to rows 15, 17 and 19 of column 10 as they are,
                // with no padding.
                ExcelHelper.WriteByCells(oSheet1, 15, 10, inspectorate.OGRN, 3);
                ExcelHelper.WriteByCells(oSheet1, 17, 10, inspectorate.INN, 3);
                ExcelHelper.WriteByCells(oSheet1, 19, 10, kpp4, 3);
                // A correcting form is flagged "02", an ordinary one "01".
                ExcelHelper.WriteByCells(oSheet1, 23, 21, (isCorrecting ? "02" : "01"), 3);

                //Заполнение поля "Дата регистрации"
                ExcelHelper.WriteByCells(oSheet1, 41, 74, now.Day.ToString().PadLeft(2, '0'), 3);
                // Day and month are padded to two digits, so March is written as "03".
                ExcelHelper.WriteByCells(oSheet1, 41, 82, now.Month.ToString().PadLeft(2, '0'), 3);
                // The year is written unpadded, four digits for any current date.
                ExcelHelper.WriteByCells(oSheet1, 41, 90, now.Year.ToString(), 3);


                // ТРАНСПОРТНОЕ СРЕДСТВО
                // ПСМ
                if (item.CurrentPsm?.Length == 9)
                {

                    // Записываем код подразделения
                    var psmSubdivisionCode = item.CurrentPsm.Substring(0, 2);
                    // For a 9-character PSM the first two characters go to column 84 and the last
                    // six to column 93; for "123456789" that is "12" and "456789", and the "3" is
                    // not written.
                    ExcelHelper.WriteByCells(oSheet2, 5, 84, psmSubdivisionCode, 3);

                    // Записываем серию
                    var psmSerie = item.CurrentPsm.Substring(item.CurrentPsm.Length - 6, 6);
                    ExcelHelper.WriteByCells(oSheet2, 5, 93, psmSerie, 3);
                }
                else if (item.CurrentPsm?.Length == 12)
                {
                    // Записываем код подразделения
                    var psmSubdivisionCode = item.CurrentPsm.Substring(0, 5);
                    // For a 12-character PSM characters 0-1 go to column 75 and 3-4 to column 84;
                    // with "ABCDEFGHIJKL" that is "AB", "DE" and series "GHIJKL", with C and F not
                    // written. Any other length, or null, writes nothing.
                    ExcelHelper.WriteByCells(oSheet2, 5, 75, psmSubdivisionCode.Substring(0, 2), 3);
                    ExcelHelper.WriteByCells(oSheet2, 5, 84, psmSubdivisionCode.Substring(3, 2), 3);

                    // Записываем серию
                    var psmSerie = item.CurrentPsm.Substring(item.CurrentPsm.Length - 6, 6);
                    // The series is always the last six characters, whichever length branch is
                    // taken.
                    ExcelHelper.WriteByCells(oSheet2, 5, 93, psmSerie, 3);
                }

                // Дата выдачи
                ExcelHelper.WriteByCells(oSheet2, 8, 66,
                    item.CurrentPsmDate?.Day.ToString().PadLeft(2, '0'), 3);
                // With a null CurrentPsmDate each of the three date calls receives null instead of
                // text.
                ExcelHelper.WriteByCells(oSheet2, 8, 75,
                    item.CurrentPsmDate?.Month.ToString().PadLeft(2, '0'), 3);
                ExcelHelper.WriteByCells(oSheet2, 8, 84,
                    item.CurrentPsmDate?.Year.ToString(), 3);

                // старый ПСМ
                if (item.PsmBefore?.Length == 9)
                {
                    // Записываем код подразделения
                    var psmSubdivisionCode = item.PsmBefore.Substring(0, 2);
                    // The previous PSM uses the same splitting as the current one, one block lower
                    // at row 11.
                    ExcelHelper.WriteByCells(oSheet2, 11, 84, psmSubdivisionCode, 3);

                    // Записываем серию
                    var psmSerie = item.PsmBefore.Substring(item.PsmBefore.Length - 6, 6);
                    ExcelHelper.WriteByCells(oSheet2, 11, 93, psmSerie, 3);
                }
                else if (item.PsmBefore?.Length == 12)
                {
                    // Записываем код подразделения
                    var psmSubdivisionCode = item.PsmBefore.Substring(0, 5);
                    // Same 12-character layout as the current PSM: chars 0-1 at column 75, chars
                    // 3-4 at column 84.
                    ExcelHelper.WriteByCells(oSheet2, 11, 75, psmSubdivisionCode.Substring(0, 2), 3);
                    ExcelHelper.WriteByCells(oSheet2, 11, 84, psmSubdivisionCode.Substring(3, 2), 3);

                    // Записываем серию
                    var psmSerie = item.PsmBefore.Substring(item.PsmBefore.Length - 6, 6);
                    // Series of the previous PSM, again its last six characters.
                    ExcelHelper.WriteByCells(oSheet2, 11, 93, psmSerie, 3);
                }

                // Дата выдачи
                ExcelHelper.WriteByCells(oSheet2, 14, 66,
                    item.PsmBeforeDate?.Day.ToString().PadLeft(2, '0'), 3);
                // Previous PSM issue date on row 14, same columns 66/75/84 as the current date on
                // row 8.
                ExcelHelper.WriteByCells(oSheet2, 14, 75,
                    item.PsmBeforeDate?.Month.ToString().PadLeft(2, '0'), 3);
                ExcelHelper.WriteByCells(oSheet2, 14, 84,
                    item.PsmBeforeDate?.Year.ToString(), 3);

                // Кем выданы ГРЗ
                ExcelHelper.WriteByCells(oSheet2, 17, 66, item.IssuedGrz, 3);
                // The plate issue date sits on row 20 below the issuing body on row 17; a null
                // date passes null to all three calls.
                ExcelHelper.WriteByCells(oSheet2, 20, 66,
                    item.GrzIssueDate?.Day.ToString().PadLeft(2, '0'), 3);
                ExcelHelper.WriteByCells(oSheet2, 20, 75,
                    item.GrzIssueDate?.Month.ToString().PadLeft(2, '0'), 3);
                ExcelHelper.WriteByCells(oSheet2, 20, 84,
                    item.GrzIssueDate?.Year.ToString(), 3);

                // Кем выданы предыдущие ГРЗ
                ExcelHelper.WriteByCells(oSheet2, 22, 66, item.GrzBefore, 3);
                // The previous plate issue date on row 25 uses the same three columns.
                ExcelHelper.WriteByCells(oSheet2, 25, 66,
                    item.GrzBeforeDate?.Day.ToString().PadLeft(2, '0'), 3);
                ExcelHelper.WriteByCells(oSheet2, 25, 75,
                    item.GrzBeforeDate?.Month.ToString().PadLeft(2, '0'), 3);
                ExcelHelper.WriteByCells(oSheet2, 25, 84,
                    item.GrzBeforeDate?.Year.ToString(), 3);

                // Марка, модель ТС
                ExcelHelper.WriteByCells(oSheet2, 28, 66, item.Mark.PadRight(14, ' ').Substring(0, 14), 3);

                // Модификация
                ExcelHelper.WriteByCells(oSheet2, 30, 66,
                    item.CarType2018, 3);

                // Мощность двиг. л/с
                ExcelHelper.WriteByCells(oSheet2, 34, 51,
                    item.EnginePowerLSText.PadRight(6, ' ').Substring(0, 6), 3);

                // Мощность двиг. кВт
                ExcelHelper.WriteByCells(oSheet2, 34, 81,
                    item.EnginePowerKWText.PadRight(6, ' ').Substring(0, 6), 3);

                // Год изготовления ТС
                ExcelHelper.WriteByCells(oSheet2, 38, 51, item.IssueYear?.ToString(), 3);

                // VIN
                ExcelHelper.WriteByCells(oSheet2, 40, 51,
                    !string.IsNullOrEmpty(item.VINText) ? item.VINText : item.WorkNumberText, 3);

                // Отметка об угоне/розыске
                ExcelHelper.SetCell(oSheet2, 51, 43, (item.OperationIsStealing && item.ReturnDate == null) ? "2" : "1");

                // Дата угона
                ExcelHelper.WriteByCells(oSheet2, 54, 81,
                    item.StealingDate?.Day.ToString().PadLeft(2, '0'), 3);
                // Stealing date on row 54 uses columns 81/90/99; the mark above writes "2" only
                // when the operation is stealing and ReturnDate is still null.
                ExcelHelper.WriteByCells(oSheet2, 54, 90,
                    item.StealingDate?.Month.ToString().PadLeft(2, '0'), 3);
                ExcelHelper.WriteByCells(oSheet2, 54, 99,
                    item.StealingDate?.Year.ToString(), 3);

                // Дата обнаружения
                ExcelHelper.WriteByCells(oSheet2, 56, 81,
                    item.ReturnDate?.Day.ToString().PadLeft(2, '0'), 3);
                // A non-null ReturnDate fills row 56 and also turns the stealing mark above to
                // "1".
                ExcelHelper.WriteByCells(oSheet2, 56, 90,
                    item.ReturnDate?.Month.ToString().PadLeft(2, '0'), 3);
                ExcelHelper.WriteByCells(oSheet2, 56, 99,
                    item.ReturnDate?.Year.ToString(), 3);


                // СОБСТВЕННИК
                if (isNaturalApplicant)
                {
                    // ФИЗИЧЕСКОЕ ЛИЦО
                    // Фамилия
                    ExcelHelper.WriteByCells(oSheet3, 5, 37, item.Surname, 3);
                    // Имя
                    ExcelHelper.WriteByCells(oSheet3, 7, 37, item.Firstname, 3);
                    // Отчество
                    ExcelHelper.WriteByCells(oSheet3, 9, 37, item.Middlename, 3);
                    // ИНН
                    ExcelHelper.WriteByCells(oSheet3, 11, 37, item.Inn, 3);

                    // Дата рождения
                    ExcelHelper.WriteByCells(oSheet3, 13, 37,
                        item.BirthDate?.Day.ToString().PadLeft(2, '0'), 3);
                    // Birth date on sheet 3 uses columns 37/46/55, the same spacing as the
                    // identity document date on row 24.
                    ExcelHelper.WriteByCells(oSheet3, 13, 46,
                        item.BirthDate?.Month.ToString().PadLeft(2, '0'), 3);
                    ExcelHelper.WriteByCells(oSheet3, 13, 55,
                        item.BirthDate?.Year.ToString(), 3);

                    // Вид документа
                    ExcelHelper.WriteByCells(oSheet3, 17, 49,
                        item.IdentityDocumentTypeCode.ToString().PadLeft(2, '0'), 3);

                    // Серия и номер документа
                    ExcelHelper.SetCell(oSheet3, 19, 23,
                        item.IdentityDocumentSerieText + " " + item.IdentityDocumentNumberText);

                    // Кем выдан
                    ExcelHelper.SetCell(oSheet3, 20, 82, item.IdentityDocumentIssued);

                    // Дата выдачи
                    ExcelHelper.WriteByCells(oSheet3, 24, 37,
                        item.IdentityDocumentIssueDate?.Day.ToString().PadLeft(2, '0'), 3);
                    // Identity document issue date, padded the same way as the birth date.
                    ExcelHelper.WriteByCells(oSheet3, 24, 46,
                        item.IdentityDocumentIssueDate?.Month.ToString().PadLeft(2, '0'), 3);
                    ExcelHelper.WriteByCells(oSheet3, 24, 55,
                        item.IdentityDocumentIssueDate?.Year.ToString(), 3);

                    // Гражданство
                    ExcelHelper.WriteByCells(oSheet3, 26, 23,
                        (item.CitizenshipCode == 643) ? "1" : "2", 3);
                    // Citizenship code padded to three digits, so 51 becomes "051"; the line above
                    // writes "1" only for code 643 and "2" for any other.
                    ExcelHelper.WriteByCells(oSheet3, 28, 103,
                        item.CitizenshipCode.ToString().PadLeft(3, '0'), 3);

                    // Регион
                    ExcelHelper.SetCell(oSheet3, 102, 37, item.Region);
                    ExcelHelper.SetCell(oSheet3, 102, 37, item.Region);
                    // Takes the first region whose Name equals item.Region exactly; with no match
                    // the null-conditional yields null, and a code of 7 is written as "07".
                    ExcelHelper.WriteByCells(oSheet3, 102, 106,
                        listRegion.FirstOrDefault(x => x.Name == item.Region)?.Code.ToString().PadLeft(2, '0'), 3);

                    // Округ
                    ExcelHelper.WriteByCells(oSheet3, 104, 28, item.CityDistrict, 3);

                    // Город
                    ExcelHelper.WriteByCells(oSheet3, 106, 28, item.City, 3);

                    // Населенный пункт
                    ExcelHelper.WriteByCells(oSheet3, 108, 43, item.Village, 3);

                    // Улица
                    ExcelHelper.WriteByCells(oSheet3, 110, 43, item.Street, 3);

                    // Номер дома
                    ExcelHelper.SetCell(oSheet3, 112, 20, item.HouseNumber);

                    // Корпус
                    ExcelHelper.SetCell(oSheet3, 112, 94, item.Building);

                    // Квартира
                    ExcelHelper.SetCell(oSheet3, 114, 20, item.ApartmentNumber);

                    // Свидетельство о регистрации

                    // Кем выдано
                    ExcelHelper.WriteByCells(oSheet3, 118, 76, item.IssuedSvr, 3);

                    // дата выдачи
                    ExcelHelper.WriteByCells(oSheet3, 120, 76,
                        item.SvrIssueDate?.Day.ToString().PadLeft(2, '0'), 3);
                    // Certificate issue date on rows 118-120 of sheet 3, columns 76/85/94.
                    ExcelHelper.WriteByCells(oSheet3, 120, 85,
                        item.SvrIssueDate?.Month.ToString().PadLeft(2, '0'), 3);
                    // Year written unpadded.
                    ExcelHelper.WriteByCells(oSheet3, 120, 94,
                        item.SvrIssueDate?.Year.ToString(), 3);

                    // Свидетельство о регистрации предыдущее

                    // Кем выдано
                    ExcelHelper.WriteByCells(oSheet3, 124, 76, item.IssuedSvrBefore, 3);

                    // дата выдачи
                    ExcelHelper.WriteByCells(oSheet3, 126, 76,
                        item.SvrIssueDateBefore?.Day.ToString().PadLeft(2, '0'), 3);
                    // Previous certificate date on row 126, same columns.
                    ExcelHelper.WriteByCells(oSheet3, 126, 85,
                        item.SvrIssueDateBefore?.Month.ToString().PadLeft(2, '0'), 3);
                    // Year of the previous certificate.
                    ExcelHelper.WriteByCells(oSheet3, 126, 94,
                        item.SvrIssueDateBefore?.Year.ToString(), 3);

                    // Дата регистрации
                    ExcelHelper.WriteByCells(oSheet3, 128, 76,
                        item.RegistrationDate?.Day.ToString().PadLeft(2, '0'), 3);
                    // Registration date on row 128.
                    ExcelHelper.WriteByCells(oSheet3, 128, 85,
                        item.RegistrationDate?.Month.ToString().PadLeft(2, '0'), 3);
                    // Year of registration.
                    ExcelHelper.WriteByCells(oSheet3, 128, 94,
                        item.RegistrationDate?.Year.ToString(), 3);

                    // Дата операции - условие
                    if (item.OperationType_Id == (int) enOperationTypeID.FirstRegistration)
                    {
                        // Only FirstRegistration writes the operation date on row 130; for other
                        // types that row keeps the template's content.
                        ExcelHelper.WriteByCells(oSheet3, 130, 76,
                            item.OperationDate?.Day.ToString().PadLeft(2, '0'), 3);
                        // Month of the operation date.
                        ExcelHelper.WriteByCells(oSheet3, 130, 85,
                            item.OperationDate?.Month.ToString().PadLeft(2, '0'), 3);
                        // Year of the operation date.
                        ExcelHelper.WriteByCells(oSheet3, 130, 94,
                            item.OperationDate?.Year.ToString(), 3);
                    }
                }
                else
                {
                    // ЮРИДИЧЕСКОЕ ЛИЦО

                    // Полное наименование
                    ExcelHelper.SetCell(oSheet4, 7, 43, item.PersonName);

                    // ОГРН
                    ExcelHelper.WriteByCells(oSheet4, 9, 34, item.OgrnText, 3);

                    // ИНН
                    ExcelHelper.WriteByCells(oSheet4, 11, 34, item.InnText, 3);

                    // КПП
                    ExcelHelper.WriteByCells(oSheet4, 11, 67, item.KppText, 3);

                    // Кем выдано
                    ExcelHelper.WriteByCells(oSheet4, 15, 79, item.IssuedSvr, 3);

                    // дата выдачи
                    ExcelHelper.WriteByCells(oSheet4, 17, 82,
                        item.SvrIssueDate?.Day.ToString().PadLeft(2, '0'), 3);
                    // Legal-entity certificate date on row 17 of sheet 4 uses columns 82/91/100
                    // rather than sheet 3's 76/85/94.
                    ExcelHelper.WriteByCells(oSheet4, 17, 91,
                        item.SvrIssueDate?.Month.ToString().PadLeft(2, '0'), 3);
                    // Year of the certificate.
                    ExcelHelper.WriteByCells(oSheet4, 17, 100,
                        item.SvrIssueDate?.Year.ToString(), 3);

                    // Свидетельство о регистрации предыдущее

                    // Кем выдано
                    ExcelHelper.WriteByCells(oSheet4, 21, 76, item.IssuedSvrBefore, 3);

                    // дата выдачи
                    ExcelHelper.WriteByCells(oSheet4, 23, 82,
                        item.SvrIssueDateBefore?.Day.ToString().PadLeft(2, '0'), 3);
                    // Previous certificate date on row 23.
                    ExcelHelper.WriteByCells(oSheet4, 23, 91,
                        item.SvrIssueDateBefore?.Month.ToString().PadLeft(2, '0'), 3);
                    // Year of the previous certificate.
                    ExcelHelper.WriteByCells(oSheet4, 23, 100,
                        item.SvrIssueDateBefore?.Year.ToString(), 3);

                    // Дата регистрации
                    ExcelHelper.WriteByCells(oSheet4, 25, 82,
                        item.RegistrationDate?.Day.ToString().PadLeft(2, '0'), 3);
                    // Registration date on row 25.
                    ExcelHelper.WriteByCells(oSheet4, 25, 91,
                        item.RegistrationDate?.Month.ToString().PadLeft(2, '0'), 3);
                    // Year of registration.
                    ExcelHelper.WriteByCells(oSheet4, 25, 100,
                        item.RegistrationDate?.Year.ToString(), 3);

                    // Дата операции - условие
                    if (item.OperationType_Id == (int) enOperationTypeID.FirstRegistration)
                    {
                        // As on sheet 3, the operation date on row 27 is written only for
                        // FirstRegistration.
                        ExcelHelper.WriteByCells(oSheet4, 27, 82,
                            item.OperationDate?.Day.ToString().PadLeft(2, '0'), 3);
                        // Month of the operation date.
                        ExcelHelper.WriteByCells(oSheet4, 27, 91,
                            item.OperationDate?.Month.ToString().PadLeft(2, '0'), 3);
                        // Year of the operation date.
                        ExcelHelper.WriteByCells(oSheet4, 27, 100,
                            item.OperationDate?.Year.ToString(), 3);
                    }
                }

                // Restores the style read at the start; null here means no application was
                // available then, so nothing is set.
                if (origReferenceStyle != null)
                {
                    ((Excel.Application)oXL).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)origReferenceStyle;
                }
            }
            finally
            {
                // Runs after the early return and after exceptions as well, releasing both
                // references even when one is null.
                ExcelHelper.ReleaseExcel(oXL, oWB);
            }
        }
    }
}
