/*
 * Fills a vehicle inspection conclusion template in Word, or in the office service the helper
 * wraps, from a person, a car and an inspection operation. PrintCheckupOperationConclusion opens
 * the application, loads the template and fills the header fields and the dates. It then writes
 * one row of the first table, with the car, the inspection result and the special documents.
 * Failures either propagate as a wrapped exception in service mode or are shown to the user, and
 * the Word objects are released afterwards. SetMarkerCheckupMonth is a separate helper that puts X
 * on the template's marker for the next inspection month and blanks the other eleven.
 */
using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;


namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        #region Печать заключения о техосмотре
        /// <summary>
        /// Builds and fills the conclusion document in one pass. The steps run in order: open the
        /// application, get the template, set the header markers, fill the table row, then release.
        /// Everything between opening and filling sits in one try block, so an error at any step
        /// skips the remaining fields. operation may be null for the header dates, but the
        /// special-document loop dereferences it directly, so a null operation ends in the catch
        /// block.
        /// </summary>
        public static void PrintCheckupOperationConclusion(PersonView personView, CarView carView,
            CheckupRegisteredCarOperation operation,
            string statementInspectorInitialName, string templatesType)
        {

            // Both start as null so the finally block can tell whether the application and the
            // document were actually obtained before releasing them.
            object word = null;
            object doc = null;
            try
            {
                word = WordHelper.OpenWorkbook();
                // получаем шаблон
                doc = WordHelper.GetDoc(PrintTypeConsts.PrintConclusionCheckup, ref word, null, true);
                // templatesType "2" is the one case that gets special handling when the template
                // could not be loaded. The helper is told whether it runs as a service. Filling
                // still continues afterwards with a null doc.
                if (templatesType == "2" && doc == null)
                {
                    PrintHelper.NotLoadTemplateInOpenOffice(WordHelper.IsService);
                }
                // Если это физ.лицо, то заполняем как физ. иначе берем декларанта
                var declarant = FillDeclarant(personView, carView);
                // строим название для шаблона
                WordHelper.SetTemplate(doc, word, "Inspectorate", Current.Inspectorate.LongPrintName?.ToUpper());
                WordHelper.SetTemplate(doc, word, "OwnerName", carView.PersonName);
                // The representative is filled only for a non-physical person, using the
                // declarant's full name. For a physical person the marker is set to an empty
                // string rather than left untouched.
                WordHelper.SetTemplate(doc, word, "Representative", !personView.IsPhysical ? declarant.FullName : string.Empty);

                // The checkup date falls back to the current moment when there is no operation or
                // no operation date. The day, month and year markers below all derive from this
                // one value, so they always agree.
                var checkupDate = operation?.OperationDate ?? DateTime.Now;
                WordHelper.SetTemplate(doc, word, "DayCheckup", checkupDate.Day.ToString());
                WordHelper.SetTemplate(doc, word, "MonthCheckup", DateHelper.GetStringMonth(checkupDate));
                // The "yy" format writes only the last two digits of the year. The template
                // presumably supplies the century digits itself.
                WordHelper.SetTemplate(doc, word, "YearCheckup", string.Format("{0:yy}", checkupDate));

                // The decision date is always today, not the operation date. Printing on a later
                // day gives different decision fields but the same checkup fields.
                WordHelper.SetTemplate(doc, word, "DayDecision", DateTime.Today.Day.ToString());
                WordHelper.SetTemplate(doc, word, "MonthDecision", DateHelper.GetStringMonth(DateTime.Today));
                WordHelper.SetTemplate(doc, word, "YearDecision", string.Format("{0:yy}", DateTime.Today));

                WordHelper.SetTemplate(doc, word, "FIOInspector", statementInspectorInitialName);
                // The count is fixed at 1 because only one car row is written below.
                WordHelper.SetTemplate(doc, word, "CountCar", 1);
                WordHelper.SetTemplate(doc, word, "Declarant", declarant.InitialName);
               

                var iCountLine = 0;
                if (iCountLine != 0)
                {
                    WordHelper.AddRowTable(doc, 1);
                }
                // With iCountLine at 0, every cell goes to row 2 of table 1. Column 1 receives the
                // ordinal "1". Column 4 is never written, so it keeps whatever the template holds.
                WordHelper.SetCell(doc, 1, 2 + iCountLine, 1, (iCountLine + 1).ToString());
                // Null car name or registration number values become empty strings, so the cell is
                // cleared rather than given null.
                WordHelper.SetCell(doc, 1, 2 + iCountLine, 2, carView.CarNameAndMark ?? string.Empty);
                WordHelper.SetCell(doc, 1, 2 + iCountLine, 3, carView.GrzSerieNumber ?? string.Empty);
                // This passes null when either the operation or its result is missing, unlike the
                // columns above, which substitute an empty string.
                WordHelper.SetCell(doc, 1, 2 + iCountLine, 5, operation?.CheckupResult?.Name);
                string temp = string.Empty;
                // Two kinds of special documents are skipped: those of the LaminatingBag type, and
                // those whose serie number contains "Изъят" in any letter case, since both sides
                // are lower-cased before comparing. Each remaining document adds its block subtype
                // name, a space, its serie number and a CRLF. For example, two kept documents
                // yield two lines ending in line breaks. A missing subtype name concatenates as
                // empty, leaving just a leading space before the number.
                foreach (var item in operation.OperationSpecialDocument.Where(x=> x.SpecialDocumentType_Id != PlatformSpecialDocumentTypeConsts.LaminatingBag).Where(x => !x.SpecialDocument.SerieNumber.ToLower().Contains("Изъят".ToLower())).ToList())
                    temp += item?.SpecialDocument?.SpecialDocumentBlock?.Subtype?.Name + " " +
                    item?.SpecialDocument?.SerieNumber + "\r\n";
                // If no document passes the filter, temp stays empty and column 6 is written as an
                // empty string.
                WordHelper.SetCell(doc, 1, 2 + iCountLine, 6, temp);

                iCountLine++;
            }
            catch (Exception ex)
            {
                // In service mode there is no user to show a dialog to, so the error is rethrown
                // with the original message appended after a fixed prefix. Otherwise it is shown
                // through the MDI manager and the method returns normally.
                if (WordHelper.IsService)
                    throw new Exception("Ошибка при заполнении талона ТО. \n" + ex.Message);

                MdiManager.ShowMessage("Ошибка при заполнении талона ТО.", ex);
            }
            finally
            {
                //release com objects to fully kill word process from running in the background
                if (word != null && doc != null)
                    WordHelper.ReleaseWord(word, doc);
            }
        }
        #endregion
        /// <summary>
        /// Marks the month of the next inspection on the template. Exactly one of twelve markers
        /// receives X and the rest are set to empty strings, so a month from a previous fill cannot
        /// remain marked. Only the two checkup operation types supply a month. For any other
        /// Operation the month stays 0 and the default branch blanks all twelve markers.
        /// </summary>
        private static void SetMarkerCheckupMonth(object doc, object word, Operation item)
        {
            // A null item returns before any marker is touched, so the template keeps whatever
            // marker text it had.
            if (item == null)
                return;
            
            // 0 is the value used when no branch below sets a month; it falls through to the
            // default case.
            var month = 0;
            if (item is CheckupRegisteredCarOperation)
            {
                var operation = item as CheckupRegisteredCarOperation;

                // A missing next checkup date also returns without setting any marker. This
                // differs from an unrecognized operation type, which clears all of them.
                if (!operation.NextCheckupDate.HasValue) return;

                month = operation.NextCheckupDate.Value.Month;
            }
            // Both type checks run one after the other. Each one only sets month when its own next
            // checkup date has a value.
            if (item is CheckupTempRegistrationCarOperation)
            {
                var operation = item as CheckupTempRegistrationCarOperation;

                if (!operation.NextCheckupDate.HasValue) return;

                month = operation.NextCheckupDate.Value.Month;
            }
            // DateTime.Month is always 1 to 12, so the default case is reached only through month
            // 0. For example, a next checkup date in March gives month 3: "mar3" receives X and
            // the other eleven markers, "jan1" through "dec12", are set to empty.
            switch (month)
            {

                // Each case writes the chosen month's marker first and then blanks the others. The
                // marker names "okt10" and "now11" must match the template exactly as written.
                case 1:
                    WordHelper.SetTemplate(doc, word, "jan1", X);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
                case 2:
                    WordHelper.SetTemplate(doc, word, "feb2", X);
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
                case 3:
                    WordHelper.SetTemplate(doc, word, "mar3", X);
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
                case 4:
                    WordHelper.SetTemplate(doc, word, "apr4", X);
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
                case 5:
                    WordHelper.SetTemplate(doc, word, "may5", X);
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
                case 6:
                    WordHelper.SetTemplate(doc, word, "jun6", X);
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
                case 7:
                    WordHelper.SetTemplate(doc, word, "jul7", X);
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
                case 8:
                    WordHelper.SetTemplate(doc, word, "aug8", X);
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
                case 9:
                    WordHelper.SetTemplate(doc, word, "sep9", X);
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
                case 10:
                    WordHelper.SetTemplate(doc, word, "okt10", X);
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
                case 11:
                    WordHelper.SetTemplate(doc, word, "now11", X);
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
                case 12:
                    WordHelper.SetTemplate(doc, word, "dec12", X);
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    break;
                // Clears all twelve markers, so an operation of another type prints with no month
                // marked.
                default:
                    WordHelper.SetTemplate(doc, word, "jan1", string.Empty);
                    WordHelper.SetTemplate(doc, word, "feb2", string.Empty);
                    WordHelper.SetTemplate(doc, word, "mar3", string.Empty);
                    WordHelper.SetTemplate(doc, word, "apr4", string.Empty);
                    WordHelper.SetTemplate(doc, word, "may5", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jun6", string.Empty);
                    WordHelper.SetTemplate(doc, word, "jul7", string.Empty);
                    WordHelper.SetTemplate(doc, word, "aug8", string.Empty);
                    WordHelper.SetTemplate(doc, word, "sep9", string.Empty);
                    WordHelper.SetTemplate(doc, word, "okt10", string.Empty);
                    WordHelper.SetTemplate(doc, word, "now11", string.Empty);
                    WordHelper.SetTemplate(doc, word, "dec12", string.Empty);
                    break;
            }
        }
    }
}
