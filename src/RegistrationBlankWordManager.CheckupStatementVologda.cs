/*
 * Fills a Word statement template with party, fee and date data, and builds a short screenshot
 * report in Word. The two statement methods share one pattern: open Word through WordHelper, get
 * the template document for the PrintCarCheckupStatementVO print type, write every named
 * placeholder with SetTemplate, then call ReleaseWord, with a finally block that calls ReleaseWord
 * again with the template path when both handles were obtained. The first fills either the
 * physical or the juridical section from a Person and blanks the other; the second fills only the
 * juridical section from a TempRegistrationOwner. PrintInfoScreenshot drives Word Interop directly
 * and leaves the new document open and visible.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Plain holder of five text properties with no logic of its own.
        /// </summary>
        class Declarant
        {
            public string FullName { get; set; }
            public string BirthDate { get; set; }
            public string BirthPlace { get; set; }
            public string ResidencePlace { get; set; }
            public string InitialName { get; set; }
        }

        /// <summary>
        /// Fills the statement for a Person. templatesType "2" with no template document ends the
        /// call silently; regionName is used only when a parsed address has no region;
        /// documentTypes must hold exactly one entry for each referenced document type id, since
        /// Single throws otherwise. The REQUISITE line substitutes a fixed word for a blank fee:
        /// tax "100" with blank gostax gives "Сбор: 100; Госпошлина: ОТСУТСТВУЕТ".
        /// </summary>
        public static void PrintCarCheckupStatementVO(string templatesType,Person person, List<IdentityDocumentType> documentTypes,string regionName,string tax,string gostax)
        {
            // Both handles start as null so the finally block can tell whether Word and the
            // template were obtained before a failure.
            object objWord = null;
            object objTempPath = null;
            try
            {
                objWord = WordHelper.OpenWorkbook();
                // objWord is passed by ref, so GetDoc may replace the handle OpenWorkbook
                // returned; every later call uses whatever it holds afterwards.
                objTempPath = WordHelper.GetDoc(Core.Data.Consts.PrintTypeConsts.PrintCarCheckupStatementVO, ref objWord);
                // For templatesType "2" a missing template ends the method without an error, and
                // finally skips ReleaseWord because objTempPath is null. Other template types
                // continue even with a null path.
                if (templatesType == "2" && objTempPath == null)
                {
                    return;
                }
                // These five values are declared unassigned and set in both branches below, which
                // the compiler requires before they reach the owner placeholders; any new branch
                // must assign all five as well.
                string fioEmployer; // ФИО лица (полностью) PhysicalPerson
                string phoneEmployer;//телефон
                string documentTypeNameEmployer;//документ
                string documentSeriaEmployer;
                string documentIssueDateEmployer;

                // Any Person that is not a PhysicalPerson is cast to JuridicalPerson in the else
                // branch; another subtype would throw InvalidCastException, which the catch turns
                // into the generic error.
                if (person is PhysicalPerson)
                {
                    var physical = (PhysicalPerson)person;

                    // Parsed once and used by both the IP branch and the other physical branch for
                    // their address lines.
                    var persProfAddress = AddressParser.Address(physical.FactualAdres);

                    // A PhysicalPerson of the IP type is written into the juridical section (name,
                    // INN, Ogrnip as OGRN), and the physical placeholders are blanked.
                    if (physical.PhysicalPersonType_Id == Core.Data.Consts.PhysicalPersonTypeConsts.IP)
                    { //ИП
                        //Полное наименование юридического лица/индивидуального предпринимателя
                        WordHelper.SetTemplate(objTempPath, objWord, "NAMEJURIDICALPERSON", physical.Fullname ?? "", 65, -1, true);
                        WordHelper.SetTemplate(objTempPath, objWord, "INN", physical.Inn ?? "");
                        WordHelper.SetTemplate(objTempPath, objWord, "OGRN", physical.Ogrnip ?? "");
                        // The parsed address is used only when it yields a non-blank Region;
                        // otherwise the lines are built from regionName plus the person's own
                        // stored address fields.
                        if (!string.IsNullOrWhiteSpace(persProfAddress.Region))
                        {
                            WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL1", persProfAddress.Region + ",", 25, -1, true);
                            // Parts are joined with ", " without skipping empties, and City falls
                            // back to Village when City is blank. Example: district "D", blank
                            // city, village "V", street "S", house "1", blank building, room "5"
                            // gives "D, V, S, 1, , 5".
                            WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL2", persProfAddress.RegionDistrict + ", " + (string.IsNullOrWhiteSpace(persProfAddress.City) ? persProfAddress.Village : persProfAddress.City) + ", " + persProfAddress.Street + ", " + persProfAddress.House + ", " + persProfAddress.Building + ", " + persProfAddress.Room, 65, -1, true);
                        }
                        else
                        {
                            WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL1", regionName + ",", 25, -1, true);
                            WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL2", physical.RegionDistrict + ", " + (string.IsNullOrWhiteSpace(physical.City) ? physical.Village : physical.City) + ", " + physical.Street + ", " + physical.HouseNumber + ", " + physical.Building + ", " + physical.ApartmentNumber, 65, -1, true);
                        }
                        // Every placeholder of the unused section still gets a single space, so
                        // each template marker receives a value whichever branch runs. KPP is
                        // filled only for a JuridicalPerson.
                        WordHelper.SetTemplate(objTempPath, objWord, "FIOPHYSICALPERSON", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "BIRTHDAY", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "BIRTHPLACE1", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "BIRTHPLACE2", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "KPP", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "LOCATION", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "PHONE", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENT1", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENT2", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "ISSUEDATE", " ");

                    }
                    else
                    {
                        // The birthplace is parsed separately from the address into Region,
                        // RegionDistrict, City and Village parts.
                        var birth = AddressParser.BirthPlace(physical.Birthplace);
                        //Физ. лицо
                        WordHelper.SetTemplate(objTempPath, objWord, "FIOPHYSICALPERSON", physical.Fullname ?? "", 65, -1, true);
                        // Formatted as two-digit day, two-digit month and four-digit year,
                        // dot-separated, with " г." appended.
                        WordHelper.SetTemplate(objTempPath, objWord, "BIRTHDAY", String.Format("{0:dd.MM.yyyy} г.", physical.BirthDate));
                        // BIRTHPLACE1 carries only the region plus a comma; BIRTHPLACE2 continues
                        // with district and city, or village when city is blank.
                        WordHelper.SetTemplate(objTempPath, objWord, "BIRTHPLACE1", birth.Region + ",", 20, -1, true);
                        WordHelper.SetTemplate(objTempPath, objWord, "BIRTHPLACE2", birth.RegionDistrict + ", " + (string.IsNullOrWhiteSpace(birth.City) ? birth.Village : birth.City), 65, -1, true);

                        // Same region test as the IP branch, but the whole address, region
                        // included, goes into the single LOCATION placeholder.
                        if (!string.IsNullOrWhiteSpace(persProfAddress.Region))
                        {
                            WordHelper.SetTemplate(objTempPath, objWord, "LOCATION", persProfAddress.Region + ", " + persProfAddress.RegionDistrict + ", " + (string.IsNullOrWhiteSpace(persProfAddress.City) ? persProfAddress.Village : persProfAddress.City) + ", " + persProfAddress.Street + ", " + persProfAddress.House + ", " + persProfAddress.Building + ", " + persProfAddress.Room, 50, -1, true);
                        }
                        else
                        {
                            WordHelper.SetTemplate(objTempPath, objWord, "LOCATION", regionName + ", " + physical.RegionDistrict + ", " + (string.IsNullOrWhiteSpace(physical.City) ? physical.Village : physical.City) + ", " + physical.Street + ", " + physical.HouseNumber + ", " + physical.Building + ", " + physical.ApartmentNumber, 50, -1, true);
                        }
                        WordHelper.SetTemplate(objTempPath, objWord, "PHONE", physical.PhoneNumber ?? "", 10, -1, true);
                        // With no document type id the name part is a single space, giving " ,";
                        // otherwise the matching type name from documentTypes followed by a comma.
                        WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENT1", (physical.IdentityDocumentType_Id == null ? " " : documentTypes.Single(x => x.Id == physical.IdentityDocumentType_Id).Name) + ",", 15, -1, true);
                        WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENT2", physical.IdentityDocumentNumber + ", " + physical.IdentityDocumentIssued, 50, -1, true);
                        // The "yyy" pattern pads the year to at least three digits, so a
                        // four-digit year prints the same as with "yyyy". Without a date the
                        // placeholder gets a single space.
                        WordHelper.SetTemplate(objTempPath, objWord, "ISSUEDATE", physical.IdentityDocumentIssueDate.HasValue ? String.Format("{0:dd.MM.yyy} г.", physical.IdentityDocumentIssueDate) : " ");
                        //Юридическое лицо
                        WordHelper.SetTemplate(objTempPath, objWord, "NAMEJURIDICALPERSON", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "INN", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "OGRN", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "KPP", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL1", " ");
                        WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL2", " ");
                    }
                    // The empowered representative's name parts are joined with single spaces; a
                    // null part becomes empty, so a missing middle name leaves a trailing space.
                    fioEmployer = (physical.EmpoweredSurname + " " + physical.EmpoweredFirstname + " " + physical.EmpoweredMiddlename);
                    // The phone comes from the person's own PhoneNumber, not from an Empowered
                    // field.
                    phoneEmployer = physical.PhoneNumber;
                    // Same lookup as DOCUMENT1 but on the empowered document type id; Single
                    // throws here too if the id is absent from documentTypes or present twice.
                    documentTypeNameEmployer = (physical.EmpoweredIdentityDocumentType_Id == null ? " " : documentTypes.Single(x => x.Id == physical.EmpoweredIdentityDocumentType_Id).Name) + ",";
                    documentSeriaEmployer = physical.EmpoweredIdentityDocumentNumber + ", " + physical.EmpoweredIdentityDocumentIssued;
                    documentIssueDateEmployer = physical.EmpoweredIdentityDocumentIssueDate.HasValue ? string.Format("{0:dd.MM.yyyy} г.", physical.EmpoweredIdentityDocumentIssueDate) : " ";
                }
                else
                {
                    // A JuridicalPerson fills KPP from its own value and blanks every physical
                    // placeholder.
                    var juridical = (JuridicalPerson)person;
                    var juridicalAddress = AddressParser.Address(juridical.FactualAdres);

                    //Полное наименование юридического лица/индивидуального предпринимателя
                    WordHelper.SetTemplate(objTempPath, objWord, "NAMEJURIDICALPERSON", juridical.Fullname ?? "", 65, -1, true);
                    WordHelper.SetTemplate(objTempPath, objWord, "INN", juridical.Inn ?? "");

                    WordHelper.SetTemplate(objTempPath, objWord, "OGRN", juridical.Ogrn ?? "");
                    WordHelper.SetTemplate(objTempPath, objWord, "KPP", juridical.Kpp ?? "");
                    // Same rule as in the IP branch: parsed address when it has a region, else
                    // regionName plus the entity's stored address fields.
                    if (!string.IsNullOrWhiteSpace(juridicalAddress.Region))
                    {
                        WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL1", juridicalAddress.Region + ",", 25, -1, true);
                        WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL2", juridicalAddress.RegionDistrict + ", " + (string.IsNullOrWhiteSpace(juridicalAddress.City) ? juridicalAddress.Village : juridicalAddress.City) + ", " + juridicalAddress.Street + ", " + juridicalAddress.House + ", " + juridicalAddress.Building + ", " + juridicalAddress.Room, 65, -1, true);
                    }
                    else
                    {
                        WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL1", regionName + ",", 25, -1, true);
                        WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL2", juridical.RegionDistrict + ", " + (string.IsNullOrWhiteSpace(juridical.City) ? juridical.Village : juridical.City) + ", " + juridical.Street + ", " + juridical.HouseNumber + ", " + juridical.Building + ", " + juridical.ApartmentNumber, 65, -1, true);
                    }
                    WordHelper.SetTemplate(objTempPath, objWord, "FIOPHYSICALPERSON", " ");
                    WordHelper.SetTemplate(objTempPath, objWord, "BIRTHDAY", " ");
                    WordHelper.SetTemplate(objTempPath, objWord, "BIRTHPLACE1", " ");
                    WordHelper.SetTemplate(objTempPath, objWord, "BIRTHPLACE2", " ");
                    WordHelper.SetTemplate(objTempPath, objWord, "LOCATION", " ");
                    WordHelper.SetTemplate(objTempPath, objWord, "PHONE", " ");
                    WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENT1", " ");
                    WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENT2", " ");
                    WordHelper.SetTemplate(objTempPath, objWord, "ISSUEDATE", " ");

                    // Owner values come from the empowered representative fields of the juridical
                    // person.
                    fioEmployer = (juridical.EmpoweredSurname + " " + juridical.EmpoweredFirstname + " " + juridical.EmpoweredMiddlename);
                    phoneEmployer = juridical.PhoneNumber;
                    documentTypeNameEmployer = (juridical.EmpoweredIdentityDocumentType_Id == null ? " " : documentTypes.Single(x => x.Id == juridical.EmpoweredIdentityDocumentType_Id).Name) + ",";
                    documentSeriaEmployer = juridical.EmpoweredIdentityDocumentNumber + ", " + juridical.EmpoweredIdentityDocumentIssued;
                    documentIssueDateEmployer = String.Format("{0:dd.MM.yyyy} г.", juridical.EmpoweredIdentityDocumentIssueDate);
                }


                //п2
                WordHelper.SetTemplate(objTempPath, objWord, "REQUISITE", "Сбор: " + (string.IsNullOrWhiteSpace(tax) ? "ОТСУТСТВУЕТ" : tax) + "; " + "Госпошлина: " + ((string.IsNullOrWhiteSpace(gostax)) ? "ОТСУТСТВУЕТ" : gostax), 70, -1, true);


                // The owner section is filled from the five values set in whichever branch ran
                // above.
                WordHelper.SetTemplate(objTempPath, objWord, "FIOOWNER", fioEmployer, 65, -1, true);
                WordHelper.SetTemplate(objTempPath, objWord, "PHONEOWNER", phoneEmployer, 20, -1, true);
                WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENTOWNER1", documentTypeNameEmployer, 15, -1, true);
                WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENTOWNER2", documentSeriaEmployer, 40, -1, true);
                WordHelper.SetTemplate(objTempPath, objWord, "ISSUEDATEOWNER", documentIssueDateEmployer);

                // The juridical owner section is always blanked by this method.
                WordHelper.SetTemplate(objTempPath, objWord, "NAMEJURIDICALOWNER", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJUROWNER", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "FIOJURIDICALOWNER", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "PHONEJURIDICAL", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "EMAILJURIDICAL", " ");
                // The time is read once, so both date sets match even if the call runs across
                // midnight.
                var datet = DateTime.Now;
                // Day and month are two digits and the year only its last two digits; day 5 gives
                // "05", and a year ending in 24 gives "24".
                WordHelper.SetTemplate(objTempPath, objWord, "DAY1", String.Format("{0:dd}", datet));
                WordHelper.SetTemplate(objTempPath, objWord, "MONTH1", String.Format("{0:MM}", datet));
                WordHelper.SetTemplate(objTempPath, objWord, "YEAR1", String.Format("{0:yy}", datet));
                WordHelper.SetTemplate(objTempPath, objWord, "DAY2", String.Format("{0:dd}", datet));
                WordHelper.SetTemplate(objTempPath, objWord, "MONTH2", String.Format("{0:MM}", datet));
                WordHelper.SetTemplate(objTempPath, objWord, "YEAR2", String.Format("{0:yy}", datet));



                // ReleaseWord is called here with a null path; when no exception occurs, finally
                // then calls it again with the template path because both handles are set.
                WordHelper.ReleaseWord(objWord, null);
            }
            catch (Exception ex)
            {
                // Only when WordHelper.IsService is true is the original message appended after a
                // line break; in both cases a new plain Exception is thrown without the original
                // attached as InnerException.
                if (WordHelper.IsService)
                {
                    throw new Exception("Ошибка при заполнении заявления на оказание гос. услуги по проведению ТО для Вологодской области. \n" + ex.Message);
                }
                else
                {
                    throw new Exception("Ошибка при заполнении заявления на оказание гос. услуги по проведению ТО для Вологодской области.");
                }
            }

            finally
            {
                // Runs on success and on failure, but only when both the Word handle and the
                // template were obtained; a failure in OpenWorkbook or GetDoc skips it.
                if (objWord != null && objTempPath != null)
                {
                    WordHelper.ReleaseWord(objWord, objTempPath);
                }
            }
        }

        /// <summary>
        /// Fills the same kind of template for a TempRegistrationOwner, writing name, INN, OGRN,
        /// KPP and address into the juridical section and blanking the physical, owner and
        /// juridical owner sections. The handle setup, templatesType "2" early return, date
        /// filling, release and error wrapping follow the first method.
        /// </summary>
        public static void PrintCarCheckupStatementVO_OtherInspectorate(string templatesType, TempRegistrationOwner owner, string tax, string gostax)
        {
            object objWord = null;
            object objTempPath = null;
            try
            {
                objWord = WordHelper.OpenWorkbook();
                // Uses the same print type constant as PrintCarCheckupStatementVO.
                objTempPath = WordHelper.GetDoc(Core.Data.Consts.PrintTypeConsts.PrintCarCheckupStatementVO, ref objWord);
                if (templatesType == "2" && objTempPath == null)
                {
                    return;
                }

                //Полное наименование юридического лица/индивидуального предпринимателя
                WordHelper.SetTemplate(objTempPath, objWord, "NAMEJURIDICALPERSON", owner.Name ?? "", 65, -1, true);
                WordHelper.SetTemplate(objTempPath, objWord, "INN", owner.Inn ?? "");

                WordHelper.SetTemplate(objTempPath, objWord, "OGRN", owner.Ogrn ?? "");
                WordHelper.SetTemplate(objTempPath, objWord, "KPP", owner.Kpp ?? "");
                // owner.Address is parsed only here, after the identifiers are written.
                var ownerAddress = AddressParser.Address(owner.Address);
                // There is no fallback here when the parsed address lacks a region. Both address
                // placeholders are then blanked.
                if (!string.IsNullOrWhiteSpace(ownerAddress.Region))
                {
                    WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL1", ownerAddress.Region + ",", 25, -1, true);
                    WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL2", ownerAddress.RegionDistrict + ", " + (string.IsNullOrWhiteSpace(ownerAddress.City) ? ownerAddress.Village : ownerAddress.City) + ", " + ownerAddress.Street + ", " + ownerAddress.House + ", " + ownerAddress.Building + ", " + ownerAddress.Room, 65, -1, true);
                }
                else
                {
                    WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL1", " ");
                    WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJURIDICAL2", " ");
                }


                //п2
                WordHelper.SetTemplate(objTempPath, objWord, "REQUISITE", "Сбор: " + (string.IsNullOrWhiteSpace(tax) ? "ОТСУТСТВУЕТ" : tax) + "; " + "Госпошлина: " + ((string.IsNullOrWhiteSpace(gostax)) ? "ОТСУТСТВУЕТ" : gostax), 70, -1, true);

                // Every physical placeholder is blanked, since the owner is written only into the
                // juridical section.
                WordHelper.SetTemplate(objTempPath, objWord, "FIOPHYSICALPERSON", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "BIRTHDAY", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "BIRTHPLACE1", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "BIRTHPLACE2", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "LOCATION", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "PHONE", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENT1", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENT2", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "ISSUEDATE", " ");

                // Unlike the first method, the owner section is blanked too, as no representative
                // data is read from the owner.
                WordHelper.SetTemplate(objTempPath, objWord, "FIOOWNER", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "PHONEOWNER", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENTOWNER1", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "DOCUMENTOWNER2", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "ISSUEDATEOWNER", " ");

                WordHelper.SetTemplate(objTempPath, objWord, "NAMEJURIDICALOWNER", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "ADDRESSJUROWNER", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "FIOJURIDICALOWNER", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "PHONEJURIDICAL", " ");
                WordHelper.SetTemplate(objTempPath, objWord, "EMAILJURIDICAL", " ");
                // One captured time feeds both date sets.
                var datet = DateTime.Now;
                WordHelper.SetTemplate(objTempPath, objWord, "DAY1", String.Format("{0:dd}", datet));
                WordHelper.SetTemplate(objTempPath, objWord, "MONTH1", String.Format("{0:MM}", datet));
                WordHelper.SetTemplate(objTempPath, objWord, "YEAR1", String.Format("{0:yy}", datet));
                WordHelper.SetTemplate(objTempPath, objWord, "DAY2", String.Format("{0:dd}", datet));
                WordHelper.SetTemplate(objTempPath, objWord, "MONTH2", String.Format("{0:MM}", datet));
                WordHelper.SetTemplate(objTempPath, objWord, "YEAR2", String.Format("{0:yy}", datet));



                // As in the first method, finally calls ReleaseWord again with the template path
                // after this call on success.
                WordHelper.ReleaseWord(objWord, null);
            }
            catch (Exception ex)
            {
                // Same wrapping as the first method; only in service mode does the caller see the
                // original message.
                if (WordHelper.IsService)
                {
                    throw new Exception("Ошибка при заполнении заявления на оказание гос. услуги по проведению ТО для Вологодской области. \n" + ex.Message);
                }
                else
                {
                    throw new Exception("Ошибка при заполнении заявления на оказание гос. услуги по проведению ТО для Вологодской области.");
                }
            }

            finally
            {
                if (objWord != null && objTempPath != null)
                {
                    WordHelper.ReleaseWord(objWord, objTempPath);
                }
            }
        }

        /// <summary>
        /// Builds a new Word document of four paragraphs: a title with screenshotType and today's
        /// date, the clipboard contents, a signature line with the inspector's name, and a caption
        /// line under it. It bypasses WordHelper, so there is no error wrapping or release step.
        /// </summary>
        public static void PrintInfoScreenshot(string templatesType, Bitmap bitmap, Inspector inspector, String screenshotType)
        {
            //Нет смысла ковырять OOO здесь.
            if (templatesType == "2")
            {
                // The check comes before Word is started, so nothing is left open when it throws.
                throw new Exception("Печать документа не поддерживается в OpenOffice.");
            }
            // A new Word Application instance is started through Interop on each call.
            var wordObject = new Microsoft.Office.Interop.Word.Application
            {
            };
            
            // Missing.Value is passed for each optional COM argument so Word applies its default.
            object missingObj = System.Reflection.Missing.Value;



            // Argument 1, screenshotType, comes first in the output, then " за " and today's date
            // as dd.MM.yyyy.
            var msgText = String.Format(@"{1} за {0:dd.MM.yyyy}", DateTime.Today, screenshotType);
            // A null inspector leaves the name part empty, keeping only the two underscore blanks.
            var msgText2 = String.Format(@"__________________   ___________________  {0}", (inspector != null ? inspector.FullName : ""));

            // Format with no arguments returns the text as is; the spacing places the three
            // captions under the blanks and name of the line above.
            var msgText3 = String.Format(@"         (должность)                      (роспись)               (расшифровка)                     ");

            // All arguments are missing, so the document is created from Word's default template.
            var doc = wordObject.Documents.Add(ref missingObj, ref missingObj, ref missingObj, ref missingObj);
            // Word paragraph indices are 1-based; each block adds a paragraph first and then
            // writes to the index it expects that paragraph to have.
            doc.Paragraphs.Add(ref missingObj);
            wordObject.ActiveDocument.Paragraphs[1].Range.Text = msgText;
            // Every text paragraph gets 12-point Times New Roman and one point of space after.
            wordObject.ActiveDocument.Paragraphs[1].Range.Font.Size = 12;
            wordObject.ActiveDocument.Paragraphs[1].Range.Font.Name = "Times New Roman";
            wordObject.ActiveDocument.Paragraphs[1].Format.SpaceAfter = 1;

            doc.Paragraphs.Add(ref missingObj);
            
            // Paste inserts whatever the clipboard holds when this line runs.
            wordObject.ActiveDocument.Paragraphs[2].Range.Paste();

            doc.Paragraphs.Add(ref missingObj);
            // The signature line goes into the third paragraph, after the pasted content.
            wordObject.ActiveDocument.Paragraphs[3].Range.Text = msgText2;
            wordObject.ActiveDocument.Paragraphs[3].Range.Font.Size = 12;
            wordObject.ActiveDocument.Paragraphs[3].Range.Font.Name = "Times New Roman";
            wordObject.ActiveDocument.Paragraphs[3].Format.SpaceAfter = 1;


            doc.Paragraphs.Add(ref missingObj);
            // Caption line under the signature blanks, with the same font settings.
            wordObject.ActiveDocument.Paragraphs[4].Range.Text = msgText3;
            wordObject.ActiveDocument.Paragraphs[4].Range.Font.Size = 12;
            wordObject.ActiveDocument.Paragraphs[4].Range.Font.Name = "Times New Roman";
            wordObject.ActiveDocument.Paragraphs[4].Format.SpaceAfter = 1;
            // Word is made visible only once the content is in place; the document is neither
            // saved nor closed here.
            wordObject.Visible = true;
        }
    }
}
