/*
 * Fills one of four СВР print templates from a CarView, writing each placeholder through
 * WordHelper.SetTemplate and then releasing the document objects. Registration-plate and PSM
 * fields come from the item, fall back to the parent CarOperation when blank, and become a single
 * space when both are blank. The car's PSM/SVR history is loaded through CarOperationDAO so that
 * the previous SVR can be appended to the TP_SER_NUM line. Failures are shown in a message box in
 * interactive mode and rethrown when WordHelper.IsService is set. GetCurrentPsmSvrIndex is a
 * separate linear lookup into such a history list.
 */
namespace IS.DaldeNia.UI.Registration
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Diagnostics;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.UI.Common.Helpers;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Common;
    using IS.DaldeNia.Core.Data.Consts;
    using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
    using IS.DaldeNia.Platform.Core.Data;

    public static partial class RegistrationBlankWordManager
    {
        #region Константы, Переменные

        private const string No = "";

        private const string X = "X";

        #endregion

        #region Методы

        /// <summary>
        /// Entries of aggregateGroup may be null, and a null entry prints blank DATEi and
        /// NAME_NUM_AGREGATi fields. When masParametrs is not null, it must have at least three
        /// elements. The method changes item.PersonAddress on the caller's object.
        /// </summary>
        public static void PrintSvr(CarView item, CarOperation parent, Tuple<DateTime?, string>[] aggregateGroup, bool[] masParametrs, bool removeCommas, bool isShortReasonIssueInPrintSVR, string templatesType, BaseCarOperationDisplayFormSettings printSettings, bool isRotation, bool IsNewBlank)
        {
            // Both objects start as null so that the finally block can tell whether anything was
            // opened and needs releasing.
            object oWordDoc = null, oTemplate = null;
            try
            {
                // The district is removed first and the commas second, and the result is written
                // back into item, so the ADDRESS field below prints the trimmed text.
                item.PersonAddress = ReportHelper.RemoveDistrictFromAddress(item.PersonAddress, printSettings.PrintSvrWithCutAddress.IsUsed);
                item.PersonAddress = ReportHelper.RemoveCommas(item.PersonAddress, removeCommas);

                oWordDoc = WordHelper.OpenWorkbook();

                // The two flags select the template. For example, isRotation true with IsNewBlank
                // false gives PrintSRVRotation, and both false gives PrintSRV.
                oTemplate = WordHelper.GetDoc(isRotation ?
                        (IsNewBlank ? PrintTypeConsts.PrintSRVRotationNew : PrintTypeConsts.PrintSRVRotation) :
                        (IsNewBlank ? PrintTypeConsts.PrintSRVNew : PrintTypeConsts.PrintSRV), ref oWordDoc);
              
                // A missing template is handled here only for templatesType "2": service mode
                // throws, and interactive mode returns without printing. For other types, filling
                // continues even when oTemplate is null.
                if (templatesType == "2" && oTemplate == null)
                {
                    if (WordHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    else
                    {
                        return;
                    }
                }

                // OperationDate must have a value, because YEAR, MONTH and DAY below read
                // OperationDate.Value.
                Trace.Assert(item.OperationDate.HasValue);

                WordHelper.SetTemplate(oTemplate, oWordDoc, "CATEGORY", item.Category??" ");
                WordHelper.SetTemplate(oTemplate, oWordDoc, "CAR_NAME", item.CarName, 25, -1f, true);
                WordHelper.SetTemplate(oTemplate, oWordDoc, "GOSNUM_TYPE", !string.IsNullOrWhiteSpace(item.SubtypeType) ? item.SubtypeType : !string.IsNullOrWhiteSpace(parent?.SubtypeTypeGRZ) ? parent?.SubtypeTypeGRZ : " ");
                // An empty string from item.GrzRegion falls through to parent.GrzCode. A null
                // parent makes parent?.GrzCode.ToString() null, which yields " ". A region of 7
                // prints as "07".
                WordHelper.SetTemplate(oTemplate, oWordDoc, "CODE_REGION", !string.IsNullOrWhiteSpace(item.GrzRegion.ToString()) ? item.GrzRegion.ToString().PadLeft(2, '0') : !string.IsNullOrWhiteSpace(parent?.GrzCode.ToString()) ? parent.GrzCode.ToString().PadLeft(2, '0') : " ");
                WordHelper.SetTemplate(oTemplate, oWordDoc, "GOSNUM", !string.IsNullOrWhiteSpace(item.GrzSerie) ? item.GrzSerie : (!string.IsNullOrWhiteSpace(parent?.GrzSerie) ? parent.GrzSerie : " "));
                // The number is left-padded to four digits, so 12 prints as "0012".
                WordHelper.SetTemplate(oTemplate, oWordDoc, "GOSNUM1", !string.IsNullOrWhiteSpace(item.GrzNumber.ToString()) ? item.GrzNumber.ToString().PadLeft(4, '0') : !string.IsNullOrWhiteSpace(parent?.GrzNumber.ToString()) ? parent.GrzNumber.ToString().PadLeft(4, '0') : " ");
                // A two-line mark uses different length and size arguments from the usual
                // 15-character limit.
                if (printSettings.PrintSvrWithTwoLineMark.IsUsed)
                    WordHelper.SetTemplate(oTemplate, oWordDoc, "MARK", item.Mark, 1000, 6f, true);
                else
                    WordHelper.SetTemplate(oTemplate, oWordDoc, "MARK", item.Mark, 15, -1f, true);
                WordHelper.SetTemplate(oTemplate, oWordDoc, "OUTPUT_YEAR", item.IssueYear.HasValue ? item.IssueYear.ToString() : " ");

                string noNumberString = "Отсутствует";

                // "Отсутствует" replaces the number only when the setting is on and the raw number
                // is blank. Otherwise the preformatted *Text property is printed as it is.
                WordHelper.SetTemplate(oTemplate, oWordDoc, "ZAVOD_NUM", printSettings.PrintSvrWithOtherEmptyNumber.IsUsed && string.IsNullOrWhiteSpace(item.WorkNumber) ? noNumberString : item.WorkNumberText, 15, -1f, true);
                // For axles, the marker CarValidate.EmptyNumber is replaced inside the combined
                // text rather than tested on a single raw field.
                WordHelper.SetTemplate(oTemplate, oWordDoc, "MOST1", printSettings.PrintSvrWithOtherEmptyNumber.IsUsed ? item.AllAxleNumbersText.Replace(CarValidate.EmptyNumber, noNumberString) : item.AllAxleNumbersText, 15, -1f, true);
                WordHelper.SetTemplate(oTemplate, oWordDoc, "ENGINE_NUM", printSettings.PrintSvrWithOtherEmptyNumber.IsUsed && string.IsNullOrWhiteSpace(item.EngineNumber) ? noNumberString : item.EngineNumberText, 15, -1f, true);
                WordHelper.SetTemplate(oTemplate, oWordDoc, "KPP_NUM", printSettings.PrintSvrWithOtherEmptyNumber.IsUsed && string.IsNullOrWhiteSpace(item.TransmissionNumber) ? noNumberString : item.TransmissionNumberText, 15, -1f, true);
                WordHelper.SetTemplate(oTemplate, oWordDoc, "COLOR", item.Color ?? " ", 28, -1f, true);

                const int DEFAULT_OPERATION_GROUP_RECORD_LIMIT = 20;
                int persnonNameLengthLimit = DEFAULT_OPERATION_GROUP_RECORD_LIMIT;

                // The owner name splits at a limit of 20 by default. When the setting is on,
                // PersonGroup_Id is 2 and the name is 21 to 24 characters long, the limit shrinks
                // to length minus 10. For example, 23 characters gives 13, which moves more of the
                // name onto OWNER1.
                if (printSettings.PrintSvrWithTwoLineOwner.IsUsed
                    && item.PersonGroup_Id == 2
                    && item.PersonName.Length>DEFAULT_OPERATION_GROUP_RECORD_LIMIT
                    && item.PersonName.Length<DEFAULT_OPERATION_GROUP_RECORD_LIMIT+5)
                {
                    persnonNameLengthLimit = item.PersonName.Length - 10;
                }

                // OWNER takes the text up to a whitespace within the limit, and OWNER1 gets the
                // remainder computed with the same limit.
                WordHelper.SetTemplate(oTemplate, oWordDoc, "OWNER", ReportHelper.GetFirstTillWhitespace(item.PersonName, persnonNameLengthLimit), 20, -1f, true);
                WordHelper.SetTemplate(oTemplate, oWordDoc, "OWNER1", ReportHelper.GetRestFromWhitespace(item.PersonName, persnonNameLengthLimit, 0), 25, -1f, true);

                WordHelper.SetTemplate(oTemplate, oWordDoc, "ADDRESS", item.PersonAddress, 40, -1f, true);

                string TP_SER_NUM = " ";

                // A CurrentPsm value takes precedence over the separate serie and number fields.
                // The issue date is added only when the date setting is on and the date exists.
                if (!string.IsNullOrWhiteSpace(item.CurrentPsm))
                {
                    if (printSettings.PrintSvrWithDatePSM.IsUsed && item.PsmIssueDate != null)
                        TP_SER_NUM = $"ПСМ {item.CurrentPsm} {string.Format("{0:dd.MM.yyyy}", item.PsmIssueDate)}";
                    else
                        TP_SER_NUM = $"ПСМ {item.CurrentPsm}";
                }
                else
                {
                    var psmSerie = !string.IsNullOrWhiteSpace(item.PsmSerie) ? item.PsmSerie : (!string.IsNullOrWhiteSpace(parent?.PsmSerie) ? parent.PsmSerie : " ");
                    // Serie, number and date each fall back to the parent separately, so one line
                    // may mix item and parent values. A number of 1234 prints as "001234".
                    var psmNumber = !string.IsNullOrWhiteSpace(item.PsmNumber.HasValue ? item.PsmNumber.Value.ToString() : null) ? item.PsmNumber.ToString().PadLeft(6, '0') : !string.IsNullOrWhiteSpace(parent?.PsmNumber.ToString()) ? parent.PsmNumber.ToString().PadLeft(6, '0') : " ";
                    var psmIssueDate = item.PsmIssueDate != null ? item.PsmIssueDate : parent?.PsmIssueDate ?? null;
                    if(printSettings.PrintSvrWithDatePSM.IsUsed && psmIssueDate!=null)
                        TP_SER_NUM = $"ПСМ {psmSerie} {psmNumber} {string.Format("{0:dd.MM.yyyy}", psmIssueDate)}";
                    else
                        TP_SER_NUM = $"ПСМ {psmSerie} {psmNumber}";
                }

                // Car_Id must have a value. Each call builds its own CarOperationDAO and
                // UnitOfWork to read the car's PSM/SVR history.
                List<PsmSvr> TP_DATE_NUM = new CarOperationDAO(new UnitOfWork(false)).GetCarPsmSvr(item.Car_Id.Value);
                PsmSvr svr = null;
                if (TP_DATE_NUM != null) 
                {
                    // The filter keeps records dated before this operation, excludes the current
                    // operation, and requires both SVR serie and number. The last match in the
                    // list order returned by the DAO is used.
                    svr = TP_DATE_NUM.Where(e => 
                        e.OperationDate < item.OperationDate && e.OperationId != item.Id
                        && !string.IsNullOrWhiteSpace(e.SvrSerie) && (e.SvrNumber!=null)).LastOrDefault();
                }

                // With the short-reason flag set, TP_SER_NUM keeps only the PSM text, with no SVR,
                // leasing or ownership document.
                if (!isShortReasonIssueInPrintSVR)
                {
                    // The SVR found in the history wins over the item's discarded SVR fields. For
                    // example, "ПСМ 77АА 001234" becomes "ПСМ 77АА 001234 ,СВР 99 123456".
                    if (svr != null)
                        TP_SER_NUM += string.Format(" ,СВР {0} {1}", svr.SvrSerie, svr.SvrNumber);
                    else if (!string.IsNullOrWhiteSpace(item.DiscardSvrSerie) && item.DiscardSvrNumber != null)
                        TP_SER_NUM += string.Format(" ,СВР {0} {1}", item.DiscardSvrSerie, item.DiscardSvrNumber);

                    // A lease counts as current when LeasingEndDate is today or later. The lease
                    // text then replaces the ownership document, because the two branches are
                    // exclusive.
                    if (Convert.ToBoolean(item?.IsInLeasing)
                            && item?.LeasingEndDate != null
                                && DateTime.Compare(item.LeasingEndDate.Value, DateTime.Now) >= 0)
                    {
                        TP_SER_NUM = string.Format("{0},Договор лизинга №{1}{2}{3}",
                                                            TP_SER_NUM,
                                                            item?.LeasingContractNumber,
                                                            item?.LeasingStartDate != null ? string.Format(" с {0:dd.MM.yyyy}", item.LeasingStartDate) : string.Empty,
                                                            item?.LeasingEndDate != null ? string.Format(" по {0:dd.MM.yyyy}", item.LeasingEndDate) : string.Empty);
                    }
                    else if (item.OwnershipDocument != null && !string.IsNullOrWhiteSpace(item.OwnershipDocument.Replace(",", " ")))
                    {
                        // The ownership document is appended only when it contains something
                        // besides commas and whitespace.
                        TP_SER_NUM += string.Format(",{0}", item.OwnershipDocument);
                    }
                }
                WordHelper.SetTemplate(oTemplate, oWordDoc, "TP_SER_NUM", TP_SER_NUM);

                WordHelper.SetTemplate(oTemplate, oWordDoc, "INSPECTOR", printSettings.PrintSvrWithoutInspectorate.IsUsed ? " " : item.InspectorName);

                // Only the last two digits of the year are printed: 2024 gives "24", and 2005
                // gives "05".
                WordHelper.SetTemplate(oTemplate, oWordDoc, "YEAR", (item.OperationDate.Value.Year % 100).ToString().PadLeft(2, '0'));
                WordHelper.SetTemplate(oTemplate, oWordDoc, "MONTH", item.OperationDate.Value.Month.ToString().PadLeft(2, '0'));
                WordHelper.SetTemplate(oTemplate, oWordDoc, "DAY", item.OperationDate.Value.Day.ToString().PadLeft(2, '0'));

                // Field names are built from the array index (DATE0, NAME_NUM_AGREGAT0, and so
                // on), so the array length must match the placeholders in the template.
                for (int i = 0; i < aggregateGroup.Length; i++)
                {
                    if (aggregateGroup[i] != null)
                    {
                        string noZavodNum = aggregateGroup[i].Item2;

                        // Item2 must not be empty, because its last character is read. A text
                        // ending in '№' has no unit number, so "Отсутствует" is appended after it.
                        if (noZavodNum[noZavodNum.Length - 1].Equals('№'))
                        {
                            noZavodNum += " " + noNumberString;
                        }

                        WordHelper.SetTemplate(oTemplate, oWordDoc, "DATE" + i, string.Format("{0:dd.MM.yyyy}", aggregateGroup[i].Item1));

                        WordHelper.SetTemplate(oTemplate, oWordDoc, "NAME_NUM_AGREGAT" + i, noZavodNum);
                    }
                    else
                    {
                        WordHelper.SetTemplate(oTemplate, oWordDoc, "DATE" + i, " ");

                        WordHelper.SetTemplate(oTemplate, oWordDoc, "NAME_NUM_AGREGAT" + i, " ");
                    }
                }
                // Index 0 adds the mass, index 1 the power and index 2 the dimensions. With mass
                // 1500 and power 110, the text is "МАССА, КГ 1500;\r\nМОЩНОСТЬ, КВТ 110".
                // Dimensions start on a new line only when at least one of them is present.
                string svrParameters = string.Empty;
                if (masParametrs != null)
                {
                    svrParameters = masParametrs[0] ? (item.Mass.HasValue ? "МАССА, КГ " + item.Mass.ToString() + ";\r\n" : string.Empty) : string.Empty;
                    svrParameters += masParametrs[1] ? (item.EnginePowerKWRounded.HasValue ? "МОЩНОСТЬ, КВТ " + item.EnginePowerKWRounded.ToString() : string.Empty) : string.Empty;

                    if (masParametrs[2])
                    {
                        svrParameters += string.Format("{0}{1}{2}{3}", 
                            item.Length.HasValue || item.Width.HasValue || item.Height.HasValue ? "\r\n" : string.Empty,
                            item.Length.HasValue ? "ДЛИНА, ММ " + item.Length.ToString() + "; " : string.Empty,
                            item.Width.HasValue ? "ШИРИНА, ММ " + item.Width.ToString() + "; " : string.Empty,
                            item.Height.HasValue ? "ВЫСОТА, ММ " + item.Height.ToString() + ";" : string.Empty);
                    }
                }

                // The new blank merges everything into NOTE in this order: registration period,
                // parameters, then SvrNotes. The old blank prints SvrNotes and the parameters into
                // separate fields.
                if(IsNewBlank)
                {
                    if (!string.IsNullOrWhiteSpace(item.SvrNotes))
                        svrParameters = !string.IsNullOrWhiteSpace(svrParameters) ? svrParameters + Environment.NewLine + item.SvrNotes : item.SvrNotes;
                    // The period line is prepended after the notes have been appended, so it ends
                    // up first. A null RegistrationDate formats as an empty start date.
                    if (item.RegistrationEndDate != null)
                        svrParameters = String.Format("Период регистрации {0:dd.MM.yyyy} - {1:dd.MM.yyyy}",item.RegistrationDate,item.RegistrationEndDate)+Environment.NewLine+svrParameters;
                    WordHelper.SetTemplate(oTemplate, oWordDoc, "NOTE", !string.IsNullOrWhiteSpace(svrParameters)?svrParameters : " ");
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oWordDoc, "NOTE", item.SvrNotes ?? " ");
                    WordHelper.SetTemplate(oTemplate, oWordDoc, "SVRPARAMETRS", svrParameters);
                }
            }
            catch (Exception ex)
            {
                // In service mode, the error is rethrown with only the message of the original
                // exception, so the caller sees a plain Exception.
                if (!WordHelper.IsService)
                {
                    MdiManager.ShowMessage("Ошибка при заполнении СВР.", ex);
                }
                else
                {
                    throw new Exception("Ошибка при заполнении СВР. " + ex.Message);
                }
            }
            finally
            {
                // The document is released only when both objects were obtained, so a failure
                // before GetDoc returns leaves nothing to release here.
                if (oWordDoc != null && oTemplate != null)
                {
                    WordHelper.ReleaseWord(oWordDoc, oTemplate);
                }
            }
        }

        /// <summary>
        /// Returns the index of the first history entry whose SVR number and serie both equal the
        /// item's, or null when none matches. allPsmSvr must not be null.
        /// </summary>
        private static int? GetCurrentPsmSvrIndex(CarView item, List<PsmSvr> allPsmSvr)
        {
            for (int i = 0; i < allPsmSvr.Count; i++)
            {
                if ((allPsmSvr[i].SvrNumber == item.SvrNumber) && (allPsmSvr[i].SvrSerie == item.SvrSerie))  
                {
                    return i;
                }
            }

            return null;
        }

        #endregion
    }
}
