/*
 * Both methods fill a print template for a declaration that covers several vehicles, using a list
 * of TempRegistrationView entries. Each one runs the same sequence: WordHelper.OpenWorkbook, then
 * GetDoc with a print-type constant, then SetTemplate for the header placeholders, then SetCell
 * for one table row per vehicle, and finally ReleaseWord on both handles. The owner's data comes
 * only from the first entry's Person_Id, so every row is printed under that one person.
 * PrintDeclarationOnMoreCar fills table 1 with a short header. PrintDeclarationOnMoreCar2 fills
 * table 5 and adds dates, identity documents of the owner or an empowered representative, and an
 * option to strip commas from addresses.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    /// <summary>
    /// Печать объявлений
    /// </summary>
    public partial class CarDataControlPrinter
    {
        /// <summary>
        /// Печать объявления
        /// </summary>
        /// <param name="listTempRegistrationView">Заявления (объявления)</param>
        /// <param name="uow">UOW</param>
        /// <param name="templatesType">Тип шаблона печати</param>
        public static void PrintDeclarationOnMoreCar(List<TempRegistrationView> listTempRegistrationView, UnitOfWork uow, string templatesType)
        {
            // Table rows are 1-based in these SetCell calls; the first vehicle goes into row 2,
            // below what the index implies is a header row.
            const int startRow = 2;
            object oWB = WordHelper.OpenWorkbook();
            object oDoc = WordHelper.GetDoc(PrintTypeConsts.PrintDeclarationCheckupMoreCar, ref oWB);
            // The early exit happens only when templatesType is "2" and GetDoc returned null. In
            // service mode it throws; otherwise it returns without printing, and ReleaseWord is
            // never called on this path.
            if (templatesType == "2" && oDoc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                 
                return;
            }
            // The list must be non-empty, because indexing [0] on an empty List throws
            // ArgumentOutOfRangeException, and Person_Id must have a value for .Value to succeed.
            // Only the first entry's person is loaded.
            var person = (new PersonViewDAO(uow)).GetById(listTempRegistrationView[0].Person_Id.Value);
            var inspectorate = (new InspectorateDAO(uow)).GetZeroInspectorate();
            // The accusative print name is used when it has text; a null or whitespace-only value
            // falls back to the plain Name.
            WordHelper.SetTemplate(oDoc, oWB, "NameRegion", String.IsNullOrWhiteSpace(inspectorate.AccusativePrintName) ? inspectorate.Name : inspectorate.AccusativePrintName);
            // The name is split in two steps: Name1 takes the part before the first whitespace,
            // then the remainder (obtained with the arguments 60 and 0) is split again into Name2
            // and Name3.
            WordHelper.SetTemplate(oDoc, oWB, "Name1", ReportHelper.GetFirstTillWhitespace(person.Name));
            var name2 = ReportHelper.GetRestFromWhitespace(person.Name, 60, 0);
            // An empty result is replaced with a single space, so the placeholder always receives
            // a non-empty value.
            WordHelper.SetTemplate(oDoc, oWB, "Name2", !string.IsNullOrWhiteSpace(ReportHelper.GetFirstTillWhitespace(name2)) ? ReportHelper.GetFirstTillWhitespace(name2) : " ");
            WordHelper.SetTemplate(oDoc, oWB, "Name3", !string.IsNullOrWhiteSpace(ReportHelper.GetRestFromWhitespace(name2, 60, 0)) ? ReportHelper.GetRestFromWhitespace(name2, 60, 0) : " ");
            WordHelper.SetTemplate(oDoc, oWB, "Phone", !string.IsNullOrWhiteSpace(person.PhoneNumber) ? person.PhoneNumber : " ");
            // Documents and EPGUNUMBER are always given a single space, which leaves them blank on
            // the printout.
            WordHelper.SetTemplate(oDoc, oWB, "Documents", " ");
            WordHelper.SetTemplate(oDoc, oWB, "EPGUNUMBER", " ");
            for (var i = 0; i < listTempRegistrationView.Count; i++)
            {
                // Rows 2 and 3 are written without adding anything. From the third vehicle on (i =
                // 2, row 4) AddRowTable is called before each write. For example, five vehicles
                // use rows 2 to 6 and add three rows.
                if (startRow + i > 3)
                    WordHelper.AddRowTable(oDoc, 1);
                var tempRegistration = listTempRegistrationView[i];
                // Column 1 is a 1-based running number, so the first vehicle prints "1".
                WordHelper.SetCell(oDoc, 1, startRow + i, 1, (i + 1).ToString(), -1);
                WordHelper.SetCell(oDoc, 1, startRow + i, 2, tempRegistration.CarName + " " + tempRegistration.Mark, -1);
                // A null IssueYear prints an empty string rather than a space.
                WordHelper.SetCell(oDoc, 1, startRow + i, 3, tempRegistration.IssueYear == null ? "" : tempRegistration.IssueYear.ToString(), -1);
                WordHelper.SetCell(oDoc, 1, startRow + i, 4, tempRegistration.GRZNumber, -1);
                WordHelper.SetCell(oDoc, 1, startRow + i, 5, tempRegistration.WorkNumberText, -1);
                WordHelper.SetCell(oDoc, 1, startRow + i, 6, tempRegistration.EngineNumberText, -1);
                // Column 7 is not written by this method; the cells jump from 6 to 8.
                WordHelper.SetCell(oDoc, 1, startRow + i, 8, tempRegistration.TransmissionNumberText, -1);
                WordHelper.SetCell(oDoc, 1, startRow + i, 9, tempRegistration.MainAxleNumberText, -1);
                    // The number is left-padded with zeros to six digits and then joined with the
                    // series. For example, series "AB" with number 123 gives "AB 000123", and a
                    // null series with 45 gives "000045" after Trim. Longer numbers are not cut.
                    // When both parts are null, the trimmed string is empty and the cell gets a
                    // single space.
                    string psm = (tempRegistration.DiscardPsmSerie + " " + (tempRegistration.DiscardPsmNumber == null ? null : tempRegistration.DiscardPsmNumber.Value.ToString().PadLeft(6, '0'))).Trim();
                    WordHelper.SetCell(oDoc, 1, startRow + i, 10, !string.IsNullOrWhiteSpace(psm) ? psm : " ", -1);
                    // The same padding and blank rule is applied to the SVR series and number in
                    // column 11.
                    string svr = (tempRegistration.DiscardSvrSerie + " " + (tempRegistration.DiscardSvrNumber == null ? null : tempRegistration.DiscardSvrNumber.Value.ToString().PadLeft(6, '0'))).Trim();
                    WordHelper.SetCell(oDoc, 1, startRow + i, 11, !string.IsNullOrWhiteSpace(svr) ? svr : " ", -1);
            }
            // ReleaseWord receives both handles only after every placeholder and row has been
            // written.
            WordHelper.ReleaseWord(oWB, oDoc);
        }

        /// <summary>
        /// Печать объявления2
        /// </summary>
        /// <param name="listTempRegistrationView">Заявления (объявления)</param>
        /// <param name="templatesType">Тип шаблона печати</param>
        public static void PrintDeclarationOnMoreCar2(List<TempRegistrationView> listTempRegistrationView, UnitOfWork uow, string inspectorateLongPrintName, bool removeCommas, string templatesType)
        {
            // This template starts its vehicle rows at row 3, so only the first vehicle fits
            // without adding a row.
            const int startRow = 3;
            object oWB = WordHelper.OpenWorkbook();
            object oDoc = WordHelper.GetDoc(PrintTypeConsts.PrintDeclarationCheckupMoreCar2, ref oWB);
            // The same missing-template rule applies here: service mode throws, otherwise the
            // method returns without printing.
            if (templatesType == "2" && oDoc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }

            var personDao = new PersonViewDAO(uow);
            PersonView person = personDao.GetById(listTempRegistrationView[0].Person_Id.Value);
            // The comma-stripped address replaces Address on the loaded PersonView. PLACE1 and
            // PLACE2 below are then split from the cleaned value.
            person.Address = ReportHelper.RemoveCommas(person.Address, removeCommas);
            // Day and year use two-digit formats, so the 5th gives "05" and a year ending in 07
            // gives "07"; the month comes from StringMonth as text. DateTime.Now is read
            // separately for each field.
            WordHelper.SetTemplate(oDoc, oWB, "DAY1", String.Format("{0:dd}", DateTime.Now));
            WordHelper.SetTemplate(oDoc, oWB, "MONTH1", StringMonth.GetStringMonth(DateTime.Now.Month));
            WordHelper.SetTemplate(oDoc, oWB, "YEAR1", String.Format("{0:yy}", DateTime.Now));
            WordHelper.SetTemplate(oDoc, oWB, "INSPECTORATENAME", inspectorateLongPrintName);
            PhysicalPerson physical = null;
            JuridicalPerson juridical = null;
            // Exactly one of physical or juridical is loaded. Every later branch tests IsPhysical
            // again before using them, so only the loaded object is dereferenced.
            if (person.IsPhysical)
                physical = new PhysicalPersonDAO(uow).GetById(person.Id);
            else
                juridical = new JuridicalPersonDAO(uow).GetById(person.Id);
            if (person.IsPhysical)
            {
                // When EmpoweredSurname is set, the representative's name is printed in place of
                // the owner's. A null first or middle name is replaced with spaces or nothing, so
                // with only a surname "X" the value is "X  ".
                if (physical.EmpoweredSurname != null)
                    WordHelper.SetTemplate(oDoc, oWB, "PERSONNAME1", physical.EmpoweredSurname + " " +
                                                                     (physical.EmpoweredFirstname != null ? physical.EmpoweredFirstname + " " : " ") +
                                                                     (physical.EmpoweredMiddlename != null ? physical.EmpoweredMiddlename : ""));
                else
                    WordHelper.SetTemplate(oDoc, oWB, "PERSONNAME1", (!string.IsNullOrEmpty(physical.Surname) ? physical.Surname : " ") + " " +
                                                                     (!string.IsNullOrEmpty(physical.Firstname) ? physical.Firstname + " " : " ") +
                                                                     (physical.Middlename != null ? physical.Middlename : " "));
            }
            else
            {
                if (juridical.EmpoweredSurname != null)
                    WordHelper.SetTemplate(oDoc, oWB, "PERSONNAME1", juridical.EmpoweredSurname + " " +
                                                                     (juridical.EmpoweredFirstname != null ? juridical.EmpoweredFirstname + " " : " ") +
                                                                     (juridical.EmpoweredMiddlename != null ? juridical.EmpoweredMiddlename : " "));
                else
                    WordHelper.SetTemplate(oDoc, oWB, "PERSONNAME1", " ");
            }
            // The phone number is passed as stored, with no fallback to a space, unlike the first
            // method.
            WordHelper.SetTemplate(oDoc, oWB, "PHONENUMBER", person.PhoneNumber);
            if (person.IsPhysical)
            {
                // The same EmpoweredSurname test picks the identity-document type: the
                // representative's document when a representative exists, otherwise the owner's
                // own. A missing type prints a single space.
                if (physical.EmpoweredSurname != null)
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTNAME", physical.EmpoweredIdentityDocumentType != null ? physical.EmpoweredIdentityDocumentType.Name : " ");
                else
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTNAME", physical.IdentityDocumentType != null ? physical.IdentityDocumentType.Name : " ");
            }
            else
            {
                if (juridical.EmpoweredSurname != null)
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTNAME", juridical.EmpoweredIdentityDocumentType != null ? juridical.EmpoweredIdentityDocumentType.Name : " ");
                else
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTNAME", " ");
            }
            if (person.IsPhysical)
            {
                if (physical.EmpoweredSurname != null)
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTISS", physical.EmpoweredIdentityDocumentNumber + " " + physical.EmpoweredIdentityDocumentIssued);
                else
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTISS", physical.IdentityDocumentNumber + " " + physical.IdentityDocumentIssued);
            }
            else
            {
                if (juridical.EmpoweredSurname != null)
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTISS", juridical.EmpoweredIdentityDocumentNumber + " " + juridical.EmpoweredIdentityDocumentIssued);
                else
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTISS", " ");
            }
            if (person.IsPhysical)
            {
                // The issue date is formatted as dd.MM.yyyy. A null date gives an empty string
                // through String.Format.
                if (physical.EmpoweredSurname != null)
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTISD", String.Format("{0:dd.MM.yyyy}", physical.EmpoweredIdentityDocumentIssueDate));
                else
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTISD", String.Format("{0:dd.MM.yyyy}", physical.IdentityDocumentIssueDate));
            }
            else
            {
                if (juridical.EmpoweredSurname != null)
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTISD", String.Format("{0:dd.MM.yyyy}", juridical.EmpoweredIdentityDocumentIssueDate));
                else
                    WordHelper.SetTemplate(oDoc, oWB, "IDENTITYDOCUMENTISD", " ");
            }
            // Only a legal entity's representative has an authority document. It prints as the
            // type followed by "№" and the number, and all other cases get a space.
            if (person.IsPhysical)
                WordHelper.SetTemplate(oDoc, oWB, "EMPOWEREDDOCUMENT", " ");
            else
            {
                if (juridical.EmpoweredSurname != null)
                    WordHelper.SetTemplate(oDoc, oWB, "EMPOWEREDDOCUMENT", String.Format("{0} №{1}", juridical.EmpoweredAuthorityDocumentType, juridical.EmpoweredAuthorityDocumentNumber));
                else
                    WordHelper.SetTemplate(oDoc, oWB, "EMPOWEREDDOCUMENT", " ");
            }
            // The address is split at a whitespace point governed by the limit 20: PLACE1 takes
            // the first part, and PLACE2 takes the rest with commas stripped again, or a space if
            // nothing is left.
            WordHelper.SetTemplate(oDoc, oWB, "PLACE1", ReportHelper.GetFirstTillWhitespace(person.Address, 20));
            var address2 = ReportHelper.RemoveCommas(ReportHelper.GetRestFromWhitespace(person.Address, 20, 0), removeCommas);
            WordHelper.SetTemplate(oDoc, oWB, "PLACE2", !string.IsNullOrWhiteSpace(address2) ? address2 : " ");
            // The three submitted-document placeholders are always blank.
            WordHelper.SetTemplate(oDoc, oWB, "SUBMITTEDDOCUMENT1", " ");
            WordHelper.SetTemplate(oDoc, oWB, "SUBMITTEDDOCUMENT2", " ");
            WordHelper.SetTemplate(oDoc, oWB, "SUBMITTEDDOCUMENT3", " ");
            if (person.IsPhysical)
            {
                // A physical person of type PhysicalPersonTypeConsts.IP fills the legal-entity
                // block (name, Ogrnip as OGRN, INN, address, phone). In that branch PERSONNAME2,
                // PERSONADDRESS and PHONENUMBER2 are not set.
                if (physical.PhysicalPersonType_Id == PhysicalPersonTypeConsts.IP)
                {
                    WordHelper.SetTemplate(oDoc, oWB, "PERSONJuridicalNAME", physical.Name);
                    WordHelper.SetTemplate(oDoc, oWB, "OGRN", physical.Ogrnip);
                    WordHelper.SetTemplate(oDoc, oWB, "INN", physical.Inn);
                    WordHelper.SetTemplate(oDoc, oWB, "PERSONJuridicalADDR", physical.Address != null ? ReportHelper.RemoveCommas(physical.Address.FullAddress, removeCommas) : " ");
                    WordHelper.SetTemplate(oDoc, oWB, "PHONENUMBER3", person.PhoneNumber);
                }
                else
                {
                    // For other physical persons the personal block is filled. With a
                    // representative, the address is blank and only the name and phone are
                    // printed.
                    if (physical.EmpoweredSurname != null)
                    {
                        WordHelper.SetTemplate(oDoc, oWB, "PERSONNAME2", physical.EmpoweredSurname + " " +
                                                                         (physical.EmpoweredFirstname != null ? physical.EmpoweredFirstname : "") + " " +
                                                                         (physical.EmpoweredMiddlename != null ? physical.EmpoweredMiddlename : ""));
                        WordHelper.SetTemplate(oDoc, oWB, "PERSONADDRESS", " ");
                        WordHelper.SetTemplate(oDoc, oWB, "PHONENUMBER2", person.PhoneNumber);
                    }
                    else
                    {
                        WordHelper.SetTemplate(oDoc, oWB, "PERSONNAME2", (!string.IsNullOrEmpty(physical.Surname) ? physical.Surname : " ") + " " +
                                                                         (!string.IsNullOrEmpty(physical.Firstname) ? physical.Firstname : " ") + " " +
                                                                         (physical.Middlename != null ? physical.Middlename : ""));
                        WordHelper.SetTemplate(oDoc, oWB, "PERSONADDRESS", physical.Address != null ? ReportHelper.RemoveCommas(physical.Address.FullAddress, removeCommas) : " ");
                        WordHelper.SetTemplate(oDoc, oWB, "PHONENUMBER2", person.PhoneNumber);
                    }
                    // The legal-entity block is cleared to spaces for non-IP physical persons, so
                    // each placeholder in both blocks gets some value on this path.
                    WordHelper.SetTemplate(oDoc, oWB, "PERSONJuridicalNAME", " ");
                    WordHelper.SetTemplate(oDoc, oWB, "OGRN", " ");
                    WordHelper.SetTemplate(oDoc, oWB, "INN", " ");
                    WordHelper.SetTemplate(oDoc, oWB, "PERSONJuridicalADDR", " ");
                    WordHelper.SetTemplate(oDoc, oWB, "PHONENUMBER3", " ");
                }
            }
            else
            {
                // A legal entity fills the legal-entity block from its own record and blanks the
                // personal block, the mirror of the non-IP physical branch.
                WordHelper.SetTemplate(oDoc, oWB, "PERSONJuridicalNAME", juridical.Name);
                WordHelper.SetTemplate(oDoc, oWB, "OGRN", juridical.Ogrn);
                WordHelper.SetTemplate(oDoc, oWB, "INN", juridical.Inn);
                WordHelper.SetTemplate(oDoc, oWB, "PERSONJuridicalADDR", juridical.Address != null ? ReportHelper.RemoveCommas(juridical.Address.FullAddress, removeCommas) : " ");
                WordHelper.SetTemplate(oDoc, oWB, "PHONENUMBER3", person.PhoneNumber);
                WordHelper.SetTemplate(oDoc, oWB, "PERSONNAME2", " ");
                WordHelper.SetTemplate(oDoc, oWB, "PERSONADDRESS", " ");
                WordHelper.SetTemplate(oDoc, oWB, "PHONENUMBER2", " ");
            }
            // The second and third date groups repeat the current date in the same two-digit day
            // and year and text month format as the first group.
            WordHelper.SetTemplate(oDoc, oWB, "DAY2", String.Format("{0:dd}", DateTime.Now));
            WordHelper.SetTemplate(oDoc, oWB, "MONTH2", StringMonth.GetStringMonth(DateTime.Now.Month));
            WordHelper.SetTemplate(oDoc, oWB, "YEAR2", String.Format("{0:yy}", DateTime.Now));
            // Resolution, inspector and the two extra person-name placeholders are always blank,
            // as is EPGUNUMBER.
            WordHelper.SetTemplate(oDoc, oWB, "RESOLUTION", " ");
            WordHelper.SetTemplate(oDoc, oWB, "DAY3", String.Format("{0:dd}", DateTime.Now));
            WordHelper.SetTemplate(oDoc, oWB, "MONTH3", StringMonth.GetStringMonth(DateTime.Now.Month));
            WordHelper.SetTemplate(oDoc, oWB, "YEAR3", String.Format("{0:yy}", DateTime.Now));
            WordHelper.SetTemplate(oDoc, oWB, "INSPECTORNAME", " ");
            WordHelper.SetTemplate(oDoc, oWB, "PERSONNAME3", " ");
            WordHelper.SetTemplate(oDoc, oWB, "PERSONNAME4", " ");
            WordHelper.SetTemplate(oDoc, oWB, "EPGUNUMBER", " ");
            for (var i = 0; i < listTempRegistrationView.Count; i++)
            {
                // Because startRow is 3, a row is added for every vehicle after the first. For
                // example, three vehicles use rows 3 to 5 and add two rows to table 5.
                if (startRow + i > 3)
                    WordHelper.AddRowTable(oDoc, 5);
                var tempRegistration = listTempRegistrationView[i];
                WordHelper.SetCell(oDoc, 5, startRow + i, 1, (i + 1).ToString(), -1);
                WordHelper.SetCell(oDoc, 5, startRow + i, 2, tempRegistration.CarName + " " + tempRegistration.Mark, -1);
                WordHelper.SetCell(oDoc, 5, startRow + i, 3, tempRegistration.IssueYear == null ? "" : tempRegistration.IssueYear.ToString(), -1);
                WordHelper.SetCell(oDoc, 5, startRow + i, 4, tempRegistration.GRZNumber, -1);
                WordHelper.SetCell(oDoc, 5, startRow + i, 5, tempRegistration.WorkNumberText, -1);
                    // The SVR cell uses the same six-digit zero padding and single-space fallback
                    // as the first method, but here it goes in column 6.
                    string svr = (tempRegistration.DiscardSvrSerie + " " + (tempRegistration.DiscardSvrNumber == null ? null : tempRegistration.DiscardSvrNumber.Value.ToString().PadLeft(6, '0'))).Trim();
                    WordHelper.SetCell(oDoc, 5, startRow + i, 6, !string.IsNullOrWhiteSpace(svr) ? svr : " ", -1);
                    // OSAGO series and number are joined by a space without Trim. A missing part
                    // leaves a leading or trailing space, and both null give a single space.
                    WordHelper.SetCell(oDoc, 5, startRow + i, 7, tempRegistration.OsagoSerie + " " + tempRegistration.OsagoNumber, -1);
                // The checkup series and number come as one prepared string and are written as
                // given, with no blank fallback.
                WordHelper.SetCell(oDoc, 5, startRow + i, 8, tempRegistration.CheckupSerieWithNumber, -1);
            }
            // ReleaseWord is reached only after the header and all vehicle rows have been filled.
            WordHelper.ReleaseWord(oWB, oDoc);
        }
    }
}
