/*
 * Fills an inspection act template in a word-processing document from a checkup operation, a car
 * view and the owner records loaded from the data layer. The method opens the editor and template
 * through WordHelper, then replaces named placeholders in a fixed order: inspectorate name, date
 * header, car identifiers, applicant and owner, reason lines, result marks and inspector. The
 * object from OpenWorkbook and the loaded document are passed into every SetTemplate call and
 * released together in the finally block. Errors are rethrown when WordHelper.IsService is set and
 * otherwise shown to the user.
 */
using System;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {

        /// <summary>
        /// When templatesType is "2" and the template does not load, the method throws in service
        /// mode and otherwise returns without filling anything. removeCommas is passed on to the
        /// address formatting, and isPrintInspectorCheckupDo chooses where the inspector name comes
        /// from.
        /// </summary>
        public static void PrintBlankAktCheckup(CheckupRegisteredCarOperation item, CarView carView, bool removeCommas, string templatesType, bool isPrintInspectorCheckupDo, string inspectorateLongPrintName, string inspectorInitialsName)
        {
            // Both handles are declared outside the try so the finally block can see them,
            // including after an early return or an exception.
            Object missing = null;
            Object mainDoc = null;

            try
            {
                // The object returned here is passed by ref to GetDoc, passed into every
                // SetTemplate call, and passed to ReleaseWord at the end.
                missing = WordHelper.OpenWorkbook();
                mainDoc = WordHelper.GetDoc(PrintTypeConsts.PrintBlankAkt, ref missing, null, true);
                
                // The early exit applies only to template type "2". Other types continue to
                // SetTemplate even when mainDoc is null.
                if (templatesType == "2" && mainDoc == null)
                {
                    if (WordHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    // The finally block still runs on this return, but ReleaseWord is skipped
                    // because mainDoc is null.
                    return;
                }

                WordHelper.SetTemplate(mainDoc, missing, "INSPECTORATE_NAME", inspectorateLongPrintName);
                
                #region Header
                //ДЕНЬ
                var day = item.OperationDate.Value.Day;
                // OperationDate.Value throws when the date is null, and the catch block below
                // handles it like any other fill error.
                WordHelper.SetTemplate(mainDoc, missing, "DAY", day.ToString());
                //МЕСЯЦ ПРОПИСЬЮ
                var stringMonth = StringMonth.GetStringMonth(item.OperationDate.Value.Month);
                WordHelper.SetTemplate(mainDoc, missing, "STR_MOTH", stringMonth);
                //ГОД
                var yearFull = item.OperationDate.Value.Year;
                // Only the last two characters of the year string are printed, so a four-digit
                // year keeps its last two digits.
                WordHelper.SetTemplate(mainDoc, missing, "YEAR", StringParser.TakeLast(yearFull.ToString(), 2));
                #endregion

                #region Car
                // Each car field is written only when Car.IsAggregateNumber accepts its string
                // form. Otherwise the placeholder is replaced with an empty string so the marker
                // does not stay in the printed act.
                if (Car.IsAggregateNumber(carView.GrzNumber.ToString()))
                    WordHelper.SetTemplate(mainDoc, missing, "GRZ_NUM", carView.GrzNumber.ToString());
                else
                    WordHelper.SetTemplate(mainDoc, missing, "GRZ_NUM", "");

                if (Car.IsAggregateNumber(carView.GrzSerie))
                    WordHelper.SetTemplate(mainDoc, missing, "GRZS", carView.GrzSerie);
                else
                    WordHelper.SetTemplate(mainDoc, missing, "GRZS", "");

                if (Car.IsAggregateNumber(carView.GrzRegion.ToString()))
                    WordHelper.SetTemplate(mainDoc, missing, "GRZ_KOD", carView.GrzRegion.ToString());
                else
                    WordHelper.SetTemplate(mainDoc, missing, "GRZ_KOD", "");

                if (Car.IsAggregateNumber(carView.CarName))
                    WordHelper.SetTemplate(mainDoc, missing, "CAR_NAME", carView.CarName);
                else
                    WordHelper.SetTemplate(mainDoc, missing, "CAR_NAME", "");

                if (Car.IsAggregateNumber(carView.Mark))
                    WordHelper.SetTemplate(mainDoc, missing, "CAR_MARK", carView.Mark);
                else
                    WordHelper.SetTemplate(mainDoc, missing, "CAR_MARK", "");

                if (Car.IsAggregateNumber(carView.IssueYear.ToString()))
                    WordHelper.SetTemplate(mainDoc, missing, "ISUE_YEAR", carView.IssueYear.ToString());
                else
                    WordHelper.SetTemplate(mainDoc, missing, "ISUE_YEAR", "");

                // Records whether a VIN was printed so the work number that follows can be
                // separated from it.
                var isVinExist = false;
                if (Car.IsAggregateNumber(carView.VIN))
                {
                    isVinExist = true;
                    WordHelper.SetTemplate(mainDoc, missing, "VIN", carView.VIN);
                }
                else
                    WordHelper.SetTemplate(mainDoc, missing, "VIN", "");

                var workNumber = carView.WorkNumber;
                // With both values accepted, a work number of "123" is printed as "123, ". Without
                // a VIN it is printed as "123".
                if (Car.IsAggregateNumber(workNumber))
                {
                    if (isVinExist)
                        workNumber += ", ";
                    WordHelper.SetTemplate(mainDoc, missing, "WORK_NUMBER", workNumber);
                }
                else
                    WordHelper.SetTemplate(mainDoc, missing, "WORK_NUMBER", "");

                if (Car.IsAggregateNumber(carView.EngineNumber))
                    WordHelper.SetTemplate(mainDoc, missing, "MAIN_ENGINE_NUMBER", carView.EngineNumber);
                else
                    WordHelper.SetTemplate(mainDoc, missing, "MAIN_ENGINE_NUMBER", "");

                // Each part is added only when its number property is non-null, but the printed
                // text comes from the matching Text property. Every part starts with a space, so a
                // transmission and a main axle give " КПП: t Осн. мост: m".
                WordHelper.SetTemplate(mainDoc, missing, "OTHER_ENGINE_NUMBER",
                    (carView.TransmissionNumber != null ? " КПП: " + carView.TransmissionNumberText : string.Empty)
                    + (carView.MainAxleNumber != null ? " Осн. мост: " + carView.MainAxleNumberText : string.Empty)
                    + (carView.OtherAxleNumbers != null ? " Доп. мост: " + carView.OtherAxleNumbersText : string.Empty));
                #endregion

                // Person_Id.Value throws when the car has no owner id, and the catch block handles
                // that failure.
                var dao = new PersonViewDAO(new UnitOfWork(false));
                var Owner = dao.GetById(carView.Person_Id.Value);
                JuridicalPerson juridicalPerson = null;
                // Legal-entity details are loaded only for a non-physical owner, by the same id.
                // For a physical owner juridicalPerson stays null and the else branch below is
                // used.
                if (!Owner.IsPhysical)
                {
                    var ud = new JuridicalPersonDAO(new UnitOfWork(false));
                    juridicalPerson = ud.GetById(carView.Person_Id.Value);
                }

                #region Owner
                // For a legal entity, the applicant is the empowered person and that person's
                // identity document. For anyone else, the owner's own name and document are used.
                if (juridicalPerson != null)
                {
                    // The document text is split by ReportHelper at width 37 into IDENTITY1 and a
                    // continuation in IDENTITY2, so anything past those two lines is not printed.
                    var strong1 = ReportHelper.GetFirstTillWhitespace(juridicalPerson.FullEmpoweredIdentituDocument, 37);
                    var strong2 = ReportHelper.GetRestFromWhitespace(juridicalPerson.FullEmpoweredIdentituDocument, 37, 0);
                    WordHelper.SetTemplate(mainDoc, missing, "ZAYAVITEL_FULLNAME", juridicalPerson.FullEmpoweredName);
                    WordHelper.SetTemplate(mainDoc, missing, "IDENTITY1", strong1);
                    WordHelper.SetTemplate(mainDoc, missing, "IDENTITY2", strong2);
                }
                else
                {
                    var strong1 = ReportHelper.GetFirstTillWhitespace(Owner.FullIdentituDocument, 37);
                    var strong2 = ReportHelper.GetRestFromWhitespace(Owner.FullIdentituDocument, 37, 0);
                    WordHelper.SetTemplate(mainDoc, missing, "ZAYAVITEL_FULLNAME", Owner.Name);
                    WordHelper.SetTemplate(mainDoc, missing, "IDENTITY1", strong1);
                    WordHelper.SetTemplate(mainDoc, missing, "IDENTITY2", strong2);
                }

                // The owner placeholders always come from the person record, even when the
                // applicant above is a legal entity's empowered person.
                WordHelper.SetTemplate(mainDoc, missing, "OVNER_FULLNAME", Owner.Name);
                WordHelper.SetTemplate(mainDoc, missing, "OVNER_ADRES", ReportHelper.RemoveCommas(Owner.Address, removeCommas));
                #endregion

                #region Checkup info
                // The note is cut into at most four lines of width 90. Each step takes the
                // remainder left by the previous one, so text beyond the fourth line is dropped.
                var checkupResultNote = item.CheckupResultNote;
                WordHelper.SetTemplate(mainDoc, missing, "REASON1", ReportHelper.GetFirstTillWhitespace(checkupResultNote, 90));
                var contPerviy = ReportHelper.GetRestFromWhitespace(checkupResultNote, 90, 0);
                WordHelper.SetTemplate(mainDoc, missing, "REASON2", ReportHelper.GetFirstTillWhitespace(contPerviy, 90));
                var contVtoroy = ReportHelper.GetRestFromWhitespace(contPerviy, 90, 0);
                WordHelper.SetTemplate(mainDoc, missing, "REASON3", ReportHelper.GetFirstTillWhitespace(contVtoroy, 90));
                var contTretiy = ReportHelper.GetRestFromWhitespace(contVtoroy, 90, 0);
                WordHelper.SetTemplate(mainDoc, missing, "REASON4", ReportHelper.GetFirstTillWhitespace(contTretiy, 90));

                // At most one of X1 to X4 receives X and the other three are cleared. NoGostax
                // marks X1, NoDocuments marks X2 and BadInfo marks X3.
                if (item.CheckupResult_Id == CheckupResultConsts.NoGostax)
                {
                    WordHelper.SetTemplate(mainDoc, missing, "X1", X);
                    WordHelper.SetTemplate(mainDoc, missing, "X2", string.Empty);
                    WordHelper.SetTemplate(mainDoc, missing, "X3", string.Empty);
                    WordHelper.SetTemplate(mainDoc, missing, "X4", string.Empty);
                }
                else
                {
                    if (item.CheckupResult_Id == CheckupResultConsts.NoDocuments)
                    {
                        WordHelper.SetTemplate(mainDoc, missing, "X1", string.Empty);
                        WordHelper.SetTemplate(mainDoc, missing, "X2", X);
                        WordHelper.SetTemplate(mainDoc, missing, "X3", string.Empty);
                        WordHelper.SetTemplate(mainDoc, missing, "X4", string.Empty);
                    }
                    else
                    {
                        if (item.CheckupResult_Id == CheckupResultConsts.BadInfo)
                        {
                            WordHelper.SetTemplate(mainDoc, missing, "X1", string.Empty);
                            WordHelper.SetTemplate(mainDoc, missing, "X2", string.Empty);
                            WordHelper.SetTemplate(mainDoc, missing, "X3", X);
                            WordHelper.SetTemplate(mainDoc, missing, "X4", string.Empty);
                        }
                        else
                            if (item.CheckupResult_Id == CheckupResultConsts.FailureOfTheSteering
                                || item.CheckupResult_Id == CheckupResultConsts.EngineTrouble
                                || item.CheckupResult_Id == CheckupResultConsts.TroubleWithLightingDevice
                                || item.CheckupResult_Id == CheckupResultConsts.TroubleWithWeelssOrTrack
                                || item.CheckupResult_Id == CheckupResultConsts.NotOffered
                                || item.CheckupResult_Id == CheckupResultConsts.OtherTrouble)
                            {
                                WordHelper.SetTemplate(mainDoc, missing, "X1", string.Empty);
                                WordHelper.SetTemplate(mainDoc, missing, "X2", string.Empty);
                                WordHelper.SetTemplate(mainDoc, missing, "X3", string.Empty);
                                WordHelper.SetTemplate(mainDoc, missing, "X4", X);
                            }
                            else
                            {
                                // Any other result id leaves all four marks empty.
                                WordHelper.SetTemplate(mainDoc, missing, "X1", string.Empty);
                                WordHelper.SetTemplate(mainDoc, missing, "X2", string.Empty);
                                WordHelper.SetTemplate(mainDoc, missing, "X3", string.Empty);
                                WordHelper.SetTemplate(mainDoc, missing, "X4", string.Empty);
                            }
                    }
                }

                // When isPrintInspectorCheckupDo is false, the caller-supplied initials are
                // printed. Otherwise the inspector recorded on the operation is used.
                var inspector = !isPrintInspectorCheckupDo ? inspectorInitialsName : item.Inspector.InitialsName;
                WordHelper.SetTemplate(mainDoc, missing, "INSPECTOR_FIO", inspector);
                #endregion
            }
            catch (Exception ex)
            {
                // In service mode the error is rethrown with the original message appended to the
                // prefix. Otherwise it is shown to the user and the method returns normally.
                if (WordHelper.IsService)
                {
                    throw new Exception("Ошибка при заполнении талона ТО. " + ex.Message);
                }
                MdiManager.ShowMessage("Ошибка при заполнении талона ТО.", ex);
            }
            finally
            {
                // ReleaseWord is called only when both the editor object and the document exist,
                // whether filling succeeded or failed.
                if (mainDoc != null && missing != null)
                {
                    WordHelper.ReleaseWord(missing, mainDoc);
                }
            }
        }


    }
}
