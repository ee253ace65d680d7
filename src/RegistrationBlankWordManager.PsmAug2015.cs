/*
 * Fills a vehicle passport print template, either the vehicle data block (position 0) or one of
 * four registration slots (positions 1–4), through WordHelper placeholder substitution. Any
 * templatesType other than "2" loads one combined template and removes the page that is not
 * needed. "2" loads a separate template for each page instead. In both paths the flow is: open
 * Word, validate position, load the template, then either write the vehicle fields or fill one
 * slot and blank the other three. Errors and the release of the Word handles are handled the same
 * way in both paths.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        #region Дубликат ПСМ

        /// <summary>
        /// Печать ПСМ.
        /// </summary>
        /// <param name="item">Данные ПСМ.</param>
        /// <param name="parent">Данные Гос. регистрации (может равняться null).</param>
        /// <param name="position">Номер позиции для вставки данных в блок регистрации (0 - печать блока "ТС", 1-4 - печать соответсвтующего блока регистрации).</param>
        /// <param name="removeCommas">Приведение адресов.</param>
        /// <param name="isPrintChangeDateInPsm">печатать выделенную дату в ТС.</param>
        /// <param name="printConfig">Настройки печати для отдельных полей.</param>
        /// <param name="addUtilizationTaxToSpecialMarks">Признак, передаваемый при формировании примечаний (оплата УТС).</param>
        public static void PrintPsm_Aug2015(CarView item, CarOperation parent, int position, bool removeCommas, bool isPrintChangeDateInPsm, string templatesType, bool addUtilizationTaxToSpecialMarks, BaseCarOperationDisplayFormSettings printConfig, CarDeregistrationOperation deregistrationItem, bool isBelarus)
        {
            // openWord holds the application handle from OpenWorkbook and doc holds the loaded
            // template. Both start as null so the finally block can tell whether there is anything
            // to release.
            object openWord = null;
            object doc = null;

            // For any value other than "2", one combined template holds both the vehicle page and
            // the registration page, and the unused page is deleted or hidden afterwards. The else
            // branch below loads a separate template per page instead.
            if (templatesType != "2")
            {
                // Everything up to the return sits inside this try, so any failure, the position
                // check included, ends in the catch below.
                try
                {
                    // Word is opened before position is checked, so an out-of-range position such
                    // as 5 or -1 is thrown inside the try and reported like any other fill error.
                    openWord = WordHelper.OpenWorkbook();
                    if (position < 0 || position > 4)
                        throw new NotSupportedException(String.Format("Неподдерживаемый вид заполнения ПСМ: {0}", position));

                    // isBelarus only changes which template constant is loaded; every placeholder
                    // name written afterwards is the same for both templates.
                    if (isBelarus)
                        doc = WordHelper.GetDoc(PrintTypeConsts.PrintPSM_Belarus, ref openWord);
                    else
                        doc = WordHelper.GetDoc(PrintTypeConsts.PrintPSM_Aug2015, ref openWord);

                   
                        // Если позиция не TC
                        if (position != 0)
                        {
                            // Проверить нужно ли заполнять страницу с примечаниями
                            if (!string.IsNullOrWhiteSpace(item.SpecialNotes) && printConfig.IsPsmPostionsWithoutSpecNotes.IsUsed != true)
                            {
                                // Заполняем страницу с примечаниями
                                // Т.к. используем шаблон основного бланка, то подставляем "патоны" для примечаний
                                WordHelper.SetTemplate(doc, openWord, "SpecialMarksDate",
                                    string.Format(" \"{0}\" {1} {2:yyyy}г.", item.OperationDate.Value.Day,
                                    DateHelper.GetStringMonth(item.OperationDate), item.OperationDate));
                                // The notes text comes from SpecialNotes with the utilization-tax
                                // flag, the same call used for the vehicle block. This only runs
                                // when item.SpecialNotes is non-blank and the print setting does
                                // not exclude notes for registration positions.
                                WordHelper.SetTemplate(doc, openWord, "SpecialMarks", SpecialNotes(item, addUtilizationTaxToSpecialMarks));

                                //Выполняем идентификацию страницы в шаблоне и заполняем ее данными
                                ClearPsmCarPage(doc, openWord);
                           }
                            else
                            {
                            // Иначе удаляем данную страницу из шаблона
                            WordHelper.DeleteOrHidePage(openWord, 1, true);
                        }

                        // Если заполняем для операции регистрации ТС
                            if (deregistrationItem == null)
                            {
                                // Подставляем данные
                                WordHelper.SetTemplate(doc, openWord, "SvrSerie" + position.ToString(), item.SvrSerie);
                                // Slot placeholders are named by appending the position, so
                                // position 3 writes SvrSerie3, SvrNumber3 and so on. The number is
                                // padded with zeros to six digits, e.g. 1234 becomes "001234".
                                WordHelper.SetTemplate(doc, openWord, "SvrNumber" + position.ToString(), item.SvrNumber.ToString().PadLeft(6, '0'));
                                // The region comes from item.GrzRegion, else from parent.GrzCode
                                // when parent and its code are non-null, else an empty string. It
                                // is padded to two digits, so region 7 prints "07".
                                WordHelper.SetTemplate(doc, openWord, "GrzRegion" + position.ToString(), (item.GrzRegion != null) ? item.GrzRegion.ToString().PadLeft(2, '0') : ((parent != null && parent.GrzCode != null) ? parent.GrzCode.ToString().PadLeft(2, '0') : String.Empty));
                                // The plate series is item.GrzSerie when it is non-null, otherwise
                                // parent's series when it is not blank, otherwise "".
                                WordHelper.SetTemplate(doc, openWord, "GrzSerie" + position.ToString(), (item != null && item.GrzSerie != null) ? item.GrzSerie : ((!string.IsNullOrWhiteSpace(parent?.GrzSerie)) ? parent.GrzSerie : ""));
                                // The plate number is taken from item when its text is not blank,
                                // otherwise from parent. Either value is padded to four digits (12
                                // becomes "0012"); if both are blank the field is "".
                                WordHelper.SetTemplate(doc, openWord, "GrzNumber" + position.ToString(), string.IsNullOrWhiteSpace(item.GrzNumber.ToString()) ? (string.IsNullOrWhiteSpace(parent?.GrzNumber.ToString()) ? "" : parent.GrzNumber.ToString().PadLeft(4, '0')) : item.GrzNumber.ToString().PadLeft(4, '0'));
                            WordHelper.SetTemplate(doc, openWord, "InspectorName" + position.ToString(), item.InspectorName);

                            // Для остальных позиции в блоке Регистрации очищаем данные, т.к. будем печатать ПСМ на одном листе формата 8
                            for (byte i = 0; i < 4; i++)
                                {
                                    // The byte i runs 0–3 and maps to slots 1–4. Registration
                                    // fields are blanked only in the other three slots, so the
                                    // slot just written keeps its values. Deregistration fields
                                    // are blanked in all four, the current one included, because a
                                    // registration print fills none of them.
                                    if (i + 1 != position)
                                    {
                                        WordHelper.SetTemplate(doc, openWord, "SvrSerie" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "SvrNumber" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "GrzRegion" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "GrzSerie" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "GrzNumber" + (i + 1).ToString(), String.Empty);

                                        WordHelper.SetTemplate(doc, openWord, "RegistrationDate" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "RegistrationOrgan" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "InspectorName" + (i + 1).ToString(), String.Empty);
                                    }
                                    WordHelper.SetTemplate(doc, openWord, "DeregistrationDate" + (i + 1).ToString(), String.Empty);
                                    WordHelper.SetTemplate(doc, openWord, "InspectorNameDer" + (i + 1).ToString(), String.Empty);
                                }

                                // When isPrintChangeDateInPsm is set, the slot date uses
                                // OperationDate instead of RegistrationDate. Both are printed as a
                                // two-digit day, the month word from DateHelper.GetStringMonth and
                                // a four-digit year.
                                if (isPrintChangeDateInPsm)
                                {
                                    WordHelper.SetTemplate(doc, openWord, "RegistrationDate" + position.ToString(), string.Format("{0:dd} {1} {0:yyyy}", item.OperationDate, DateHelper.GetStringMonth(item.OperationDate)), 30, -1, true);
                                }
                                else
                                {
                                    WordHelper.SetTemplate(doc, openWord, "RegistrationDate" + position.ToString(), string.Format("{0:dd} {1} {0:yyyy}", item.RegistrationDate, DateHelper.GetStringMonth(item.RegistrationDate)), 30, -1, true);
                                }
                            
                                // The registration organ is item.Inspectorate. Like the date, it
                                // is written after the clearing loop, which skips the current
                                // position for these fields anyway.
                                WordHelper.SetTemplate(doc, openWord, "RegistrationOrgan" + position.ToString(), item.Inspectorate, 100, -1, true);
                            }
                            else
                            {
                            // Если заполняем для операции снятия с учета ТС
                            WordHelper.SetTemplate(doc, openWord, "DeregistrationDate" + position.ToString(), string.Format("{0:dd} {1} {0:yyyy}", deregistrationItem.OperationDate, DateHelper.GetStringMonth(deregistrationItem.OperationDate)), 30, -1, true);                         
                            // For a deregistration, the slot's date and the inspector's initials
                            // come from deregistrationItem. They are written before the loop,
                            // which leaves the current position's deregistration fields untouched.
                            WordHelper.SetTemplate(doc, openWord, "InspectorNameDer" + position.ToString(), deregistrationItem.Inspector.InitialsName);

                                // Для остальных позиции в блоке Регистрации очищаем данные, т.к. будем печатать ПСМ на одном листе формата 8
                                for (byte i = 0; i < 4; i++)
                                {
                                    // In deregistration mode every registration field is blanked
                                    // in all four slots, the current one included, so the slot
                                    // shows only the deregistration entry.
                                    WordHelper.SetTemplate(doc, openWord, "SvrSerie" + (i + 1).ToString(), String.Empty);
                                    WordHelper.SetTemplate(doc, openWord, "SvrNumber" + (i + 1).ToString(), String.Empty);
                                    WordHelper.SetTemplate(doc, openWord, "GrzRegion" + (i + 1).ToString(), String.Empty);
                                    WordHelper.SetTemplate(doc, openWord, "GrzSerie" + (i + 1).ToString(), String.Empty);
                                    WordHelper.SetTemplate(doc, openWord, "GrzNumber" + (i + 1).ToString(), String.Empty);

                                WordHelper.SetTemplate(doc, openWord, "RegistrationDate" + (i + 1).ToString(), String.Empty);
                                WordHelper.SetTemplate(doc, openWord, "RegistrationOrgan" + (i + 1).ToString(), String.Empty);
                                WordHelper.SetTemplate(doc, openWord, "InspectorName" + (i + 1).ToString(), String.Empty);


                                // Only the other slots lose their deregistration fields. For
                                // position 2, DeregistrationDate2 and InspectorNameDer2 keep the
                                // values written above.
                                if (i + 1 != position)
                                    {
                                        WordHelper.SetTemplate(doc, openWord, "DeregistrationDate" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "InspectorNameDer" + (i + 1).ToString(), String.Empty);
                                }
                                }
                            }
                        }
                    
                        // Иначе печатаем данные с блока ТС
                        else
                        {
                        // Очищаем печать точки регистрации ТС
                        WordHelper.SetTemplate(doc, openWord, "Number", String.Empty);
                        // Position 0 fills the vehicle block. The "Number" placeholder is blanked
                        // first and the vehicle fields are then written one by one.
                        WordHelper.SetTemplate(doc, openWord, "CarType", item.CarName);
                        // The special-marks text is written whatever item.SpecialNotes holds. Only
                        // the date beside it depends on the notes text being non-blank, and it is
                        // blanked otherwise.
                        WordHelper.SetTemplate(doc, openWord, "SpecialMarks", SpecialNotes(item, addUtilizationTaxToSpecialMarks));

                        if (!string.IsNullOrWhiteSpace(item.SpecialNotes))
                            WordHelper.SetTemplate(doc, openWord, "SpecialMarksDate", String.Format(" \"{0}\" {1} {2:yyyy}г.", item.OperationDate.Value.Day,  DateHelper.GetStringMonth(item.OperationDate), item.OperationDate));
                        else
                            WordHelper.SetTemplate(doc, openWord, "SpecialMarksDate", string.Empty);
                            
                        WordHelper.SetTemplate(doc, openWord, "MarkModel", item.Mark.GetFirstTillWhitespace(50), 50, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "FactoryCountry", item.OriginFactoryName, 50, -1, true);
                        // Both the factory address and the owner address further down go through
                        // RemoveCommas with the removeCommas flag passed to this method.
                        WordHelper.SetTemplate(doc, openWord, "FactoryAddress", item.OriginFactoryAddress.RemoveCommas(removeCommas), 80, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "CertificateNumber", item.CertificateNumber, 20, -1, true);
                        // The certificate date is printed with the same day–month word–year
                        // pattern, or as an empty string when CertificateIssueDate is null.
                        WordHelper.SetTemplate(doc, openWord, "CertificateDate", (item.CertificateIssueDate != null) ? string.Format("{0:dd} {1} {0:yyyy}", item.CertificateIssueDate, DateHelper.GetStringMonth(item.CertificateIssueDate)) : string.Empty);
                        WordHelper.SetTemplate(doc, openWord, "CertificateIssued", item.CertificateIssued, 60, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "IssueYear", item.IssueYear.ToString());

                        // Region option 235 is read through a new RegionOptionDAO and UnitOfWork.
                        // If no option is returned the flag is true; otherwise it is true only
                        // when ValueData equals "1". The flag decides whether missing numbers
                        // below are left out or printed as "ОТСУТСТВУЕТ".
                        bool numberOption235 = new RegionOptionDAO(new UnitOfWork()).Get(235)?.ValueData.Equals("1") ?? true;
                        string carWorkNumber = string.Empty;
                        // The work number counts only when StringParser.IsAggregateNumber accepts
                        // it or it is the literal "НЕ УЧИТЫВАЕТСЯ"; otherwise it adds nothing to
                        // the field.
                        if (StringParser.IsAggregateNumber(item.WorkNumber) || item.WorkNumber == "НЕ УЧИТЫВАЕТСЯ")
                        {
                            carWorkNumber = item.WorkNumber;
                        }

                        // A VIN that is accepted is appended after the work number with a comma:
                        // both accepted gives "<work>, <VIN>", VIN only gives just the VIN, with
                        // no filler for the missing work number.
                        if (StringParser.IsAggregateNumber(item.VIN) || item.VIN == "НЕ УЧИТЫВАЕТСЯ")
                        {
                            carWorkNumber = string.IsNullOrEmpty(carWorkNumber) ? item.VIN : carWorkNumber + ", " + item.VIN;
                        }
                        else
                        {
                            // If the VIN is not accepted and the flag is true, missing parts are
                            // simply left out, so neither part gives "". If the flag is false,
                            // neither part gives "ОТСУТСТВУЕТ, ОТСУТСТВУЕТ" and a work number
                            // alone gives "<work>, ОТСУТСТВУЕТ".
                            carWorkNumber = string.IsNullOrEmpty(carWorkNumber) ? (numberOption235 ? string.Empty : "ОТСУТСТВУЕТ, ОТСУТСТВУЕТ") : carWorkNumber + (numberOption235 ? string.Empty : ", ОТСУТСТВУЕТ");
                        }
                        // The engine line combines model and number by the same rule. The model is
                        // used whenever it is not blank, with no acceptance check.
                        string carEngineModelNumber = string.Empty;
                        if (!string.IsNullOrWhiteSpace(item.EngineModel))
                        {
                            carEngineModelNumber = item.EngineModel;
                        }

                        if (StringParser.IsAggregateNumber(item.EngineNumber) || item.EngineNumber == "НЕ УЧИТЫВАЕТСЯ")
                        {
                            // An accepted engine number with a model gives "<model>, <number>".
                            // With no model it gives the number alone when the flag is true, or
                            // "ОТСУТСТВУЕТ, <number>" when the flag is false.
                            carEngineModelNumber = string.IsNullOrEmpty(carEngineModelNumber) ? (numberOption235 ? string.Empty : "ОТСУТСТВУЕТ, ") + item.EngineNumber : carEngineModelNumber + ", " + item.EngineNumber;
                        }
                        else
                        {
                            // A number that is not accepted follows the VIN rule: with no model
                            // the field is "" or "ОТСУТСТВУЕТ, ОТСУТСТВУЕТ", and with a model it
                            // is the model alone or "<model>, ОТСУТСТВУЕТ".
                            carEngineModelNumber = string.IsNullOrEmpty(carEngineModelNumber) ? (numberOption235 ? string.Empty : "ОТСУТСТВУЕТ, ОТСУТСТВУЕТ") : carEngineModelNumber + (numberOption235 ? string.Empty : ", ОТСУТСТВУЕТ");
                        }

                        WordHelper.SetTemplate(doc, openWord, "VIN", carWorkNumber);
                        // The engine count is appended only when EngineType is non-null and
                        // EngineCount exceeds 1, e.g. type "X" with count 2 gives "X, 2 шт.".
                        WordHelper.SetTemplate(doc, openWord, "EngineType", item.EngineType + ((item.EngineType != null && item.EngineCount != null && item.EngineCount > 1) ? (", " + item.EngineCount + " шт.") : string.Empty));
                        WordHelper.SetTemplate(doc, openWord, "ModelNumberEngine", carEngineModelNumber);
                        // Volume, mass and speed use the "0.00" format, so 1.5 prints as 1.50,
                        // with the decimal separator taken from the current culture.
                        WordHelper.SetTemplate(doc, openWord, "EngineVolume", string.Format("{0:0.00}", item.EngineVolume));
                        // The power field is the rounded kW value, six spaces, then the second
                        // rounded value in parentheses, each with two decimals.
                        WordHelper.SetTemplate(doc, openWord, "EnginePower", string.Format("{0:0.00}      ({1:0.00})", item.EnginePowerKWRounded, item.EnginePowerLSRounded));
                        WordHelper.SetTemplate(doc, openWord, "EngineKind", item.MoverType);
                        // The colour is uppercased through a null-conditional call, so a null
                        // colour stays null rather than throwing.
                        WordHelper.SetTemplate(doc, openWord, "Color", item.Color?.ToUpper(), 80, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "MaxWeight", string.Format("{0:0.00}", item.MaxAdmissibleMass));
                        WordHelper.SetTemplate(doc, openWord, "MaxSpeed", string.Format("{0:0.00}", item.MaxSpeed));
                        WordHelper.SetTemplate(doc, openWord, "Size", string.IsNullOrWhiteSpace(item.Dimensions) ? "" : item.Dimensions);
                        WordHelper.SetTemplate(doc, openWord, "Owner1", string.IsNullOrWhiteSpace(item.PersonName) ? "" : item.PersonName, 36, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "OwnerAddress", item.PersonAddress.RemoveCommas(removeCommas), 70, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "PsmIssued", item.Inspectorate, 90, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "PsmIssueDate", string.Format("{0:dd} {1} {0:yyyy}", item.OperationDate, DateHelper.GetStringMonth(item.OperationDate)));
                        WordHelper.SetTemplate(doc, openWord, "Country", item.FactoryCountry);
                        WordHelper.SetTemplate(doc, openWord, "InspectorName", item.InspectorName);

                        // Удаляем страницу с обратной стороны 
                        WordHelper.DeleteOrHidePage(openWord, 2, true);
                        }
                    
                    // Returning from inside the try still runs the finally block, so Word is
                    // released after a successful fill.
                    return;
                }
                catch (Exception ex)
                {
                    // WordHelper.IsService chooses how an error surfaces. Interactively a message
                    // is shown and the method returns normally. In service mode a new Exception is
                    // thrown that carries only the original message text after a fixed prefix.
                    if (!WordHelper.IsService)
                    {
                        MdiManager.ShowMessage("Ошибка при заполнении ПСМ.", ex);
                    }
                    else
                    {
                        throw new Exception("Ошибка при заполнении ПСМ. " + ex.Message);
                    }
                    return;
                }
                finally
                {
                    // ReleaseWord is called only when both handles are non-null. If opening Word
                    // or loading the template failed, no release happens here.
                    if (openWord != null && doc != null)
                    {
                        WordHelper.ReleaseWord(openWord, doc);
                    }
                }
            }
            //новая ПСМ
            else
            {
                try
                {
                    // As in the other path, the position check comes after opening Word, so an
                    // invalid position goes to the catch.
                    openWord = WordHelper.OpenWorkbook();
                    if (position < 0 || position > 4)
                    {
                        throw new NotSupportedException(String.Format("Неподдерживаемый вид заполнения ПСМ: {0}", position));
                    }
                        // Если позиция не TC
                        if (position != 0)
                        {
                            // Проверить нужно ли заполнять страницу с примечаниями
                            if (!string.IsNullOrWhiteSpace(item.SpecialNotes) && printConfig.IsPsmPostionsWithoutSpecNotes.IsUsed != true)
                            {
                                //Загрузка основного шаблона

                                if (isBelarus)
                                    doc = WordHelper.GetDoc(PrintTypeConsts.PrintPSM_Belarus, ref openWord);
                                else
                                    doc = WordHelper.GetDoc(PrintTypeConsts.PrintPSM_Aug2015, ref openWord);

                                // A null doc means the template could not be loaded. Service mode
                                // throws with a fixed message. Interactive mode returns silently,
                                // and the finally block then skips ReleaseWord because doc is
                                // null.
                                if (doc == null)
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

                            // Заполняем страницу с примечаниями
                            // Т.к. используем шаблон основного бланка, то подставляем "патоны" для примечаний
                            WordHelper.SetTemplate(doc, openWord, "SpecialMarksDate", string.Format("{0:dd.MM.yyyy}г.", item.OperationDate));
                                // In this path the notes date is printed as dd.MM.yyyy followed by
                                // "г.", not with the spelled-out month used in the
                                // combined-template path.
                                WordHelper.SetTemplate(doc, openWord, "SpecialMarks", SpecialNotes(item, addUtilizationTaxToSpecialMarks));

                                //Выполняем идентификацию страницы в шаблоне и заполняем ее данными
                                ClearPsmCarPage(doc, openWord);
                            }
                            else
                            {
                            // Иначе загружаем пустой шаблон (данная страница из шаблона)

                                if (isBelarus)
                                    doc = WordHelper.GetDoc(PrintTypeConsts.PrintPSM_Belarus_2, ref openWord);
                                else
                                    doc = WordHelper.GetDoc(PrintTypeConsts.PrintPSM_Aug2015_2, ref openWord);

                                // When no notes page is needed, the *_2 template constant is
                                // loaded instead of removing a page from the main template. It
                                // gets the same null check.
                                if (doc == null)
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
                            }

                        // Если заполняем для операции регистрации ТС
                            if (deregistrationItem == null)
                            {
                                // Подставляем данные
                                WordHelper.SetTemplate(doc, openWord, "SvrSerie" + position.ToString(), item.SvrSerie);
                                // Unlike the combined-template path, region, series and number
                                // here come only from item, with no fallback to parent. The
                                // padding is the same: two, six and four digits.
                                WordHelper.SetTemplate(doc, openWord, "SvrNumber" + position.ToString(), item.SvrNumber.ToString().PadLeft(6, '0'));
                                WordHelper.SetTemplate(doc, openWord, "GrzRegion" + position.ToString(), item.GrzRegion.ToString().PadLeft(2, '0'));
                                WordHelper.SetTemplate(doc, openWord, "GrzSerie" + position.ToString(), item.GrzSerie);
                                WordHelper.SetTemplate(doc, openWord, "GrzNumber" + position.ToString(), item.GrzNumber.ToString().PadLeft(4, '0'));
                                WordHelper.SetTemplate(doc, openWord, "InspectorName" + position.ToString(), item.InspectorName);

                                // Для остальных позиции в блоке Регистрации очищаем данные, т.к. будем печатать ПСМ на одном листе формата 8
                                for (byte i = 0; i < 4; i++)
                                {
                                    // The clearing rule matches the combined-template path: other
                                    // slots lose their registration fields, and all four slots
                                    // lose their deregistration fields.
                                    if (i + 1 != position)
                                    {
                                        WordHelper.SetTemplate(doc, openWord, "SvrSerie" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "SvrNumber" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "GrzRegion" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "GrzSerie" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "GrzNumber" + (i + 1).ToString(), String.Empty);

                                        WordHelper.SetTemplate(doc, openWord, "RegistrationDate" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "RegistrationOrgan" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "InspectorName" + (i + 1).ToString(), String.Empty);
                                    }
                                WordHelper.SetTemplate(doc, openWord, "DeregistrationDate" + (i + 1).ToString(), String.Empty);
                                WordHelper.SetTemplate(doc, openWord, "InspectorNameDer" + (i + 1).ToString(), String.Empty);
                            }

                                // The date choice and format are the same as in the
                                // combined-template path; here too they are written after the
                                // clearing loop.
                                if (isPrintChangeDateInPsm)
                                {
                                    WordHelper.SetTemplate(doc, openWord, "RegistrationDate" + position.ToString(), string.Format("{0:dd} {1} {0:yyyy}", item.OperationDate, DateHelper.GetStringMonth(item.OperationDate)), 30, -1, true);
                                }
                                else
                                {
                                    WordHelper.SetTemplate(doc, openWord, "RegistrationDate" + position.ToString(), string.Format("{0:dd} {1} {0:yyyy}", item.RegistrationDate, DateHelper.GetStringMonth(item.RegistrationDate)), 30, -1, true);
                                }
                                WordHelper.SetTemplate(doc, openWord, "RegistrationOrgan" + position.ToString(), item.Inspectorate, 100, -1, true);
                            }
                            else
                            {
                            // Если заполняем для операции снятия с учета ТС
                            WordHelper.SetTemplate(doc, openWord, "DeregistrationDate" + position.ToString(), string.Format("{0:dd} {1} {0:yyyy}", deregistrationItem.OperationDate, DateHelper.GetStringMonth(deregistrationItem.OperationDate)), 30, -1, true);
                            // The deregistration fields for the current position are set before
                            // the loop, which skips that position when blanking deregistration
                            // fields.
                            WordHelper.SetTemplate(doc, openWord, "InspectorNameDer" + position.ToString(), deregistrationItem.Inspector.InitialsName);

                                // Для остальных позиции в блоке Регистрации очищаем данные, т.к. будем печатать ПСМ на одном листе формата 8
                                for (byte i = 0; i < 4; i++)
                                {
                                    // Every registration field in all four slots is blanked, so
                                    // the deregistration entry is the only slot content printed.
                                    WordHelper.SetTemplate(doc, openWord, "SvrSerie" + (i + 1).ToString(), String.Empty);
                                    WordHelper.SetTemplate(doc, openWord, "SvrNumber" + (i + 1).ToString(), String.Empty);
                                    WordHelper.SetTemplate(doc, openWord, "GrzRegion" + (i + 1).ToString(), String.Empty);
                                    WordHelper.SetTemplate(doc, openWord, "GrzSerie" + (i + 1).ToString(), String.Empty);
                                    WordHelper.SetTemplate(doc, openWord, "GrzNumber" + (i + 1).ToString(), String.Empty);

                                    WordHelper.SetTemplate(doc, openWord, "RegistrationDate" + (i + 1).ToString(), String.Empty);
                                    WordHelper.SetTemplate(doc, openWord, "RegistrationOrgan" + (i + 1).ToString(), String.Empty);
                                    WordHelper.SetTemplate(doc, openWord, "InspectorName" + (i + 1).ToString(), String.Empty);

                                    // Only the other slots' deregistration fields are blanked; the
                                    // current slot keeps the date and initials written above.
                                    if (i + 1 != position)
                                    {
                                        WordHelper.SetTemplate(doc, openWord, "DeregistrationDate" + (i + 1).ToString(), String.Empty);
                                        WordHelper.SetTemplate(doc, openWord, "InspectorNameDer" + (i + 1).ToString(), String.Empty);
                                }
                                }
                            }
                        }

                        // Иначе печатаем данные с блока ТС
                        else
                        {
                        //Загрузка шаблона ПСМ с блоком ТС
                        if (isBelarus)
                            doc = WordHelper.GetDoc(PrintTypeConsts.PrintPSM_Belarus_1, ref openWord);
                        else
                            doc = WordHelper.GetDoc(PrintTypeConsts.PrintPSM_Aug2015_1, ref openWord);

                        // The vehicle page loads the *_1 template constant and gets the same null
                        // handling as the other loads. No page is deleted or hidden afterwards in
                        // this path.
                        if (doc == null)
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

                            // Очищаем печать точки регистрации ТС
                            WordHelper.SetTemplate(doc, openWord, "Number", String.Empty);
                        WordHelper.SetTemplate(doc, openWord, "CarType", item.CarName);
                        // As in the combined-template path, the special-marks text is always
                        // written, while its date appears only when item.SpecialNotes is
                        // non-blank.
                        WordHelper.SetTemplate(doc, openWord, "SpecialMarks", SpecialNotes(item, addUtilizationTaxToSpecialMarks));

                        if (!string.IsNullOrWhiteSpace(item.SpecialNotes))
                            WordHelper.SetTemplate(doc, openWord, "SpecialMarksDate", String.Format("{0:dd.MM.yyyy}г.", item.OperationDate));
                        else
                            WordHelper.SetTemplate(doc, openWord, "SpecialMarksDate", string.Empty);

                        WordHelper.SetTemplate(doc, openWord, "MarkModel", item.Mark.GetFirstTillWhitespace(50), 50, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "FactoryCountry", item.OriginFactoryName, 50, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "FactoryAddress", item.OriginFactoryAddress.RemoveCommas(removeCommas), 80, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "CertificateNumber", item.CertificateNumber, 20, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "CertificateDate", (item.CertificateIssueDate != null ? string.Format("{0:dd} {1} {0:yyyy}", item.CertificateIssueDate, DateHelper.GetStringMonth(item.CertificateIssueDate)) : string.Empty));
                        WordHelper.SetTemplate(doc, openWord, "CertificateIssued", item.CertificateIssued, 60, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "IssueYear", item.IssueYear.ToString());

                        // Option 235 is not read in this path. The same acceptance test applies to
                        // the work number and the VIN, but a missing part is shown as
                        // "Отсутствует" only when nothing else was accepted.
                        string carWorkNumber = string.Empty;
                        if (StringParser.IsAggregateNumber(item.WorkNumber) || item.WorkNumber == "НЕ УЧИТЫВАЕТСЯ")
                        {
                            carWorkNumber = item.WorkNumber;
                        }

                        if (StringParser.IsAggregateNumber(item.VIN) || item.VIN == "НЕ УЧИТЫВАЕТСЯ")
                        {
                            // carWorkNumber starts as string.Empty and is only ever assigned
                            // non-null strings before this point, so Equals("") works as the empty
                            // check here.
                            carWorkNumber = carWorkNumber.Equals("") ? item.VIN : carWorkNumber + ", " + item.VIN;
                        }
                        else
                        {
                            // If the VIN is not accepted, an accepted work number prints alone and
                            // otherwise the field becomes "Отсутствует". There is never a two-part
                            // filler.
                            carWorkNumber = carWorkNumber.Equals("") ? "Отсутствует" : carWorkNumber;
                        }

                        string carEngineModelNumber = string.Empty;
                        if (!string.IsNullOrWhiteSpace(item.EngineModel))
                        {
                            carEngineModelNumber = item.EngineModel;
                        }

                        if (StringParser.IsAggregateNumber(item.EngineNumber) || item.EngineNumber == "НЕ УЧИТЫВАЕТСЯ")
                        {
                            // An accepted engine number with a model gives "<model>, <number>",
                            // and without a model gives the number alone.
                            carEngineModelNumber = carEngineModelNumber.Equals("") ? item.EngineNumber : carEngineModelNumber + ", " + item.EngineNumber;
                        }
                        else          
                        {
                            // If the engine number is not accepted, the model prints alone when
                            // present, otherwise "Отсутствует".
                            carEngineModelNumber = carEngineModelNumber.Equals("") ? "Отсутствует" : carEngineModelNumber;
                        }

                        WordHelper.SetTemplate(doc, openWord, "VIN", carWorkNumber);
                        WordHelper.SetTemplate(doc, openWord, "EngineType", item.EngineType + ((item.EngineType != null && item.EngineCount != null && item.EngineCount > 1) ? (", " + item.EngineCount + " шт.") : string.Empty));
                        WordHelper.SetTemplate(doc, openWord, "ModelNumberEngine", carEngineModelNumber);
                        WordHelper.SetTemplate(doc, openWord, "EngineVolume", string.Format("{0:0.00}", item.EngineVolume));
                        WordHelper.SetTemplate(doc, openWord, "EnginePower", string.Format("{0:0.00}      ({1:0.00})", item.EnginePowerKWRounded, item.EnginePowerLSRounded));
                        WordHelper.SetTemplate(doc, openWord, "EngineKind", item.MoverType);
                        // The colour is printed as stored here, without the uppercasing done in
                        // the combined-template path.
                        WordHelper.SetTemplate(doc, openWord, "Color", item.Color, 80, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "MaxWeight", string.Format("{0:0.00}", item.MaxAdmissibleMass));
                        WordHelper.SetTemplate(doc, openWord, "MaxSpeed", string.Format("{0:0.00}", item.MaxSpeed));
                        WordHelper.SetTemplate(doc, openWord, "Size", string.IsNullOrWhiteSpace(item.Dimensions) ? "" : item.Dimensions);
                        WordHelper.SetTemplate(doc, openWord, "Owner1", string.IsNullOrWhiteSpace(item.PersonName) ? "" : item.PersonName, 36, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "OwnerAddress", item.PersonAddress.RemoveCommas(removeCommas), 70, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "PsmIssued", item.Inspectorate, 90, -1, true);
                        WordHelper.SetTemplate(doc, openWord, "PsmIssueDate", string.Format("{0:dd} {1} {0:yyyy}", item.OperationDate, DateHelper.GetStringMonth(item.OperationDate)));
                        WordHelper.SetTemplate(doc, openWord, "Country", item.FactoryCountry);
                        WordHelper.SetTemplate(doc, openWord, "InspectorName", item.InspectorName);
                    }
                    
                    // This return also passes through the finally block below, which releases Word
                    // when both handles were obtained.
                    return;
                }
                catch (Exception ex)
                {
                    // The error policy is the same as above: show a message interactively, or
                    // rethrow with the message text when running as a service.
                    if (!WordHelper.IsService)
                    {
                        MdiManager.ShowMessage("Ошибка при заполнении ПСМ.", ex);
                    }
                    else
                    {
                        throw new Exception("Ошибка при заполнении ПСМ. " + ex.Message);
                    }
                    return;
                }
                finally
                {
                    // The release condition is the same as above. A silent return after a failed
                    // template load leaves doc null, so ReleaseWord is not called.
                    if (openWord != null && doc != null)
                    {
                        WordHelper.ReleaseWord(openWord, doc);
                    }
                }
            }
        }
        #endregion
    }
}
