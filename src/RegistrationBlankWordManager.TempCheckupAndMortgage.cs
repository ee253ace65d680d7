/*
 * Fills Word print templates for checkup coupons of temporarily registered vehicles and for
 * mortgage certificates covering one car or a list of cars. Each public print method opens Word
 * through WordHelper, loads a template chosen by a PrintTypeConsts key, writes values into named
 * template markers with SetTemplate or into table cells with SetCell, and releases Word in a
 * finally block once both Word and the document exist. A failure is rethrown with a prefixed
 * message when WordHelper.IsService is set; otherwise it is shown to the user through MdiManager.
 * The newer checkup print first calls SetMarkerNextCheckupYear and SetMarkerCheckupMonth, then
 * fills the remaining markers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using Inspectorate = IS.DaldeNia.Platform.Core.Data.Inspectorate;


namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        #region Заполнение бланков (с план. ТО )
        /// <summary>
        /// Marks exactly one of the four year boxes (year2015 to year2018) with X and blanks the
        /// other three. The year comes from the operation's NextCheckupDate shifted back by
        /// moveYears. Example: a next checkup year of 2019 with moveYears 2 gives 2017, so only
        /// year2017 receives X.
        /// </summary>
        private static void SetMarkerNextCheckupYear(dynamic doc, dynamic word, Operation item, int moveYears)
        {
            // Stays 0 when the item is neither checkup type, so the switch falls to default and
            // all four boxes are blanked.
            int nextCheckupDate = 0;
            // A null item, or a missing NextCheckupDate in the branches below, returns before any
            // marker is touched, so the year placeholders stay unfilled in the document.
            if (item == null) return;
                if (item is CheckupRegisteredCarOperation)
                {
                    // The two checkup types are handled separately because each declares its own
                    // NextCheckupDate.
                    var checkupRegCarOp = item as CheckupRegisteredCarOperation;
                    if (!checkupRegCarOp.NextCheckupDate.HasValue) return;
                    nextCheckupDate = checkupRegCarOp.NextCheckupDate.Value.Year - moveYears;
                }

                if (item is CheckupTempRegistrationCarOperation)
                {
                    var checkupTempRegCarOp = item as CheckupTempRegistrationCarOperation;
                    if (!checkupTempRegCarOp.NextCheckupDate.HasValue) return;
                    nextCheckupDate = checkupTempRegCarOp.NextCheckupDate.Value.Year - moveYears;
                }

            // Any year outside 2015–2018, including results shifted out of range by moveYears,
            // takes the default branch.
            switch (nextCheckupDate)
            {
                case 2015:
                    //Год
                    WordHelper.SetTemplate(doc, word, "year2015", RegistrationBlankWordManager.X);
                    WordHelper.SetTemplate(doc, word, "year2016", string.Empty);
                    WordHelper.SetTemplate(doc, word, "year2017", string.Empty);
                    WordHelper.SetTemplate(doc, word, "year2018", string.Empty);              
                    break;
                case 2016:
                    //Год
                    WordHelper.SetTemplate(doc, word, "year2016", RegistrationBlankWordManager.X);
                    WordHelper.SetTemplate(doc, word, "year2015", string.Empty);
                    WordHelper.SetTemplate(doc, word, "year2017", string.Empty);
                    WordHelper.SetTemplate(doc, word, "year2018", string.Empty);
                    break;
                case 2017:
                    //Год
                    WordHelper.SetTemplate(doc, word, "year2017",RegistrationBlankWordManager.X);
                    WordHelper.SetTemplate(doc, word, "year2016", string.Empty);
                    WordHelper.SetTemplate(doc, word, "year2015", string.Empty);
                    WordHelper.SetTemplate(doc, word, "year2018", string.Empty);
                    break;
                case 2018:
                    //Год
                    WordHelper.SetTemplate(doc, word, "year2018",RegistrationBlankWordManager.X);
                    WordHelper.SetTemplate(doc, word, "year2017", string.Empty);
                    WordHelper.SetTemplate(doc, word, "year2016", string.Empty);
                    WordHelper.SetTemplate(doc, word, "year2015", string.Empty);
                    break;
                // Clears every year marker so that no placeholder text is left in the printed
                // form.
                default:
                    WordHelper.SetTemplate(doc, word, "year2018", string.Empty);
                    WordHelper.SetTemplate(doc, word, "year2017", string.Empty);
                    WordHelper.SetTemplate(doc, word, "year2016", string.Empty);
                    WordHelper.SetTemplate(doc, word, "year2015", string.Empty);              
                    break;
            }      
        }
        /// <summary>
        /// Печать на временную регистрацию
        /// </summary>
        /// <param name="item"></param>
        /// <param name="carView"></param>
        /// <param name="templatesType"></param>
        /// <param name="isStandartGrz"> True - если гос. номер стандартного формата (у.е 111222RUS)</param>
        public static void PrintCheckupTemp(CheckupTempRegistrationCarOperation item, TempRegistrationOperation carView, string templatesType, bool isStandartGrz)
        {
            // Template type "2" is turned away with the PrintTypeConsts.UnsupportedOpenOffice
            // message before Word is opened.
            if (templatesType == "2")
            {
                MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice, "Внимание!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Both start as null so the finally block can tell whether Word and the document were
            // ever obtained.
            dynamic word = null;
            dynamic doc = null;

            try
            {
                word = WordHelper.OpenWorkbook();
                doc = WordHelper.GetDoc(PrintTypeConsts.PrintTO, ref word);
                if (templatesType == "2" &&
                    doc == null)
                    return;

                //Информация из ТО
                Inspectorate thisInspectorate = new InspectorateDAO(new UnitOfWork()).GetById(carView.Inspectorate_Id.Value);
                WordHelper.SetTemplate(doc, word, "mark_and_mod", carView.Name + " " + carView.MarkName);
                WordHelper.SetTemplate(doc, word, "gosnum", carView.GRZNumber);
                // SpecialMarks is split into two pieces with a limit of 40, the first for note and
                // the rest for note1. An empty piece is replaced by a single space.
                WordHelper.SetTemplate(doc, word, "note", string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(item.SpecialMarks, 40)) ? " " : ReportHelper.GetFirstTillWhitespace(item.SpecialMarks, 40));
                WordHelper.SetTemplate(doc, word, "note1", string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(item.SpecialMarks, 40, 0)) ? " " : ReportHelper.GetRestFromWhitespace(item.SpecialMarks, 40, 0));
                WordHelper.SetTemplate(doc, word, "insp_name", thisInspectorate.LongPrintName, 50, -1, true);
                if (isStandartGrz)
                {
                    // For a standard plate, characters 0–3 form the number with a space after the
                    // second character, 5–6 form the series and 8–9 form the region. Characters 4
                    // and 7 are skipped. This assumes the string is at least 10 characters long.
                    WordHelper.SetTemplate(doc, word, "num", string.Format("{0}{1} {2}{3}", carView.GRZNumber[0], carView.GRZNumber[1], carView.GRZNumber[2], carView.GRZNumber[3]));
                    WordHelper.SetTemplate(doc, word, "serie", string.Format("{0}{1}", carView.GRZNumber[5], carView.GRZNumber[6]));
                    // A third region character, at index 10, is appended only when the plate is
                    // exactly 11 characters long.
                    WordHelper.SetTemplate(doc, word, "reg", string.Format("{0}{1}{2}", carView.GRZNumber[8], carView.GRZNumber[9], carView.GRZNumber.Length == 11 ? carView.GRZNumber[10].ToString() : string.Empty));
                }
                else
                {
                    // For other plate formats the pieces returned by SplitInParts(4) are used: the
                    // first goes to num, the second to serie and all later pieces are joined into
                    // reg.
                    var temp = carView.GRZNumber.SplitInParts(4);
                    WordHelper.SetTemplate(doc, word, "num", temp.ElementAtOrDefault(0) ?? " ");
                    WordHelper.SetTemplate(doc, word, "serie", temp.ElementAtOrDefault(1) ?? " ");
                    // With two or fewer pieces there is nothing left for the region, so reg gets a
                    // single space.
                    if (temp.Count() > 2)
                    {
                        temp = temp.Skip(2).Take(temp.Count()-2);
                        WordHelper.SetTemplate(doc, word, "reg", string.Join(string.Empty, temp));
                        
                    }
                    else
                    {
                        WordHelper.SetTemplate(doc, word, "reg", " ");  
                    }
                }
            }

            catch (Exception ex)
            {
                // In service mode the error is passed up to the caller with the context message
                // prepended. Otherwise it is only shown and the method returns normally.
                if (WordHelper.IsService)
                {
                    throw new Exception("Ошибка при заполнении талона ТО. \n" + ex.Message);
                }
                MdiManager.ShowMessage("Ошибка при заполнении талона ТО.", ex);
            }
            finally
            {
                // Release happens only when both Word and the document were obtained. When GetDoc
                // returned null, nothing is released here.
                if (word != null && doc != null)
                {
                    WordHelper.ReleaseWord(word, doc);
                }
            }
        }

        /// <summary>
        /// Новое печать ТО по временной регистрации
        /// </summary>
        public static void PrintCheckupTempNew(CheckupTempRegistrationCarOperation item, TempRegistrationOperation carView, int moveYears, string templatesType, bool isPrintInspectorCheckupDo, string inspectorateLongPrintName, string inspectorInitialsName)
        {
            // Unlike PrintCheckupTemp, template type "2" is not rejected up front; Word is opened
            // first.
            dynamic word = null;
            dynamic doc = null;
            try
            {
                word = WordHelper.OpenWorkbook();
                doc = WordHelper.GetDoc(PrintTypeConsts.PrintTONew, ref word);

                // With template type "2" and no document, the method leaves before filling, and
                // the finally block skips the release because doc is null.
                if (templatesType == "2" &&
                    doc == null)
                    return;
                // The year and month markers are filled before the vehicle fields;
                // SetMarkerNextCheckupYear may return early without touching its markers.
                SetMarkerNextCheckupYear(doc, word, item, moveYears);
                SetMarkerCheckupMonth(doc, word, item);

                //Вид ТС+Марка
                WordHelper.SetTemplate(doc, word, "CarName", carView.CarNameName, 25,-1, true);
                WordHelper.SetTemplate(doc, word, "Mark", carView.MarkName, 25, -1, true);
                // When IssueYear has no value, a single space is printed instead.
                WordHelper.SetTemplate(doc, word, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");

                // Шасси(VIN)
                if (CarValidate.CheckAggregateNumber(carView.WorkNumber) != "Номер отсутствует")
                {
                    // The number is printed only when CheckAggregateNumber does not return its
                    // "number absent" text. Otherwise the VIN field gets a space, while the engine
                    // field below gets "НЕТ".
                    WordHelper.SetTemplate(doc, word, "WorkNumberVIN", CarValidate.CheckAggregateNumber(carView.WorkNumber),30, -1, true);
                }
                else
                {
                    WordHelper.SetTemplate(doc, word, "WorkNumberVIN", " ");
                }

                //№ двигателя
                if (CarValidate.CheckAggregateNumber(carView.EngineNumber) != "Номер отсутствует")
                {
                    WordHelper.SetTemplate(doc, word, "EngineNumber", CarValidate.CheckAggregateNumber(carView.EngineNumber), 30, -1, true);
                }
                else
                {
                    WordHelper.SetTemplate(doc, word, "EngineNumber", "НЕТ");
                }

                //Инспекция
                WordHelper.SetTemplate(doc, word, "Inspectorate1", !string.IsNullOrWhiteSpace(ReportHelper.GetFirstTillWhitespace(inspectorateLongPrintName, 15)) ? ReportHelper.GetFirstTillWhitespace(inspectorateLongPrintName, 15) : " ");
                WordHelper.SetTemplate(doc, word, "Inspectorate2", !string.IsNullOrWhiteSpace(ReportHelper.GetRestFromWhitespace(inspectorateLongPrintName, 15, 0)) ? ReportHelper.GetRestFromWhitespace(inspectorateLongPrintName, 15, 0) : " ");


                //Инспектор выполняший ТО
                string initialsName;
                // The flag chooses between the inspector recorded on the checkup operation and the
                // initials passed in by the caller.
                if (isPrintInspectorCheckupDo)
                {
                    initialsName = item.Inspector.InitialsName;
                }
                else
                {
                    initialsName = inspectorInitialsName;
                }
                WordHelper.SetTemplate(doc, word, "Inspector", initialsName, 18, -1, true);

                //Дата ТО
                WordHelper.SetTemplate(doc, word, "Day", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(doc, word, "Month", StringMonth.GetStringMonth(item.OperationDate.Value.Month));
                WordHelper.SetTemplate(doc, word, "Year", string.Format("{0:yy}", item.OperationDate));

                //Гос Номер
                if (!string.IsNullOrEmpty(carView.GRZNumber))
                {
                    // When the plate matches Car.GrzMask, it is cut at the same fixed positions as
                    // in PrintCheckupTemp, but without a space inside num.
                    if (new Regex(Car.GrzMask).IsMatch(carView.GRZNumber))
                    {
                        WordHelper.SetTemplate(doc, word, "num", string.Format("{0}{1}{2}{3}", carView.GRZNumber[0], carView.GRZNumber[1], carView.GRZNumber[2], carView.GRZNumber[3]));
                        WordHelper.SetTemplate(doc, word, "serie", string.Format("{0}{1}", carView.GRZNumber[5], carView.GRZNumber[6]));
                        WordHelper.SetTemplate(doc, word, "reg", string.Format("{0}{1}{2}", carView.GRZNumber[8], carView.GRZNumber[9], carView.GRZNumber.Length == 11 ? carView.GRZNumber[10].ToString() : string.Empty));

                    }
                    else
                    {
                        // A plate that does not match the mask is printed whole in num, with serie
                        // and reg left empty.
                        WordHelper.SetTemplate(doc, word, "num", carView.GRZNumber);
                        WordHelper.SetTemplate(doc, word, "serie", string.Empty);
                        WordHelper.SetTemplate(doc, word, "reg", string.Empty);   
                    }
                }
                else
                {
                    // An empty or null plate blanks all three plate markers.
                    WordHelper.SetTemplate(doc, word, "num", string.Empty);
                    WordHelper.SetTemplate(doc, word, "serie", string.Empty);
                    WordHelper.SetTemplate(doc, word, "reg", string.Empty);
                }
            }
            catch (Exception ex)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Ошибка при заполнении талона ТО временной регистрации. " + ex.Message);
                }
                MdiManager.ShowMessage("Ошибка при заполнении талона ТО временной регистрации.", ex);
            }
            finally
            {
                if (word != null && doc != null)
                {
                    WordHelper.ReleaseWord(word, doc);
                }
            }
        }
        #endregion

        #region Заполнение бланков залога

        /// <summary>
        /// Печать залога на группу машин
        /// </summary>
        public static void PrintMortgageeOnMoreCars(MortgageOperationView item, List<CarView> listCarView, string templatesType)
        {
            if (templatesType == "2")
            {
                MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice);
                return;
            }

            // Lists longer than 40 cars are refused before Word is opened, which matches the table
            // capacity used below.
            if (listCarView.Count > 40)
            {
                MdiManager.ShowMessage("Количество машин не должно превышать 40.");
                return;
            }

            dynamic word = null;
            dynamic doc = null;

            try
            {
                word = WordHelper.OpenWorkbook();
                doc = WordHelper.GetDoc(PrintTypeConsts.PrintMortgageeMoreCar, ref word);

                if (templatesType == "2" && doc == null)
                    return;

                WordHelper.SetTemplate(doc, word, "ISSUE_DATE", string.Format("{0:dd.MM.yyyy}", item.OperationDate));

                WordHelper.SetTemplate(doc, word, "OWNER_NAME", item.Name, 35, -1, true);
                WordHelper.SetTemplate(doc, word, "ZALOG_DERG_NAME", item.MortgageeName, 90, -1, true);

                // OSNOVANIE carries the full "Договор залога №… от …" wording, while OSNOVANIE2
                // repeats only the number and date.
                WordHelper.SetTemplate(doc, word, "OSNOVANIE", "Договор залога № " + item.MortgageContractNumber + " от " + string.Format("{0:dd.MM.yyyy}", item.AgreementDate));
                WordHelper.SetTemplate(doc, word, "OSNOVANIE2", item.MortgageContractNumber + " от " + string.Format("{0:dd.MM.yyyy}", item.AgreementDate));

                WordHelper.SetTemplate(doc, word, "INSP_NAME", item.InspectorateName, 60, -1, true);

                WordHelper.SetTemplate(doc, word, "INSPECTOR", item.InspectorName);
                // The period counts calendar months from the year and month parts only; days are
                // ignored. Example: a start in March and an end in January two years later gives
                // 2*12 + (1-3) = 22.
                if (item.AgreementEndDate != null && item.AgreementDate != null)
                {
                    var years = item.AgreementEndDate.Value.Year - item.AgreementDate.Value.Year;
                    var month = item.AgreementEndDate.Value.Month - item.AgreementDate.Value.Month;
                    var monthCount = years * 12 + month;
                    WordHelper.SetTemplate(doc, word, "PERIOD", monthCount.ToString());
                }
                else
                {
                    // Without both dates, the multi-car form prints "0", whereas the one-car form
                    // prints a text phrase.
                    WordHelper.SetTemplate(doc, word, "PERIOD", "0");
                }

                // Cars are written starting at row 8 of table 1. After 18 cars (rows 8 to 25) the
                // row value reaches 26, and filling switches to table 2 from row 2. The 40-car
                // limit therefore ends at row 23 of table 2.
                var row = 8;
                var num = 1;
                // Passed as the SetCell argument that selects the table: 1 for the first block of
                // rows, then 2.
                var start = 1;
                foreach (var carView in listCarView)
                {
                    if (row == 26)
                    {
                        start = 2;
                        row = 2;
                    }

                    // Column 1 holds the running ordinal num, which starts at 1 and is independent
                    // of the table switch.
                    WordHelper.SetCell(doc, start, row, 1, num.ToString());
                    WordHelper.SetCell(doc, start, row, 2, carView.Mark);
                    WordHelper.SetCell(doc, start, row, 3, carView.IssuedGrz);
                    WordHelper.SetCell(doc, start, row, 4, carView.WorkNumberText);
                    WordHelper.SetCell(doc, start, row, 5, carView.EngineNumberText);
                    WordHelper.SetCell(doc, start, row, 6, carView.TransmissionNumberText);
                    WordHelper.SetCell(doc, start, row, 7, carView.AllAxleNumbersText);
                    WordHelper.SetCell(doc, start, row, 8, carView.IssuedSvr);
                    WordHelper.SetCell(doc, start, row, 9, carView.CurrentPsm);
                    // Column 10 takes the same CarIsTransmittedText from the mortgage operation
                    // for every car.
                    WordHelper.SetCell(doc, start, row, 10, item.CarIsTransmittedText);
                    num++;
                    row++;
                }

                // After the loop num equals the car count plus one, so MARK2 is blanked when 24 or
                // fewer cars were printed.
                if (num < 26)
                {
                    WordHelper.SetTemplate(doc, word, "MARK2", " ");
                }
            }
            catch (Exception ex)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Ошибка при заполнении свидетельства о залоге на группу машин. \n" + ex.Message);
                }
                MdiManager.ShowMessage("Ошибка при заполнении свидетельства о залоге на группу машин.", ex);

            }
            finally
            {
                if (word != null && doc != null)
                {
                    WordHelper.ReleaseWord(word, doc);
                }
            }
        }

        /// <summary>
        /// Печать залога на одну машину
        /// </summary>
        public static void PrintMortgageeOnOneCar(MortgageOperationView item, string templatesType)
        {
            // Type "2" templates are rejected here too, before Word is opened.
            if (templatesType == "2")
            {
                MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice, "Внимание!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            dynamic word = null;
            dynamic doc = null;
            try
            {
                word = WordHelper.OpenWorkbook();
                doc = WordHelper.GetDoc(PrintTypeConsts.PrintMortgageeOneCar, ref word);

                if (templatesType == "2" && doc == null)
                    return;

                //дата выдачи свидетельства
                WordHelper.SetTemplate(doc, word, "DATE", string.Format("{0:dd.MM.yyyy}", item.OperationDate));



                //Машина
                WordHelper.SetTemplate(doc, word, "CAR_NAME_MARK", item.CarName);
                // The plate is printed as three separate markers. The number part is zero-padded
                // to six digits, e.g. 1234 becomes "001234".
                WordHelper.SetTemplate(doc, word, "GOSNUM8_2", item.IssueGrzCode.ToString());
                WordHelper.SetTemplate(doc, word, "GOSNUM6_2", item.IssueGrzSerie.ToString());
                WordHelper.SetTemplate(doc, word, "GOSNUM1_4", item.IssueGrzNumber.ToString().PadLeft(6, '0'));

                WordHelper.SetTemplate(doc, word, "ZAVOD_NUM", item.WorkNumberText, 15, -1, true);
                WordHelper.SetTemplate(doc, word, "ENGINE_NUM", item.EngineNumberText, 15, -1, true);
                WordHelper.SetTemplate(doc, word, "KPP_NUM", item.TransmissionNumberText, 15, -1, true);
                WordHelper.SetTemplate(doc, word, "MOST1", item.MainAxleNumberText, 15, -1, true);
                WordHelper.SetTemplate(doc, word, "SW_SER", item.IssueSvrSerie);
                // The certificate number is padded the same way. TP_NUM below stays empty when
                // PSMNumber has no value.
                WordHelper.SetTemplate(doc, word, "SW_NUM", item.IssueSvrNumber.ToString().PadLeft(6, '0'));
                WordHelper.SetTemplate(doc, word, "TP_SER", item.PSMSerie);
                WordHelper.SetTemplate(doc, word, "TP_NUM", item.PSMNumber.HasValue ? item.PSMNumber.ToString().PadLeft(6, '0') : string.Empty);

                //Собственник
                WordHelper.SetTemplate(doc, word, "OWNER2", item.Name, 50, -1, true);

                //Залогодержатель
                WordHelper.SetTemplate(doc, word, "ZALOG_DERG2", item.MortgageeName, 50, -1, true);

                //Основание исполнения обязательств
                WordHelper.SetTemplate(doc, word, "OSNOVANIE1", item.MortgageReasonIssue + " №" + item.MortgageContractNumber + " от " + string.Format("{0:dd.MM.yyyy}", item.AgreementDate), 30, -1, true);
                // Months are counted the same way as in the multi-car form, and " месяца(ев)" is
                // appended. Missing dates print the fixed text about lasting until the obligations
                // are fulfilled.
                if (item.AgreementEndDate != null && item.AgreementDate != null)
                {
                    var years = item.AgreementEndDate.Value.Year - item.AgreementDate.Value.Year;
                    var month = item.AgreementEndDate.Value.Month - item.AgreementDate.Value.Month;
                    var monthCount = years * 12 + month;
                    WordHelper.SetTemplate(doc, word, "PERIOD", monthCount + " месяца(ев)");
                }
                else
                {
                    WordHelper.SetTemplate(doc, word, "PERIOD", "До исполнения залог.обязательств");
                }

                //ТС передано
                WordHelper.SetTemplate(doc, word, "TYPE", item.CarIsTransmittedText);

                // OSNOVANIE2 repeats the contract number and date without the reason text used in
                // OSNOVANIE1.
                WordHelper.SetTemplate(doc, word, "OSNOVANIE2", " №" + item.MortgageContractNumber + " от " + string.Format("{0:dd.MM.yyyy}", item.AgreementDate));

                //Регистрация залога
                WordHelper.SetTemplate(doc, word, "INSP_NAME", item.InspectorateName);
                WordHelper.SetTemplate(doc, word, "INSPECTOR", item.InspectorName); 

            }

            catch (Exception ex)
            {
                // The error handling and the release that follows follow the same pattern as in
                // the other print methods.
                if (WordHelper.IsService)
                {
                    throw new Exception("Ошибка при заполнении свидетельства о залоге на 1 машину. \n" + ex.Message);
                }
                MdiManager.ShowMessage("Ошибка при заполнении свидетельства о залоге на 1 машину.", ex);
            }
            finally
            {
                if (word != null && doc != null)
                {
                    WordHelper.ReleaseWord(word, doc);
                }
            }
        }
        #endregion
    }
}
