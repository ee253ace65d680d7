/*
 * Fills two Word print templates: an inspection slip for a temporary registration operation, and a
 * conclusion on registering a vehicle for an individual or a legal entity. Each method gets a file
 * name from WordHelper.OpenWorkbook, loads the document for its print type with GetDoc, and fills
 * named placeholders through many SetTemplate calls on that same document and file name. In the
 * finally block, Word is released only when both values were obtained. On failure, an interactive
 * run shows a message through MdiManager, while a run with WordHelper.IsService set throws a new
 * exception carrying the original message.
 */
using System;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using IS.DaldeNia.UI.NSI;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.UI.Common.ViewModels;


namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Печать талона По в режиме не списания
        /// </summary>
        internal static void PrintBlankAktCheckup(CheckupTempRegistrationCarOperation item, TempRegistrationOperation tempRegistr, bool removeCommas, string templatesType, string inspectorateLongPrintName, string inspectorInitialsName)
        {
            // Both are declared outside the try so the finally block can see them and release
            // Word, even when filling fails partway through.
            object validFileFullName = null;
            object oDoc = null;
            try
            {
                validFileFullName = WordHelper.OpenWorkbook();

                // The file name is passed by ref, so GetDoc may replace it; every later
                // SetTemplate and ReleaseWord call uses the value as it stands after this call.
                oDoc = WordHelper.GetDoc(PrintTypeConsts.PrintBlankAkt, ref validFileFullName);

                // With template type "2" and no document loaded, service mode turns this into an
                // error, while interactive mode returns silently; in both cases finally skips the
                // release because oDoc is null.
                if (templatesType == "2" && oDoc == null)
                {
                    if (WordHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }

                    return;
                }

                WordHelper.SetTemplate(oDoc, validFileFullName, "INSPECTORATE_NAME", inspectorateLongPrintName);

                // OperationDate.Value throws when the date is null, and the catch below reports
                // that. DAY is the day number without padding (e.g. 5 for the fifth), and YEAR
                // keeps the last two characters of the year text (2024 gives 24).
                int day = item.OperationDate.Value.Day;
                string month = StringMonth.GetStringMonth(item.OperationDate.Value.Month);
                int year = item.OperationDate.Value.Year;
                WordHelper.SetTemplate(oDoc, validFileFullName, "DAY", day.ToString());
                WordHelper.SetTemplate(oDoc, validFileFullName, "STR_MOTH", month);
                WordHelper.SetTemplate(oDoc, validFileFullName, "YEAR", year.ToString().TakeLast(2));

                //заполняем талон То
                if (!String.IsNullOrEmpty(tempRegistr.GRZNumber))
                {
                    // The plate text is split on single spaces. Exactly three parts go to number,
                    // series and region, e.g. "1234 AB 27" gives GRZ_NUM 1234, GRZS AB, GRZ_KOD
                    // 27. Each part is printed only if Car.IsAggregateNumber accepts it; otherwise
                    // its field is blanked.
                    var list = tempRegistr.GRZNumber.Split(' ');
                    if (list.Count() == 3)
                    {
                        var G = list[0];
                        var R = list[1];
                        var Z = list[2];

                        if (Car.IsAggregateNumber(G))
                        {
                            WordHelper.SetTemplate(oDoc, validFileFullName, "GRZ_NUM", G);
                        }
                        else
                        {
                            WordHelper.SetTemplate(oDoc, validFileFullName, "GRZ_NUM", "");
                        }

                        if (Car.IsAggregateNumber(R))
                        {
                            WordHelper.SetTemplate(oDoc, validFileFullName, "GRZS", R);
                        }
                        else
                        {
                            WordHelper.SetTemplate(oDoc, validFileFullName, "GRZS", "");
                        }

                        if (Car.IsAggregateNumber(Z))
                        {
                            WordHelper.SetTemplate(oDoc, validFileFullName, "GRZ_KOD", Z);
                        }
                        else
                        {
                            WordHelper.SetTemplate(oDoc, validFileFullName, "GRZ_KOD", "");
                        }
                    }
                    else
                    {
                        // Any other part count, including one caused by a double space, puts the
                        // whole plate text into GRZ_NUM when accepted. The series and region
                        // fields are cleared explicitly.
                        if (Car.IsAggregateNumber(tempRegistr.GRZNumber))
                        {
                            WordHelper.SetTemplate(oDoc, validFileFullName, "GRZ_NUM", tempRegistr.GRZNumber);
                        }
                        else
                        {
                            WordHelper.SetTemplate(oDoc, validFileFullName, "GRZ_NUM", "");
                        }

                        WordHelper.SetTemplate(oDoc, validFileFullName, "GRZ_KOD", "");
                        WordHelper.SetTemplate(oDoc, validFileFullName, "GRZS", "");

                    }
                }
                else
                {
                    // With no plate number, all three plate fields are set to empty.
                    WordHelper.SetTemplate(oDoc, validFileFullName, "GRZ_NUM", "");
                    WordHelper.SetTemplate(oDoc, validFileFullName, "GRZ_KOD", "");
                    WordHelper.SetTemplate(oDoc, validFileFullName, "GRZS", "");

                }

                // Model, make, issue year, work number and engine number each follow the same
                // rule: the value is printed only when Car.IsAggregateNumber accepts it, otherwise
                // the field is set to empty.
                if (Car.IsAggregateNumber(tempRegistr.CarNameName))
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "CAR_NAME", tempRegistr.CarNameName);
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "CAR_NAME", "");
                }

                if (Car.IsAggregateNumber(tempRegistr.MarkName))
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "CAR_MARK", tempRegistr.MarkName);
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "CAR_MARK", "");
                }

                if (Car.IsAggregateNumber(tempRegistr.IssueYear.ToString()))
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "ISUE_YEAR", tempRegistr.IssueYear.ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "ISUE_YEAR", "");
                }

                // This slip always prints an empty VIN field.
                WordHelper.SetTemplate(oDoc, validFileFullName, "VIN", string.Empty);
                if (Car.IsAggregateNumber(tempRegistr.WorkNumber))
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "WORK_NUMBER", tempRegistr.WorkNumber);
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "WORK_NUMBER", "");
                }

                if (Car.IsAggregateNumber(tempRegistr.EngineNumber))
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "MAIN_ENGINE_NUMBER", tempRegistr.EngineNumber);
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "MAIN_ENGINE_NUMBER", "");
                }

                // Labelled transmission and axle numbers are joined into one field, each only when
                // non-null. An empty string still adds its label. E.g. transmission "A1" with both
                // axles null gives " КПП: A1".
                WordHelper.SetTemplate(oDoc, validFileFullName, "OTHER_ENGINE_NUMBER",
                    (tempRegistr.TransmissionNumber != null ? " КПП: " + tempRegistr.TransmissionNumber : string.Empty) +
                    (tempRegistr.MainAxleNumber != null ? " Осн. мост: " + tempRegistr.MainAxleNumber : string.Empty) +
                    (tempRegistr.OtherAxleNumber != null ? " Доп. мост: " + tempRegistr.OtherAxleNumber : string.Empty));

                // Person_Id.Value throws if the operation has no person. The person view is always
                // loaded and supplies the owner fields. The juridical record is loaded under its
                // own UnitOfWork, and only when the person is not physical.
                var personView = new PersonViewDAO(new UnitOfWork(false)).GetById(tempRegistr.Person_Id.Value);
                JuridicalPerson jur = null;
                if (!personView.IsPhysical)
                {
                    jur = new JuridicalPersonDAO(new UnitOfWork(false)).GetById(tempRegistr.Person_Id.Value);
                }

                // For a legal entity, the applicant is the empowered representative from the
                // juridical record; otherwise it is the person's own name. In both branches the
                // identity document text is split by ReportHelper into a first part and a
                // remainder with 37 as the limit, and these fill the two identity lines.
                if (jur != null)
                {
                    string identity = ReportHelper.GetFirstTillWhitespace(jur.FullEmpoweredIdentituDocument, 37);
                    string identity2 = ReportHelper.GetRestFromWhitespace(jur.FullEmpoweredIdentituDocument, 37);

                    WordHelper.SetTemplate(oDoc, validFileFullName, "ZAYAVITEL_FULLNAME", jur.FullEmpoweredName);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "IDENTITY1", identity);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "IDENTITY2", identity2);
                }
                else
                {
                    string identity = ReportHelper.GetFirstTillWhitespace(personView.FullIdentituDocument, 37);
                    string identity2 = ReportHelper.GetRestFromWhitespace(personView.FullIdentituDocument, 37);

                    WordHelper.SetTemplate(oDoc, validFileFullName, "ZAYAVITEL_FULLNAME", personView.Name);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "IDENTITY1", identity);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "IDENTITY2", identity2);
                }
                // Owner name and address always come from the person view. Commas are removed from
                // the address only when removeCommas is set.
                WordHelper.SetTemplate(oDoc, validFileFullName, "OVNER_FULLNAME", personView.Name);
                WordHelper.SetTemplate(oDoc, validFileFullName, "OVNER_ADRES", ReportHelper.RemoveCommas(personView.Address, removeCommas));

                // The checkup note is spread over five lines. Each of the first four steps takes
                // the leading part up to the limit of 90 and passes the remainder on. REASON5 gets
                // the whole final remainder with no limit applied, and any empty line is printed
                // as a single space.
                string reason = item.CheckupResultNote;
                string reason1 = ReportHelper.GetFirstTillWhitespace(reason, 90);
                WordHelper.SetTemplate(oDoc, validFileFullName, "REASON1", !String.IsNullOrEmpty(reason1) ? reason1 : " ");

                string reason2 = ReportHelper.GetRestFromWhitespace(reason, 90);
                string reason21 = ReportHelper.GetFirstTillWhitespace(reason2, 90);
                WordHelper.SetTemplate(oDoc, validFileFullName, "REASON2", !String.IsNullOrEmpty(reason21) ? reason21 : " ");

                string reason3 = ReportHelper.GetRestFromWhitespace(reason2, 90);
                string reason31 = ReportHelper.GetFirstTillWhitespace(reason3, 90);
                WordHelper.SetTemplate(oDoc, validFileFullName, "REASON3", !String.IsNullOrEmpty(reason31) ? reason31 : " ");

                string reason4 = ReportHelper.GetRestFromWhitespace(reason3, 90);
                string reason41 = ReportHelper.GetFirstTillWhitespace(reason4, 90);
                WordHelper.SetTemplate(oDoc, validFileFullName, "REASON4", !String.IsNullOrEmpty(reason41) ? reason41 : " ");

                string reason5 = ReportHelper.GetRestFromWhitespace(reason4, 90);

                WordHelper.SetTemplate(oDoc, validFileFullName, "REASON5", !String.IsNullOrEmpty(reason5) ? reason5 : " ");

                // The checkup result picks at most one of X1..X4 to receive X. The others are set
                // to empty, and a result outside every listed group clears all four.
                if (item.CheckupResult_Id == CheckupResultConsts.NoGostax)
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X1", X);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X2", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X3", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X4", String.Empty);
                }
                else if (item.CheckupResult_Id == CheckupResultConsts.NoDocuments)
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X1", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X2", X);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X3", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X4", String.Empty);
                }
                else if (item.CheckupResult_Id == CheckupResultConsts.BadInfo)
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X1", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X2", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X3", X);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X4", String.Empty);
                }
                else if (item.CheckupResult_Id == CheckupResultConsts.FailureOfTheSteering ||
                         item.CheckupResult_Id == CheckupResultConsts.EngineTrouble ||
                         item.CheckupResult_Id == CheckupResultConsts.TroubleWithLightingDevice ||
                         item.CheckupResult_Id == CheckupResultConsts.TroubleWithWeelssOrTrack ||
                         item.CheckupResult_Id == CheckupResultConsts.NotOffered ||
                         item.CheckupResult_Id == CheckupResultConsts.OtherTrouble)
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X1", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X2", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X3", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X4", X);
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X1", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X2", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X3", String.Empty);
                    WordHelper.SetTemplate(oDoc, validFileFullName, "X4", String.Empty);
                }

                // The inspector's initials come straight from the caller and are written last.
                WordHelper.SetTemplate(oDoc, validFileFullName, "INSPECTOR_FIO", inspectorInitialsName);

            }
            catch (Exception ex)
            {
                // Interactive runs only show the message, so the method returns normally after a
                // failure. Service runs rethrow with the original message appended to the text.
                if (!WordHelper.IsService)
                {
                    MdiManager.ShowMessage("Ошибка при заполнении талона ТО.", ex);
                }
                else
                {
                    throw new Exception("Ошибка при заполнении талона ТО. " + ex.Message);
                }

            }
            finally
            {
                // Release needs both the file name and the document. If GetDoc failed or returned
                // null, nothing is released here.
                if (validFileFullName != null && oDoc != null)
                {
                    WordHelper.ReleaseWord(validFileFullName, oDoc);
                }
            }
        }

        #region печати заключений


        /// <summary>
        /// Печать заключения по регистрации ТС (ФЛ, ЮЛ)
        /// </summary>
        public static void PrintFinalFlUl(bool isFl, string decision, CarView item, string aggregate, string transit, DateTime? deregistrationDate)
        {
            object validFileFullName = null;
            object oDoc = null;
            try
            {
                validFileFullName = WordHelper.OpenWorkbook();
                // isFl selects the individual (ФЛ) or legal entity (ЮЛ) conclusion template; the
                // filling that follows is the same for both.
                oDoc = WordHelper.GetDoc(
                    isFl ? PrintTypeConsts.Print76RegStatementFLConclusion : PrintTypeConsts.Print76RegStatementULConclusion,
                    ref validFileFullName);

                WordHelper.SetTemplate(oDoc, validFileFullName, "Decision", decision);
                // RefuseText is always cleared in this conclusion.
                WordHelper.SetTemplate(oDoc, validFileFullName, "RefuseText", string.Empty);
                
                // The decision is compared with literal strings. For "Списать", PSM and SVR print
                // "-". Otherwise a blank series gives "-", and a series with a number gives the
                // series, a space and the number padded to six digits, e.g. "AB" and 123 give "AB
                // 000123". A missing number leaves "AB " with a trailing space.
                if (decision != "Списать")
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "PSM", string.IsNullOrWhiteSpace(item.PsmSerie) ? "-" : item.PsmSerie + " " + (item.PsmNumber.HasValue ? item.PsmNumber.Value.ToString().PadLeft(6, '0') : null));
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "PSM", "-");
                }
                if (decision != "Списать")
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "SVR", string.IsNullOrWhiteSpace(item.SvrSerie) ? "-" : item.SvrSerie + " " + (item.SvrNumber.HasValue ? item.SvrNumber.Value.ToString().PadLeft(6, '0') : null));
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "SVR", "-");
                }
                // The plate is hidden with "-" for both "Снять с учёта" and "Списать". Otherwise
                // the number is padded to four digits before series and region, e.g. 12, "AB", 27
                // give "0012 AB 27", and a blank series gives "-".
                if (decision != "Снять с учёта" && decision != "Списать")
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "GRZ",
                                       String.IsNullOrWhiteSpace(item.GrzSerie)
                                           ? "-"
                                           : (item.GrzNumber.HasValue ? item.GrzNumber.Value.ToString().PadLeft(4, '0') : null) + " " + item.GrzSerie + " " +
                                             item.GrzRegion);
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "GRZ", "-");
                }
                // Transit and aggregate texts are written exactly as the caller passed them.
                WordHelper.SetTemplate(oDoc, validFileFullName, "Tranzit", transit);
                WordHelper.SetTemplate(oDoc, validFileFullName, "Aggregate", aggregate);
                // Both date groups receive identical values: the deregistration date when given,
                // else the operation date. The dd and yy formats give two digits each, e.g. 5
                // March 2024 prints 05 and 24. With no deregistration date, OperationDate.Value
                // throws if the operation date is null, and the catch reports it.
                if (deregistrationDate != null)
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Day1", String.Format("{0:dd}", deregistrationDate));
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Month1", StringMonth.GetStringMonth(deregistrationDate.Value.Month));
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Year1", String.Format("{0:yy}", deregistrationDate));
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Day2", String.Format("{0:dd}", deregistrationDate));
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Month2", StringMonth.GetStringMonth(deregistrationDate.Value.Month));
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Year2", String.Format("{0:yy}", deregistrationDate));
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Day1", String.Format("{0:dd}", item.OperationDate));
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Month1", StringMonth.GetStringMonth(item.OperationDate.Value.Month));
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Year1", String.Format("{0:yy}", item.OperationDate));
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Day2", String.Format("{0:dd}", item.OperationDate));
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Month2", StringMonth.GetStringMonth(item.OperationDate.Value.Month));
                    WordHelper.SetTemplate(oDoc, validFileFullName, "Year2", String.Format("{0:yy}", item.OperationDate));
                }

            }
            catch (Exception ex)
            {
                // Errors are handled the same way as on the inspection slip: a message in
                // interactive mode and a rethrow in service mode.
                if (!WordHelper.IsService)
                {
                    MdiManager.ShowMessage("Ошибка при заполнении документа.", ex);
                }
                else
                {
                    throw new Exception("Ошибка при заполнении документа. " + ex.Message);
                }

            }
            finally
            {
                // As in the slip method, Word is released only when both the file name and the
                // document were obtained.
                if (validFileFullName != null && oDoc != null)
                {
                    WordHelper.ReleaseWord(validFileFullName, oDoc);
                }
            }
        }
    #endregion
    }
}
