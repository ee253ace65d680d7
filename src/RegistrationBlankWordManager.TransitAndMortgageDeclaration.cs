/*
 * Fills Word templates for two printed forms: a transit sign for one vehicle, and a mortgage
 * declaration that lists a person's vehicles in a table. Each method opens a Word session with
 * WordHelper.OpenWorkbook, then loads a named template with GetDoc, which takes the session by
 * ref. It then writes values into named placeholders with SetTemplate and, for the declaration,
 * into table cells with SetCell. The session and document are released in a finally block only
 * when both were obtained. On failure, each method throws a new exception when
 * WordHelper.IsService is set and otherwise shows the error through MdiManager.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Copies the fields of one TransitIssuanceView into the transit template. removeCommas is
        /// passed to ReportHelper.RemoveCommas for the address and destination, and templatesType
        /// "2" turns a missing template into an early exit.
        /// </summary>
        public static void PrintTransit(TransitIssuanceView item, bool removeCommas, string templatesType)
        {
            // Both handles start as null so the finally block can tell whether opening and loading
            // got far enough to need a release.
            object oMissing = null;
            object template = null;
            
            try
            {
                oMissing = WordHelper.OpenWorkbook();
                // The session is passed by ref, so GetDoc may replace the oMissing that is later
                // released.
                template = WordHelper.GetDoc(PrintTypeConsts.PrintTransit, ref oMissing);

                // With templatesType "2" and no template, the method ends here; in service mode
                // the exception below is caught by this method's own catch block.
                if (templatesType == "2" && template == null)
                {
                    if (WordHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");

                    // Because template is null, the finally block skips ReleaseWord on this path.
                    return;
                }

                WordHelper.SetTemplate(template, oMissing, "CAR_NAME_MARK", string.Format("{0} {1}", item.Name, item.Mark));
                WordHelper.SetTemplate(template, oMissing, "ZAVOD_NUM", item.WorkNumber);
                WordHelper.SetTemplate(template, oMissing, "ENGINE_NUM", item.EngineNumber);
                WordHelper.SetTemplate(template, oMissing, "KPP_NUM", item.TransmissionNumber);
                WordHelper.SetTemplate(template, oMissing, "MOST1", item.MainAxleNumber);
                // IssueYear is written with ToString and no format, so the text depends on its
                // type and the current culture.
                WordHelper.SetTemplate(template, oMissing, "OUTPUT_YEAR", item.IssueYear.ToString());
                WordHelper.SetTemplate(template, oMissing, "COLOR", item.Color);
                WordHelper.SetTemplate(template, oMissing, "ZAVOD", item.OriginalFactory);
                WordHelper.SetTemplate(template, oMissing, "TP_SER", item.PsmSerie);
                WordHelper.SetTemplate(template, oMissing, "TP_NUM", item.PsmNumberPrintText);
                // Date fields use "dd.MM.yyyy", so 5 March 2020 becomes "05.03.2020".
                WordHelper.SetTemplate(template, oMissing, "TP_ISSUE_DATE", string.Format("{0:dd.MM.yyyy}", item.PsmIssuedDate));
                WordHelper.SetTemplate(template, oMissing, "OWNER_NAME", item.PersonName);
                // The address goes through the same RemoveCommas call as DESTINATION below, so one
                // flag controls both fields.
                WordHelper.SetTemplate(template, oMissing, "OWNER_ADDRESS", ReportHelper.RemoveCommas(item.Address, removeCommas));
                WordHelper.SetTemplate(template, oMissing, "DOCUMENT_NAME", item.OwnershipDocument);
                WordHelper.SetTemplate(template, oMissing, "SZ_SERIE", item.OwnershipDocumentSerie);
                WordHelper.SetTemplate(template, oMissing, "SZ_NUM", item.OwnershipDocumentNumber);
                WordHelper.SetTemplate(template, oMissing, "SZ_ISSUE_DATE", string.Format("{0:dd.MM.yyyy}", item.OwnershipDocumentIssueDate));
                WordHelper.SetTemplate(template, oMissing, "SZ_KEM", item.OwnershipDocumentIssued);
                WordHelper.SetTemplate(template, oMissing, "DESTINATION", ReportHelper.RemoveCommas(item.Destination, removeCommas));
                WordHelper.SetTemplate(template, oMissing, "INSP_NAME", item.InspectorateName);
                WordHelper.SetTemplate(template, oMissing, "TO_DATE", string.Format("{0:dd.MM.yyyy}", item.EndDate));
                WordHelper.SetTemplate(template, oMissing, "ISSUE_DATE", string.Format("{0:dd.MM.yyyy}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "INSPECTOR", item.InspectorName);
            }
            catch (Exception ex)
            {
                // In service mode the error is thrown again with fixed text, and ex is not passed
                // to the new exception. Interactive mode passes ex to MdiManager instead.
                if (WordHelper.IsService)
                    throw new Exception("Ошибка при заполнении знака Транзит.");

                MdiManager.ShowMessage("Ошибка при заполнении знака Транзит.", ex);
            }
            finally
            {
                // This runs on the early return, on success and after a caught error, but releases
                // only when both handles exist.
                if (oMissing != null && template != null)
                {
                    WordHelper.ReleaseWord(oMissing, template);
                }
            }
        }

        /// <summary>
        /// Fills the mortgage declaration template with owner details, contract data, certificate
        /// numbers and one table row per car in listCarView. templatesType "2" is rejected before
        /// Word is opened.
        /// </summary>
        public static void PrintMortgageeDeclarationOnOneCar(MortgageOperationView item, List<CarView> listCarView , bool IsMoreCar, bool removeCommas, string templatesType, string inspectorInitialsName)
        {
            // This check runs before any Word object is created, so the unsupported-template path
            // needs no cleanup.
            if (templatesType == "2")
            {
                MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice);
                return;
            }
            
            object oMissing = null;
            object template = null;
            string str;

            try
            {
                oMissing = WordHelper.OpenWorkbook();
                template = WordHelper.GetDoc(PrintTypeConsts.PrintMorgaggeDeclaration, ref oMissing);

                if (templatesType == "2" && template == null)
                {
                    return;
                }

                // Person_Id is read with .Value, so a null id throws InvalidOperationException,
                // which the catch block below handles. The owner is loaded through a new
                // UnitOfWork on each call.
                Person person =
                    new PersonDAO(new UnitOfWork())
                        .GetById(item.Person_Id.Value);


                // Name, address, INN and email are joined into one string with ", ", and the next
                // line optionally removes commas from it.
                str = string.Format("{0}, {1}, {2}, {3}", person.Fullname, person.FullAddress, person.Inn, person.Email);
                str = ReportHelper.RemoveCommas(str, removeCommas);

                // The combined string is spread over three placeholders using a width of 40. FIO
                // takes GetFirstTillWhitespace(str, 40) and ADDRESS applies that call to
                // GetRestFromWhitespace(str, 40, 0). PHONE takes GetRestFromWhitespace twice, so
                // each placeholder holds a piece of the same string, not a separate field. Each
                // helper chain is evaluated twice, once for the test and once for the value. A
                // null or empty result becomes a single space.
                WordHelper.SetTemplate(template, oMissing, "FIO", (!string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(str, 40))) ? ReportHelper.GetFirstTillWhitespace(str, 40) : " ");
                WordHelper.SetTemplate(template, oMissing, "ADDRESS", (!string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(ReportHelper.GetRestFromWhitespace(str, 40, 0), 40))) ? ReportHelper.GetFirstTillWhitespace(ReportHelper.GetRestFromWhitespace(str, 40, 0), 40) : " ");
                WordHelper.SetTemplate(template, oMissing, "PHONE", (!string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(ReportHelper.GetRestFromWhitespace(str, 40, 0), 40, 0) ) )? ReportHelper.GetRestFromWhitespace(ReportHelper.GetRestFromWhitespace(str, 40, 0), 40, 0) : " ");

                // Only a JuridicalPerson has an empowered representative. That name is split over
                // JURFIO1 and JURFIO2 with the same width of 40, while other persons get a space
                // in both.
                if (person is JuridicalPerson)
                {
                    var fio = string.Format("{0} {1} {2}", ((JuridicalPerson)person).EmpoweredSurname,((JuridicalPerson)person).EmpoweredFirstname,((JuridicalPerson)person).EmpoweredMiddlename);
                    WordHelper.SetTemplate(template, oMissing, "JURFIO1", (!string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(fio, 40))) ? ReportHelper.GetFirstTillWhitespace(fio, 40) : " ");
                    WordHelper.SetTemplate(template, oMissing, "JURFIO2", (!string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(fio, 40, 0))) ? ReportHelper.GetRestFromWhitespace(fio, 40, 0) : " ");
                }
                else
                {
                    WordHelper.SetTemplate(template, oMissing, "JURFIO1", " ");
                    WordHelper.SetTemplate(template, oMissing, "JURFIO2", " ");
                }

                // "dd.MMMM.yyyy" uses the full month name of the current culture, so under the
                // invariant culture 5 March 2020 gives "05.March.2020".
                WordHelper.SetTemplate(template, oMissing, "MORDATE", string.Format("{0:dd.MMMM.yyyy}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "MORNUMBER", item.MortgageContractNumber);

                // The four DOC placeholders are always set to a single space.
                WordHelper.SetTemplate(template, oMissing, "DOC1", " ");
                WordHelper.SetTemplate(template, oMissing, "DOC2", " ");
                WordHelper.SetTemplate(template, oMissing, "DOC3", " ");
                WordHelper.SetTemplate(template, oMissing, "DOC4", " ");

                // All seven DAY/MONTH/YEAR groups receive the same OperationDate. YEAR uses "yy",
                // so 2020 prints as "20".
                WordHelper.SetTemplate(template, oMissing, "DAY1", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "MONTH1", string.Format("{0:MMMM}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "YEAR1", string.Format("{0:yy}", item.OperationDate));

                WordHelper.SetTemplate(template, oMissing, "DAY2", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "MONTH2", string.Format("{0:MMMM}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "YEAR2", string.Format("{0:yy}", item.OperationDate));

                WordHelper.SetTemplate(template, oMissing, "DAY3", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "MONTH3", string.Format("{0:MMMM}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "YEAR3", string.Format("{0:yy}", item.OperationDate));

                WordHelper.SetTemplate(template, oMissing, "DAY4", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "MONTH4", string.Format("{0:MMMM}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "YEAR4", string.Format("{0:yy}", item.OperationDate));

                WordHelper.SetTemplate(template, oMissing, "DAY5", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "MONTH5", string.Format("{0:MMMM}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "YEAR5", string.Format("{0:yy}", item.OperationDate));

                WordHelper.SetTemplate(template, oMissing, "DAY6", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "MONTH6", string.Format("{0:MMMM}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "YEAR6", string.Format("{0:yy}", item.OperationDate));

                WordHelper.SetTemplate(template, oMissing, "DAY7", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "MONTH7", string.Format("{0:MMMM}", item.OperationDate));
                WordHelper.SetTemplate(template, oMissing, "YEAR7", string.Format("{0:yy}", item.OperationDate));

                WordHelper.SetTemplate(template, oMissing, "Ser1", item.DepositorSerieCertificate);
                // Certificate numbers are left-padded with zeros to six characters, so 1234
                // becomes "001234". Longer values are not cut.
                WordHelper.SetTemplate(template, oMissing, "Number1", item.DepositorNumberCertificate.ToString().PadLeft(6,'0'));
                WordHelper.SetTemplate(template, oMissing, "Ser2", item.MortgreeSerieCertificate);
                WordHelper.SetTemplate(template, oMissing, "Number2", item.MortgreeNumberCertificate.ToString().PadLeft(6, '0'));

                // PERSONFIO holds the empowered representative's full name for a JuridicalPerson
                // and Fullname for anyone else.
                if (person is JuridicalPerson)
                    WordHelper.SetTemplate(template, oMissing, "PERSONFIO", string.Format("{0} {1} {2}", ((JuridicalPerson) person).EmpoweredSurname, ((JuridicalPerson) person).EmpoweredFirstname, ((JuridicalPerson) person).EmpoweredMiddlename));
                else
                    WordHelper.SetTemplate(template, oMissing, "PERSONFIO", person.Fullname);

                WordHelper.SetTemplate(template, oMissing, "INSPECTOR", inspectorInitialsName);

                // column starts at 1 and is used both as the printed sequence number and, plus
                // one, as SetCell's index. The first car therefore goes to index 2. rowCount is
                // always column minus one.
                int column = 1;
                int tableNumber = 1;
                int rowCount = 0;
                foreach (var carView in listCarView)
                {
                    // Cars 1 to 9 use rows already in the template. From the tenth car on,
                    // AddRowTable adds a row to table 1 before its cells are written. An empty
                    // list leaves the table unchanged.
                    if (rowCount >= 9)
                    {
                        WordHelper.AddRowTable(template, tableNumber);
                    }
                    // The last argument is always -1f for every cell written.
                    WordHelper.SetCell(template, tableNumber, column + 1, 1, column.ToString(), -1f);
                    WordHelper.SetCell(template, tableNumber, column + 1, 2, carView.Mark, -1f);
                    WordHelper.SetCell(template, tableNumber, column + 1, 3, carView.OriginFactoryName, -1f);
                    WordHelper.SetCell(template, tableNumber, column + 1, 4, carView.IssueYear.ToString(), -1f);
                    // Number fields that are null, empty or whitespace are written as a single
                    // space, while Mark, OriginFactoryName and Color are passed unchanged.
                    WordHelper.SetCell(template, tableNumber, column + 1, 5, (! string.IsNullOrWhiteSpace(carView.WorkNumberText)) ?  carView.WorkNumberText : " ", -1f);
                    WordHelper.SetCell(template, tableNumber, column + 1, 6, (!string.IsNullOrWhiteSpace(carView.EngineNumberText)) ? carView.EngineNumberText : " ", -1f);
                    WordHelper.SetCell(template, tableNumber, column + 1, 7, (!string.IsNullOrWhiteSpace(carView.TransmissionNumberText)) ? carView.TransmissionNumberText : " ", -1f);
                    WordHelper.SetCell(template, tableNumber, column + 1, 8, (!string.IsNullOrWhiteSpace(carView.MainAxleNumberText)) ? carView.MainAxleNumberText : " ", -1f);
                    WordHelper.SetCell(template, tableNumber, column + 1, 9, carView.Color, -1f);
                    rowCount++;
                    column++;
                }
            }
            catch (Exception ex)
            {
                // In service mode the new exception's message ends with ex.Message after a
                // newline, while interactive mode passes ex to MdiManager.
                if (WordHelper.IsService)
                    throw new Exception("Ошибка при заполнении свидетельства о залоге на 1 машину. \n" + ex.Message);

                MdiManager.ShowMessage("Ошибка при заполнении свидетельства о залоге на 1 машину.", ex);
            }
            finally
            {
                // The release runs only when both the session and the template exist; the Word
                // handles are not released otherwise.
                if (oMissing != null && template != null)
                {
                    WordHelper.ReleaseWord(oMissing, template);
                }
            }
        }
    }
}
