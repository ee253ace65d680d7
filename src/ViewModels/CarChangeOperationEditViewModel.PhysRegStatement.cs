/*
 * Validates the car change operation, opens a Word template for a physical person's registration
 * statement, and fills its named placeholders. The values come from Model, the car view, Parent
 * registration data, insurance properties and DAO lookups. The oMissing value from
 * WordHelper.OpenWorkbook is passed to every SetTemplate call and released through
 * WordHelper.ReleaseWord only at the normal end of the method. Long texts such as the operation
 * text, special notes, birth data and the identity document are cut into two lines by
 * StringParser.GetSplit, each with its own first-line limit. Most fields fall back to "" or " " so
 * that no placeholder keeps its template marker.
 */
using System;
using System.Linq;
using IS.DaldeNia.BLL.Common.Parsers;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.Core.Data.Consts;


namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarChangeOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        /// <summary>
        /// Builds and fills the statement, reading Model.Person as a PhysicalPerson throughout, so
        /// a person of another type makes the casts throw.
        /// </summary>
        private void PrintRegStatementPhysYanao()
        {
            // Returning here, before Word is opened, means a failed validation creates no Word
            // instance.
            if (!IsValidate())
                return;

            // This is a direct cast, so a CarAsView that is not a CarView throws
            // InvalidCastException.
            var car = (CarView)CarAsView;

            var oMissing = WordHelper.OpenWorkbook();
            // oMissing is passed by ref, so GetDoc works on the same value that is later given to
            // ReleaseWord.
            var worbook = WordHelper.GetDoc(PrintTypeConsts.PrintRegStaimentYanaoPhysical, ref oMissing);

            // Only the pairing of TemplatesType "2" with a null document stops the method; with
            // any other setting the method goes on and passes the returned document to SetTemplate
            // as is.
            if (ClientOptionManager.TemplatesType == "2" && worbook == null)
                return;

            var person = GetDAO<PersonDAO>().GetById((long)Model.Person_Id);
            var document = GetDAO<IdentityDocumentTypeDAO>().GetAll();

            // Uses the inspectorate's accusative print name and falls back to ShortPrintName when
            // that name is blank.
            WordHelper.SetTemplate(worbook, oMissing, "INSP_NAME", string.IsNullOrWhiteSpace(Platform.DAL.Common.Current.Inspectorate.AccusativePrintName) ? Platform.DAL.Common.Current.Inspectorate.ShortPrintName : Platform.DAL.Common.Current.Inspectorate.AccusativePrintName);

            // The INN is printed one character per cell, INN_0 to INN_11. Cell k gets the k-th
            // character when the INN is longer than k and "" otherwise. For example, a
            // 10-character INN fills INN_0 to INN_9 and blanks INN_10 and INN_11. Characters past
            // the twelfth are not placed in any cell.
            if (!string.IsNullOrWhiteSpace(Model.Person.Inn))
            {
                // innChars serves only for the length checks; the characters themselves are read
                // from Model.Person.Inn by index.
                char[] innChars = Model.Person.Inn.ToCharArray();

                if (innChars.Count() >= 1)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_0", Model.Person.Inn[0].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_0", ""); }
                if (innChars.Count() >= 2)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_1", Model.Person.Inn[1].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_1", ""); }
                if (innChars.Count() >= 3)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_2", Model.Person.Inn[2].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_2", ""); }
                if (innChars.Count() >= 4)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_3", Model.Person.Inn[3].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_3", ""); }
                if (innChars.Count() >= 5)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_4", Model.Person.Inn[4].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_4", ""); }
                if (innChars.Count() >= 6)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_5", Model.Person.Inn[5].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_5", ""); }
                if (innChars.Count() >= 7)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_6", Model.Person.Inn[6].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_6", ""); }
                if (innChars.Count() >= 8)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_7", Model.Person.Inn[7].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_7", ""); }
                if (innChars.Count() >= 9)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_8", Model.Person.Inn[8].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_8", ""); }
                if (innChars.Count() >= 10)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_9", Model.Person.Inn[9].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_9", ""); }
                if (innChars.Count() >= 11)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_10", Model.Person.Inn[10].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_10", ""); }
                if (innChars.Count() >= 12)
                {
                    WordHelper.SetTemplate(worbook, oMissing, "INN_11", Model.Person.Inn[11].ToString());
                }
                else { WordHelper.SetTemplate(worbook, oMissing, "INN_11", ""); }

            }
            else { WordHelper.SetTemplate(worbook, oMissing, "INN_0", ""); WordHelper.SetTemplate(worbook, oMissing, "INN_1", ""); WordHelper.SetTemplate(worbook, oMissing, "INN_2", ""); WordHelper.SetTemplate(worbook, oMissing, "INN_3", ""); WordHelper.SetTemplate(worbook, oMissing, "INN_4", ""); WordHelper.SetTemplate(worbook, oMissing, "INN_5", ""); WordHelper.SetTemplate(worbook, oMissing, "INN_6", ""); WordHelper.SetTemplate(worbook, oMissing, "INN_7", ""); WordHelper.SetTemplate(worbook, oMissing, "INN_8", ""); WordHelper.SetTemplate(worbook, oMissing, "INN_9", ""); WordHelper.SetTemplate(worbook, oMissing, "INN_10", ""); WordHelper.SetTemplate(worbook, oMissing, "INN_11", ""); }

            // The country is looked up only when a citizenship id is set, and its FullName is
            // printed.
            if (((PhysicalPerson)(Model.Person)).Citizenship_Id.HasValue)
            {
                var citizen_id = ((PhysicalPerson)(Model.Person)).Citizenship_Id;
                var country = GetDAO<CountryDAO>().GetById(citizen_id.Value);

                WordHelper.SetTemplate(worbook, oMissing, "CITIZEN", country.FullName);
            }
            else
            {
                WordHelper.SetTemplate(worbook, oMissing, "CITIZEN", "");
            }
            // The text always holds the fixed prefix with an embedded newline, followed by the car
            // name and mark.
            string addText = string.Concat("внести изменения в рег. данные,\n ", car.CarName, ", ", car.Mark);
            if (!string.IsNullOrWhiteSpace(addText))
            {
                // Splits the text into two pieces for TEXT0 and TEXT1, passing 54 as the limit for
                // the first piece and 1000 for the second.
                var stih = StringParser.GetSplit(2, addText, new[] { 54, 1000 });
                WordHelper.SetTemplate(worbook, oMissing, "TEXT0", stih[0]);
                WordHelper.SetTemplate(worbook, oMissing, "TEXT1", stih[1]);
            }
            else { WordHelper.SetTemplate(worbook, oMissing, "TEXT0", ""); WordHelper.SetTemplate(worbook, oMissing, "TEXT1", ""); }



            // Collects the special notes: PSM, SVR, leasing, aggregate documents and submitted
            // documents, in that order. Entries are joined by the character with code 32, a space.
            string SZ_and_7_4 = string.Empty;
            int ASCIIENTERCODE = 32;
            if (!string.IsNullOrWhiteSpace(Parent.PsmSerie))
            {
                if (Parent.PsmNumber != null)
                {
                    // Added only when the series is non-blank and the number is set. The series
                    // comes first and the number is zero-padded to six digits, so series "AB" with
                    // number 1234 gives "ПСМ: AB 001234,  " followed by the issuer and the date.
                    SZ_and_7_4 += string.Format("ПСМ: {1} {0:000000},  {2},{3:dd.MM.yyyy}", Parent.PsmNumber, Parent.PsmSerie, Parent.PsmIssue, Parent.PsmIssueDate);
                }
            }
            if (!string.IsNullOrWhiteSpace(Parent.SvrSerie))
            {
                if (Parent.SvrNumber != null)
                {
                    // A space is always put before the SVR part, so the notes start with a space
                    // when no PSM part was added.
                    SZ_and_7_4 += " " + string.Format("СВР: {1} {0:000000},  {2},{3:dd.MM.yyyy}", Parent.SvrNumber, Parent.SvrSerie, Parent.SvrIssue, Parent.SvrIssueDate);
                }
            }

            // лузинг 
            if (HasLeasing)
            {
                // Without a removal record, the leasing contract number and start date are
                // printed. Otherwise only the reason and date of the first removal in the
                // collection are printed.
                if (Model.Car.Leasing.LeasingRemoval.Count == 0)
                {
                    if (!string.IsNullOrWhiteSpace(SZ_and_7_4))
                    {
                        SZ_and_7_4 += ((char)ASCIIENTERCODE).ToString();
                    }
                    SZ_and_7_4 += "ДОГОВОР ЛИЗИНГА №";
                    SZ_and_7_4 += String.Format("{0} от {1:dd.MM.yyyy}", Model.Car.Leasing.ContractNumber, Model.Car.Leasing.StartDate);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(SZ_and_7_4))
                    {
                        SZ_and_7_4 += ((char)ASCIIENTERCODE).ToString();
                    }
                    LeasingRemoval removal = Model.Car.Leasing.LeasingRemoval.First();

                    SZ_and_7_4 += String.Format("{0} ОТ {1:dd.MM.yyyy}", removal.RemovalReason, removal.RemovalDate);
                }

            }

            // Each aggregate document adds one entry. Its aggregate type name is looked up through
            // the DAO on every pass and upper-cased, or left empty when no type id is set. The "№"
            // part appears only when the document has a non-blank number.
            foreach (var i in Model.AggregateDocument)
            {

                if (SZ_and_7_4 != "")
                {
                    SZ_and_7_4 += ((char)ASCIIENTERCODE).ToString();
                }
                SZ_and_7_4 += "ДОК-Т НА АГР. ";
                string itemName = i.AggregateDocumentTypeName;
                var dao0 = GetDAO<AggregateTypeDAO>();
                string nameType = i.AggregateType_Id.HasValue ? dao0.GetById(i.AggregateType_Id.Value).Name : null;

                SZ_and_7_4 += string.Format("{0}: {1}{2},  {3}, {4:dd.MM.yyyy}", (nameType ?? string.Empty).ToUpper(), itemName, string.IsNullOrWhiteSpace(i.Number) ? string.Empty : " №" + i.Number, i.Issued, i.IssueDate);
            }


            // Each submitted document adds its type name, an optional "№" and number, the issuer
            // and the issue date, separated the same way as the other entries.
            foreach (var item in Model.SubmittedDocument)
            {
                if (SZ_and_7_4 != "")
                {
                    SZ_and_7_4 += ((char)ASCIIENTERCODE).ToString();
                }

                var itemName = item.SubmittedDocumentTypeName;

                SZ_and_7_4 += string.Format("{0}{1},  {2}, {3:dd.MM.yyyy}", itemName, string.IsNullOrWhiteSpace(item.Number) ? string.Empty : " №" + item.Number, item.Issued, item.IssueDate);
            }

            if (!string.IsNullOrWhiteSpace(SZ_and_7_4))
            {
                // The notes go into SZ0 and SZ1 with a first-line limit of 80; blank notes clear
                // both placeholders.
                var stih1 = StringParser.GetSplit(2, SZ_and_7_4, new[] { 80, 1000 });
                WordHelper.SetTemplate(worbook, oMissing, "SZ0", stih1[0]);
                WordHelper.SetTemplate(worbook, oMissing, "SZ1", stih1[1]);
            }
            else { WordHelper.SetTemplate(worbook, oMissing, "SZ0", ""); WordHelper.SetTemplate(worbook, oMissing, "SZ1", ""); }


            // SZ2 is always cleared, and it goes through the Excel 2003 compatibility variant
            // rather than SetTemplate.
            WordHelper.SetTemplateExcel2003Compatibility(worbook, oMissing, "SZ2", string.Empty);


            // Commas are stripped from the address only as far as the RemoveCommas client option
            // asks for.
            WordHelper.SetTemplate(worbook, oMissing, "ADDRESS", ReportHelper.RemoveCommas(Model.Person.FullAddress, ClientOptionManager.RemoveCommas));
            WordHelper.SetTemplate(worbook, oMissing, "INN", Model.Person.Inn);

            // The plate number is padded to four digits, so number 12 gives "0012" followed by the
            // series and the code. With nothing set the string is two spaces, which counts as
            // whitespace, so GOSNUM gets " ".
            var grzNumber = string.Format("{0} {1} {2}", Parent.GrzNumber.HasValue ? Parent.GrzNumber.ToString().PadLeft(4, '0') : string.Empty, Parent.GrzSerie, Parent.GrzCode);
            WordHelper.SetTemplate(worbook, oMissing, "GOSNUM", !string.IsNullOrWhiteSpace(grzNumber) ? grzNumber : " ");

            WordHelper.SetTemplate(worbook, oMissing, "CATEGORY", car.Category);

            var power = car.EnginePowerLSRounded.ToString() + " / " + car.EnginePowerKWRounded.ToString();
            // When one side is empty, for example " / 110", Trim and then Trim('/') drop the
            // leading space and slash, leaving " 110". When both sides are set, "150 / 110" stays
            // as it is.
            WordHelper.SetTemplate(worbook, oMissing, "POWER", power.Trim().Trim('/'));

            if (car.EngineVolume.HasValue)
            {
                WordHelper.SetTemplate(worbook, oMissing, "VOLUME", !string.IsNullOrWhiteSpace(car.EngineVolume.ToString()) ? car.EngineVolume.ToString() : "");
            }
            else WordHelper.SetTemplate(worbook, oMissing, "VOLUME", "");

            WordHelper.SetTemplate(worbook, oMissing, "OUTPUT_YEAR", !string.IsNullOrEmpty(Model.Car.IssueYear.ToString()) ? Model.Car.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(worbook, oMissing, "ZAVOD_NUM", CarValidate.CheckAggregateNumber(Model.WorkNumber));
            WordHelper.SetTemplate(worbook, oMissing, "ENGINE_NUM", CarValidate.CheckAggregateNumber(Model.EngineNumber));
            // The axle numbers are the one field passed with the extra 25 argument and wrap: true.
            WordHelper.SetTemplate(worbook, oMissing, "MOST_NUM", CarValidate.CheckAggregateNumber(Model.AllAxleNumbersText), 25, wrap: true);
            WordHelper.SetTemplate(worbook, oMissing, "KPP_NUM",  CarValidate.CheckAggregateNumber(Model.TransmissionNumber));
            WordHelper.SetTemplate(worbook, oMissing, "COLOR", !string.IsNullOrEmpty(Model.Color) ? Model.Color : " ");
            // The car's SubtypeType wins. Otherwise "3" is printed when Parent has a non-blank
            // plate series, and " " when it has none.
            WordHelper.SetTemplate(worbook, oMissing, "GOSNUM_TYPE", !string.IsNullOrEmpty(car.SubtypeType) ? car.SubtypeType : !string.IsNullOrWhiteSpace(Parent.GrzSerie) ? "3" : " ");
            // A null nullable renders as "" through ToString, which routes it to the " " fallback.
            // The plate number is padded to four digits and the SVR and PSM numbers to six.
            WordHelper.SetTemplate(worbook, oMissing, "GOSNUM_REG", !string.IsNullOrEmpty(car.GrzRegion.ToString()) ? car.GrzRegion.ToString() : " ");
            WordHelper.SetTemplate(worbook, oMissing, "GOSNUM_NUM", !string.IsNullOrEmpty(car.GrzNumber.ToString()) ? car.GrzNumber.ToString().PadLeft(4, '0') : " ");
            WordHelper.SetTemplate(worbook, oMissing, "GOSNUM_SER", !string.IsNullOrEmpty(car.GrzSerie) ? car.GrzSerie : " ");
            WordHelper.SetTemplate(worbook, oMissing, "SW_SER", !string.IsNullOrEmpty(car.SvrSerie) ? car.SvrSerie : " ");
            WordHelper.SetTemplate(worbook, oMissing, "SW_NUM", !string.IsNullOrEmpty(car.SvrNumber.ToString()) ? car.SvrNumber.ToString().PadLeft(6, '0') : " ");
            WordHelper.SetTemplate(worbook, oMissing, "TP_SER2", !string.IsNullOrEmpty(car.PsmSerie) ? car.PsmSerie : " ");
            WordHelper.SetTemplate(worbook, oMissing, "TP_NUM2", !string.IsNullOrEmpty(car.PsmNumber.ToString()) ? car.PsmNumber.ToString().PadLeft(6, '0') : " ");
            WordHelper.SetTemplate(worbook, oMissing, "Day2", string.Format("{0:dd}", Model.OperationDate));
            // This reads OperationDate.Value, so a null operation date throws here even though the
            // Day2 and Year2 formats tolerate it.
            WordHelper.SetTemplate(worbook, oMissing, "Month2", StringMonth.GetStringMonth((int)Model.OperationDate.Value.Month));
            WordHelper.SetTemplate(worbook, oMissing, "Year2", string.Format("{0:yyyy}", Model.OperationDate));
            WordHelper.SetTemplate(worbook, oMissing, "RegOrDereg", "Зарегистрировать");

            string dateOVIN = " " + DateHelper.GetDate(Parent.PsmIssueDate);
            string PlaceIn = " " + Parent.PsmIssue;
            // Series and number are joined with no separator. When every part is empty the result
            // is only spaces, and the check below turns it into "".
            var TP_SER_NUM_KEMVIDAN = Parent.PsmSerie + Parent.PsmNumber + dateOVIN + PlaceIn;

            if (!string.IsNullOrWhiteSpace(TP_SER_NUM_KEMVIDAN))
            {
                WordHelper.SetTemplate(worbook, oMissing, "TP_SER_NUM_KEM", TP_SER_NUM_KEMVIDAN);
            }
            else
            {
                WordHelper.SetTemplate(worbook, oMissing, "TP_SER_NUM_KEM", "");
            }

            // This check also sends a null VIN to the else branch.
            if (!string.IsNullOrWhiteSpace(car.VIN))   // если вин = null то сработает else
            {
                WordHelper.SetTemplate(worbook, oMissing, "VIN", car.VIN);
            }
            else
            {
                WordHelper.SetTemplate(worbook, oMissing, "VIN", "");
            }


            var text9 = string.Empty;
            string text_OsagoLastDate = String.Empty;

            // The end-date suffix is added only when DateHelper returns a non-blank text for
            // OsagoEndDate.
            if (!string.IsNullOrWhiteSpace(DateHelper.GetDate(OsagoEndDate)))
            {
                text_OsagoLastDate = " ДАТА ОКОНЧАНИЯ " + DateHelper.GetDate(OsagoEndDate);
            }

            // A null OsagoSerie selects the non-standard number. Otherwise the series and number
            // are joined with a space, for example "XXX 0123456" followed by " ДАТА ОКОНЧАНИЯ "
            // and the date.
            text9 = OsagoSerie == null ? OsagoNotStandardNumber + text_OsagoLastDate : OsagoSerie + " " + OsagoNumber + text_OsagoLastDate;

            if (!string.IsNullOrWhiteSpace(text9))
            {
                WordHelper.SetTemplate(worbook, oMissing, "OSAGO", text9);
            }
            else
            {
                WordHelper.SetTemplate(worbook, oMissing, "OSAGO", "");
            }
            // OWNER1 and OWNER2 get the same value: the physical person's Name, or Fullname when
            // Name is null.
            WordHelper.SetTemplate(worbook, oMissing, "OWNER1", ((PhysicalPerson)(Model.Person)).Name == null ? Model.Person.Fullname : ((PhysicalPerson)(Model.Person)).Name);
            WordHelper.SetTemplate(worbook, oMissing, "OWNER2", ((PhysicalPerson)(Model.Person)).Name == null ? Model.Person.Fullname : ((PhysicalPerson)(Model.Person)).Name);

            var tmp_string_bith = BLL.Common.Parsers.StringParserAdapter.RemoveCommas(((PhysicalPerson)(Model.Person)).Birthplace, ClientOptionManager.RemoveCommas);
            // Birth date and birthplace are joined by one space and split into BIRTH0 and BIRTH1
            // with a first-line limit of 70.
            var text7 = DateHelper.GetDate(((PhysicalPerson)(Model.Person)).BirthDate) + " " + tmp_string_bith;

            if (!string.IsNullOrWhiteSpace(text7))
            {
                var stih3 = StringParser.GetSplit(2, text7, new[] { 70, 1000 });
                WordHelper.SetTemplate(worbook, oMissing, "BIRTH0", stih3[0]);
                WordHelper.SetTemplate(worbook, oMissing, "BIRTH1", stih3[1]);
            }
            else { { WordHelper.SetTemplate(worbook, oMissing, "BIRTH0", ""); WordHelper.SetTemplate(worbook, oMissing, "BIRTH1", ""); } }

            WordHelper.SetTemplate(worbook, oMissing, "PHONE", !string.IsNullOrEmpty(Model.Person.PhoneNumber) ? Model.Person.PhoneNumber : " ");

            // A null from GetPreGrz becomes "" so that the comparison below works.
            var pregrz = Client.GetPreGrz(Parent) ?? string.Empty;
            // The earlier plate is printed only when it differs from the formatted current plate
            // in grzNumber, so an unchanged plate is not shown as discarded.
            WordHelper.SetTemplate(worbook, oMissing, "DISCARD_GRZ", !string.IsNullOrEmpty(pregrz) && pregrz != grzNumber ? pregrz : " ");

            // The identity document is printed only when both its type and its number are set. The
            // type, number, issuer and date are joined and split with a first-line limit of 61.
            if ((((PhysicalPerson)(Model.Person)).IdentityDocumentType != null) && (((PhysicalPerson)(Model.Person)).IdentityDocumentNumber != null))
            {
                var TIPname = ((PhysicalPerson)(Model.Person)).IdentityDocumentType.Name;
                var nomer = ((PhysicalPerson)(Model.Person)).IdentityDocumentNumber;
                string placeIN = ((PhysicalPerson)(Model.Person)).IdentityDocumentIssued;
                String dateIN = DateHelper.GetDate(((PhysicalPerson)(Model.Person)).IdentityDocumentIssueDate);
                string dat1p = TIPname + "  " + nomer + "  " + placeIN + " " + dateIN;

                var stih4 = StringParser.GetSplit(2, dat1p, new[] { 61, 1000 });
                WordHelper.SetTemplate(worbook, oMissing, "PASSPORT0", stih4[0]);
                WordHelper.SetTemplate(worbook, oMissing, "PASSPORT1", stih4[1]);
            }
            else
            {
                WordHelper.SetTemplate(worbook, oMissing, "PASSPORT0", "");
                WordHelper.SetTemplate(worbook, oMissing, "PASSPORT1", "");
            }


            WordHelper.SetTemplate(worbook, oMissing, "MARK", car.Mark);

            if (!string.IsNullOrWhiteSpace(car.OriginFactory))
            {
                // Leading and trailing commas are trimmed from the factory name.
                WordHelper.SetTemplate(worbook, oMissing, "FACTORY", car.OriginFactory.Trim(','));
            }
            else { WordHelper.SetTemplate(worbook, oMissing, "FACTORY", ""); }

            WordHelper.SetTemplate(worbook, oMissing, "TYPE_TS", car.CarName);


            // доверенный    
            if ((PhysicalPerson)(Model.Person) != null)
            {
                var name = string.Empty;
                var fname = string.Empty;
                var mname = string.Empty;
                name = Model.EmpoweredSurname;
                fname = Model.EmpoweredFirstname;
                mname = Model.EmpoweredMiddlename;
                var DGFMname = string.Format("{0} {1} {2}", name, fname, mname);


                // Each part starts as " " so that a missing document type, number or issue data
                // still leaves a placeholder value.
                var dat = " ";
                var nom = " ";
                var place = " ";
                var dat1 = " ";

                if (Model.EmpoweredIdentityDocumentType != null)
                { dat = Model.EmpoweredIdentityDocumentType.Name; }

                if (!string.IsNullOrWhiteSpace(Model.EmpoweredIdentityDocumentNumber))
                { nom = Model.EmpoweredIdentityDocumentNumber; }

                var place1 = Model.EmpoweredIdentityDocumentIssueDate.HasValue ? Model.EmpoweredIdentityDocumentIssueDate.Value.ToString("dd.MM.yyyy") : string.Empty;

                // The ", ВЫДАН" part is added when either the issue date or the issuer is present.
                // A missing one of the two leaves an empty slot between spaces.
                if (!string.IsNullOrWhiteSpace(place1) || !string.IsNullOrWhiteSpace(Model.EmpoweredIdentityDocumentIssued))
                { place = string.Format(", ВЫДАН {0} {1}", place1, Model.EmpoweredIdentityDocumentIssued); }

                dat1 = string.Format("{0} {1} {2}", dat, nom, place);

                WordHelper.SetTemplate(worbook, oMissing, "DOV_OWNER", DGFMname);//уже с отчеством
                // DOV_BIRTHDAY is always set to a single space.
                WordHelper.SetTemplate(worbook, oMissing, "DOV_BIRTHDAY", " ");
                WordHelper.SetTemplate(worbook, oMissing, "DOV_PASSPORT", dat1);

                WordHelper.SetTemplate(worbook, oMissing, "DOVER", !string.IsNullOrWhiteSpace(Model.EmpoweredAuthorityDocument) ? Model.EmpoweredAuthorityDocument : " ");
            }

            // Hands the oMissing value back to WordHelper once every placeholder has been set.
            WordHelper.ReleaseWord(oMissing);
        }
    }
}
