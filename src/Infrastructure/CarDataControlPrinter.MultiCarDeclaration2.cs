/*
 * Fills a document template for a checkup declaration that covers several cars, then hands it to
 * WordHelper.ReleaseWord. There are two sources of data: locally stored owner, customer and car
 * records loaded through the unit of work, or an EPGU statement with its own list of cars. Both
 * paths follow the same order. OpenWorkbook and GetDoc load the template. SetTemplate replaces
 * named placeholders in the header, person, document and date blocks. AddRowTable and SetCell then
 * add one row per car to table 5. ReleaseWord is called last. Many placeholders that have no data
 * are given a single space rather than an empty string.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    public partial class CarDataControlPrinter
    {
        /// <summary>
        /// isEPGU chooses the source. listCarView sets the number of table rows in both branches.
        /// In the local branch, uow, listPersonView and showError are used. In the EPGU branch,
        /// ePGUCarCheckupStatement, ePGUCheckupCarList and inspectorInitialsName are used.
        /// templatesType only matters when the template fails to load. removeCommas is passed to
        /// every RemoveCommas call.
        /// </summary>
        public static void PrintDeclarationOnMoreCar2(bool isEPGU, List<CarView> listCarView, List<PersonView> listPersonView, UnitOfWork uow, ShowErrorMessage showError
                                                    , string templatesType, EPGUCarCheckupStatement ePGUCarCheckupStatement
                                                    , List<EPGUCheckupCar> ePGUCheckupCarList, string inspectorInitialsName, string inspectorateLongPrintName, bool removeCommas)
        {
            // Local branch: the owner is read from the database through uow, and the customer is
            // the first entry of listPersonView.
            if (!isEPGU)
            {
                // The template is opened only when there is at least one car. With an empty list,
                // showError is invoked and no document is created.
                if (listCarView.Count > 0)
                {
                    // The handle returned here is passed by ref to GetDoc, which may replace it.
                    // The possibly updated handle is then used for every later call.
                    object word = WordHelper.OpenWorkbook();

                    object wordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintDeclarationCheckupMoreCar2, ref word);

                    // When templatesType is "2" and no document was loaded, printing stops. Under
                    // WordHelper.IsService this throws, and otherwise it returns quietly. For any
                    // other templatesType, execution goes on with whatever GetDoc returned.
                    if (templatesType == "2" && wordDoc == null)
                    {
                        if (WordHelper.IsService)
                        {
                            // The message says that Open Office printing is on and the template
                            // could not be loaded.
                            throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                        }

                        else
                        {
                            // Returns without writing anything into a template.
                            return;
                        }
                    }

                    // The owner block is filled only from the first car's Person_Id, so every row
                    // is printed under that one owner. The owners of the other cars are never
                    // read.
                    var personDAO = new PersonViewDAO(uow);
                    var personView = personDAO.GetById((long)listCarView[0].Person_Id);
                    // Commas are stripped, when requested, before the address is split into PLACE1
                    // and PLACE2 further down.
                    personView.Address = ReportHelper.RemoveCommas(personView.Address, removeCommas);

                    // Today's date is printed as a two-digit day (day 5 gives "05"), a month name
                    // from StringMonth and a two-digit year. The same three calls are repeated for
                    // DAY2/DAY3.
                    WordHelper.SetTemplate(wordDoc, word, "DAY1", string.Format("{0:dd}", DateTime.Now));
                    WordHelper.SetTemplate(wordDoc, word, "MONTH1", StringMonth.GetStringMonth(DateTime.Now.Month));
                    WordHelper.SetTemplate(wordDoc, word, "YEAR1", string.Format("{0:yy}", DateTime.Now));
                    WordHelper.SetTemplate(wordDoc, word, "INSPECTORATENAME", inspectorateLongPrintName);


                    // Exactly one of physical and juridical is loaded, both by personView.Id.
                    // Every block below picks between them by personView.IsPhysical, so the other
                    // one is never dereferenced.
                    PhysicalPerson physical = null;
                    JuridicalPerson juridical = null;
                    if (personView.IsPhysical)
                    {
                        physical = new PhysicalPersonDAO(uow).GetById(personView.Id);
                    }
                    else
                    {
                        juridical = new JuridicalPersonDAO(uow).GetById(personView.Id);
                    }
                    // The applicant name follows a rule that recurs in the next blocks: if
                    // EmpoweredSurname is set, the representative's data is printed instead of the
                    // person's own. A juridical person without a representative gets blanks.
                    if (personView.IsPhysical)
                    {
                        if (physical.EmpoweredSurname != null)
                        {
                            // Representative name: surname, space, then firstname plus a space (or
                            // a lone space), then middlename or nothing. For example, surname "A",
                            // firstname "B" and no middlename give "A B ". The phone field is
                            // blanked whenever a representative is printed.
                            WordHelper.SetTemplate(wordDoc, word, "PERSONNAME1", physical.EmpoweredSurname
                                                                 + " " + (physical.EmpoweredFirstname != null ? physical.EmpoweredFirstname + " " : " ")
                                                                 + (physical.EmpoweredMiddlename != null ? physical.EmpoweredMiddlename : ""));
                            WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER", " ");
                        }
                        else
                        {
                            // Each empty or null part is replaced by a space, so the field never
                            // shrinks to nothing. For example, empty surname, firstname "B" and
                            // null middlename give "  B  ". The phone comes from personView and
                            // falls back to a space.
                            WordHelper.SetTemplate(wordDoc, word, "PERSONNAME1", (!string.IsNullOrEmpty(physical.Surname)
                                                                   ? physical.Surname : " ") + " "
                                                                  + (!string.IsNullOrEmpty(physical.Firstname)
                                                                  ? physical.Firstname + " " : " ")
                                                                  + (physical.Middlename != null
                                                                  ? physical.Middlename : " "));
                            WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER", !string.IsNullOrEmpty(personView.PhoneNumber) ? personView.PhoneNumber : " ");
                        }
                    }
                    else
                    {
                        if (juridical.EmpoweredSurname != null)
                        {
                            WordHelper.SetTemplate(wordDoc, word, "PERSONNAME1", juridical.EmpoweredSurname
                                                                 + " " + (juridical.EmpoweredFirstname != null ? juridical.EmpoweredFirstname + " " : " ")
                                                                 + (juridical.EmpoweredMiddlename != null ? juridical.EmpoweredMiddlename : " "));

                            WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER", " ");
                        }
                        else
                        {
                            // A juridical person with no representative has no personal name to
                            // print. Its phone is still taken from personView.
                            WordHelper.SetTemplate(wordDoc, word, "PERSONNAME1", " ");
                            WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER", !string.IsNullOrEmpty(personView.PhoneNumber) ? personView.PhoneNumber : " ");
                        }
                    }

                    // The identity document type name comes from the representative's document
                    // when one is set, and otherwise from the physical person's own document. A
                    // null type prints as a space.
                    if (personView.IsPhysical)
                    {
                        if (physical.EmpoweredSurname != null)
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTNAME",
                                                                      physical.EmpoweredIdentityDocumentType != null ?
                                                                      physical.EmpoweredIdentityDocumentType.Name : " ");
                        }
                        else
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTNAME",
                                                                      physical.IdentityDocumentType != null ?
                                                                      physical.IdentityDocumentType.Name : " ");
                        }
                    }
                    else
                    {
                        if (juridical.EmpoweredSurname != null)
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTNAME",
                                                                      juridical.EmpoweredIdentityDocumentType != null ?
                                                                      juridical.EmpoweredIdentityDocumentType.Name : " ");
                        }
                        else
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTNAME", " ");
                        }
                    }

                    // Document number and issuing body are joined by one space. Null values
                    // concatenate as empty strings, so if both are missing the field is " ".
                    if (personView.IsPhysical)
                    {
                        if (physical.EmpoweredSurname != null)
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISS", physical.EmpoweredIdentityDocumentNumber + " "
                                                                                                 + physical.EmpoweredIdentityDocumentIssued);
                        }
                        else
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISS", physical.IdentityDocumentNumber + " "
                                                                                                 + physical.IdentityDocumentIssued);
                        }
                    }
                    else
                    {
                        if (juridical.EmpoweredSurname != null)
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISS", juridical.EmpoweredIdentityDocumentNumber + " "
                                                                                                 + juridical.EmpoweredIdentityDocumentIssued);
                        }
                        else
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISS", " ");
                        }
                    }

                    // Issue dates use the dd.MM.yyyy format. A null argument to String.Format
                    // formats as an empty string, so a missing date leaves the field empty rather
                    // than a space.
                    if (personView.IsPhysical)
                    {
                        if (physical.EmpoweredSurname != null)
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISD", String.Format("{0:dd.MM.yyyy}", physical.EmpoweredIdentityDocumentIssueDate));
                        }
                        else
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISD", String.Format("{0:dd.MM.yyyy}", physical.IdentityDocumentIssueDate));
                        }
                    }
                    else
                    {
                        if (juridical.EmpoweredSurname != null)
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISD", String.Format("{0:dd.MM.yyyy}", juridical.EmpoweredIdentityDocumentIssueDate));
                        }
                        else
                        {
                            WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISD", " ");
                        }
                    }

                    // The authority document line is filled only for a juridical person with a
                    // representative, as "<type> №<number>". Every other case gets a space.
                    if (personView.IsPhysical)
                    {
                        WordHelper.SetTemplate(wordDoc, word, "EMPOWEREDDOCUMENT", " ");
                    }
                    else
                    {
                        if (juridical.EmpoweredSurname != null)
                        {
                            WordHelper.SetTemplate(wordDoc, word, "EMPOWEREDDOCUMENT", String.Format("{0} №{1}", juridical.EmpoweredAuthorityDocumentType,
                                                                                                                 juridical.EmpoweredAuthorityDocumentNumber));
                        }
                        else
                        {
                            WordHelper.SetTemplate(wordDoc, word, "EMPOWEREDDOCUMENT", " ");
                        }
                    }

                    // The address is divided between two placeholders by ReportHelper with a limit
                    // of 20. The remainder for PLACE2 is passed through RemoveCommas again and is
                    // replaced by a space when it is blank.
                    WordHelper.SetTemplate(wordDoc, word, "PLACE1", ReportHelper.GetFirstTillWhitespace(personView.Address, 20));
                    string placeSecondRow = ReportHelper.RemoveCommas(ReportHelper.GetRestFromWhitespace(personView.Address, 20, 0), removeCommas);
                    WordHelper.SetTemplate(wordDoc, word, "PLACE2", !String.IsNullOrWhiteSpace(placeSecondRow) ? placeSecondRow : " ");
                    // The submitted-document lines are always left blank in this template.
                    WordHelper.SetTemplate(wordDoc, word, "SUBMITTEDDOCUMENT1", " ");
                    WordHelper.SetTemplate(wordDoc, word, "SUBMITTEDDOCUMENT2", " ");
                    WordHelper.SetTemplate(wordDoc, word, "SUBMITTEDDOCUMENT3", " ");
                    // listPersonView needs at least one entry, because the result of
                    // FirstOrDefault is used here without a null check.
                    var firtsCustomerView = listPersonView.FirstOrDefault();
                    // PersonGroup_Id equal to 1 fills the PERSONNAME2/PERSONADDRESS/PHONENUMBER2
                    // block and blanks the juridical block (PERSONJURIDICALNAME, OGRN, INN,
                    // PHONENUMBER3, PERSONJURIDICALADDR). Any other value does the reverse. Both
                    // blocks are always written, so no placeholder is left unreplaced.
                    if (firtsCustomerView.PersonGroup_Id == 1)
                    {
                        WordHelper.SetTemplate(wordDoc, word, "PERSONNAME2", !String.IsNullOrWhiteSpace(firtsCustomerView.Name) ? firtsCustomerView.Name : " ");
                        WordHelper.SetTemplate(wordDoc, word, "PERSONADDRESS", !String.IsNullOrWhiteSpace(firtsCustomerView.Address) ? firtsCustomerView.Address : " ");
                        WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER2", !String.IsNullOrWhiteSpace(firtsCustomerView.PhoneNumber) ? firtsCustomerView.PhoneNumber : " ");
                        WordHelper.SetTemplate(wordDoc, word, "PERSONJURIDICALNAME", " ");
                        WordHelper.SetTemplate(wordDoc, word, "OGRN", " ");
                        WordHelper.SetTemplate(wordDoc, word, "INN", " ");
                        WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER3", " ");
                        WordHelper.SetTemplate(wordDoc, word, "PERSONJURIDICALADDR", " ");
                    }
                    else
                    {
                        WordHelper.SetTemplate(wordDoc, word, "PERSONJURIDICALNAME", !String.IsNullOrWhiteSpace(firtsCustomerView.Name) ? firtsCustomerView.Name : " ");
                        WordHelper.SetTemplate(wordDoc, word, "OGRN", !String.IsNullOrWhiteSpace(firtsCustomerView.Ogrn) ? firtsCustomerView.Ogrn : " ");
                        WordHelper.SetTemplate(wordDoc, word, "INN", !String.IsNullOrWhiteSpace(firtsCustomerView.Inn) ? firtsCustomerView.Inn : " ");
                        WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER3", !String.IsNullOrWhiteSpace(firtsCustomerView.PhoneNumber) ? firtsCustomerView.PhoneNumber : " ");
                        WordHelper.SetTemplate(wordDoc, word, "PERSONJURIDICALADDR", !String.IsNullOrWhiteSpace(firtsCustomerView.Address) ? firtsCustomerView.Address : " ");
                        WordHelper.SetTemplate(wordDoc, word, "PERSONNAME2", " ");
                        WordHelper.SetTemplate(wordDoc, word, "PERSONADDRESS", " ");
                        WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER2", " ");
                    }

                    // The second and third date groups also get today's date. The resolution,
                    // inspector, extra person names and EPGU number are blanked in the local
                    // branch, because only the EPGU branch has a registration number.
                    WordHelper.SetTemplate(wordDoc, word, "DAY2", string.Format("{0:dd}", DateTime.Now));
                    WordHelper.SetTemplate(wordDoc, word, "MONTH2", StringMonth.GetStringMonth(DateTime.Now.Month));
                    WordHelper.SetTemplate(wordDoc, word, "YEAR2", string.Format("{0:yy}", DateTime.Now));
                    WordHelper.SetTemplate(wordDoc, word, "RESOLUTION", " ");
                    WordHelper.SetTemplate(wordDoc, word, "DAY3", string.Format("{0:dd}", DateTime.Now));
                    WordHelper.SetTemplate(wordDoc, word, "MONTH3", StringMonth.GetStringMonth(DateTime.Now.Month));
                    WordHelper.SetTemplate(wordDoc, word, "YEAR3", string.Format("{0:yy}", DateTime.Now));
                    WordHelper.SetTemplate(wordDoc, word, "INSPECTORNAME", " ");
                    WordHelper.SetTemplate(wordDoc, word, "PERSONNAME3", " ");
                    WordHelper.SetTemplate(wordDoc, word, "PERSONNAME4", " ");
                    WordHelper.SetTemplate(wordDoc, word, "EPGUNUMBER", " ");

                    // Data rows of table 5 start at row 3, which the template already contains. A
                    // row is added only when i is at least 1 (firstRow + i > 3). For example,
                    // three cars fill rows 3, 4 and 5 and call AddRowTable twice.
                    int firstRow = 3;
                    for (int i = 0; i < listCarView.Count; i++)
                    {
                        if (firstRow + i > 3)
                        {
                            WordHelper.AddRowTable(wordDoc, 5);
                        }

                        CarView carView = listCarView[i];
                        // Column 1 is a running number starting at 1. Columns 2 to 4 are converted
                        // with ToString and become empty when null. Columns 5 to 8 are passed
                        // through as they are.
                        WordHelper.SetCell(wordDoc, 5, firstRow + i, 1, (i + 1).ToString());
                        WordHelper.SetCell(wordDoc, 5, firstRow + i, 2, carView.CarNameAndMark != null ? carView.CarNameAndMark.ToString() : "");
                        WordHelper.SetCell(wordDoc, 5, firstRow + i, 3, carView.IssueYear != null ? carView.IssueYear.ToString() : "");
                        WordHelper.SetCell(wordDoc, 5, firstRow + i, 4, carView.IssuedGrz != null ? carView.IssuedGrz.ToString() : "");
                        WordHelper.SetCell(wordDoc, 5, firstRow + i, 5, carView.WorkNumberText);
                        WordHelper.SetCell(wordDoc, 5, firstRow + i, 6, carView.IssuedSvr);
                        WordHelper.SetCell(wordDoc, 5, firstRow + i, 7, carView.Osago);
                        WordHelper.SetCell(wordDoc, 5, firstRow + i, 8, carView.CheckupSerieNumber);
                    }

                    // Called once, after every placeholder and row has been set. No template call
                    // is made after this.
                    WordHelper.ReleaseWord(word, wordDoc);
                }
                else
                {
                    // Reached only when listCarView is empty.
                    showError.Invoke();
                }
            }
            else
            {
                // EPGU branch: the person data comes from the statement, not the database.
                // listCarView is not checked for emptiness here, so an empty list still produces a
                // filled header with only the template's own row in the table.
                object word = WordHelper.OpenWorkbook();

                object wordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintDeclarationCheckupMoreCar2, ref word);

                if (templatesType == "2" && wordDoc == null)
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

                // The address is built as twelve comma-separated slots. Slots 0, 5 and 6 are
                // always empty, and null fields format as empty, so a statement with no address
                // parts yields ",,,,,,,,,,," (eleven commas) before RemoveCommas is applied.
                string customerAddress = null;
                if (ePGUCarCheckupStatement.IsPhysical)
                {
                    customerAddress = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}",
                                     "", ePGUCarCheckupStatement.PhysicalIndex, ePGUCarCheckupStatement.PhysicalRegion, ePGUCarCheckupStatement.PhysicalRegionDistrict, ePGUCarCheckupStatement.PhysicalCity,
                                     "", "", ePGUCarCheckupStatement.PhysicalVillage, ePGUCarCheckupStatement.PhysicalStreet, ePGUCarCheckupStatement.PhysicalHouseNumber, ePGUCarCheckupStatement.PhysicalBuilding, ePGUCarCheckupStatement.PhysicalApartmentNumber);
                }
                else
                {
                    customerAddress = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}",
                                     "", ePGUCarCheckupStatement.JuridicalIndex, ePGUCarCheckupStatement.JuridicalRegion, ePGUCarCheckupStatement.JuridicalRegionDistrict, ePGUCarCheckupStatement.JuridicalCity,
                                     "", "", ePGUCarCheckupStatement.JuridicalVillage, ePGUCarCheckupStatement.JuridicalStreet, ePGUCarCheckupStatement.JuridicalHouseNumber, ePGUCarCheckupStatement.JuridicalBuilding, ePGUCarCheckupStatement.JuridicalApartmentNumber);
                }
                // This address feeds PLACE1/PLACE2 and, depending on the branch, PERSONADDRESS or
                // PERSONJURIDICALADDR.
                customerAddress = ReportHelper.RemoveCommas(customerAddress, removeCommas: removeCommas);

                WordHelper.SetTemplate(wordDoc, word, "DAY1", string.Format("{0:dd}", DateTime.Now));
                WordHelper.SetTemplate(wordDoc, word, "MONTH1", StringMonth.GetStringMonth(DateTime.Now.Month));
                WordHelper.SetTemplate(wordDoc, word, "YEAR1", string.Format("{0:yy}", DateTime.Now));
                WordHelper.SetTemplate(wordDoc, word, "INSPECTORATENAME", inspectorateLongPrintName);

                // PERSONNAME1 follows the same representative-first rule as the local branch,
                // reading from the statement. Unlike the local branch, the phone is not set here
                // but once, below.
                if (ePGUCarCheckupStatement.IsPhysical)
                {
                    if (ePGUCarCheckupStatement.EmpoweredSurname != null)
                    {
                        WordHelper.SetTemplate(wordDoc, word, "PERSONNAME1", ePGUCarCheckupStatement.EmpoweredSurname
                                                             + " " + (ePGUCarCheckupStatement.EmpoweredFirstname != null ? ePGUCarCheckupStatement.EmpoweredFirstname + " " : " ")
                                                             + (ePGUCarCheckupStatement.EmpoweredMiddlename != null ? ePGUCarCheckupStatement.EmpoweredMiddlename : ""));
                    }
                    else
                    {
                        WordHelper.SetTemplate(wordDoc, word, "PERSONNAME1", (!string.IsNullOrEmpty(ePGUCarCheckupStatement.PhysicalSurname)
                                                               ? ePGUCarCheckupStatement.PhysicalSurname : " ") + " "
                                                              + (!string.IsNullOrEmpty(ePGUCarCheckupStatement.PhysicalFirstname)
                                                              ? ePGUCarCheckupStatement.PhysicalFirstname + " " : " ")
                                                              + (ePGUCarCheckupStatement.PhysicalMiddlename != null
                                                              ? ePGUCarCheckupStatement.PhysicalMiddlename : " "));
                    }
                }
                else
                {
                    if (ePGUCarCheckupStatement.EmpoweredSurname != null)
                    {
                        WordHelper.SetTemplate(wordDoc, word, "PERSONNAME1", ePGUCarCheckupStatement.EmpoweredSurname
                                                             + " " + (ePGUCarCheckupStatement.EmpoweredFirstname != null ? ePGUCarCheckupStatement.EmpoweredFirstname + " " : " ")
                                                             + (ePGUCarCheckupStatement.EmpoweredMiddlename != null ? ePGUCarCheckupStatement.EmpoweredMiddlename : " "));
                    }
                    else
                    {
                        WordHelper.SetTemplate(wordDoc, word, "PERSONNAME1", " ");
                    }
                }

                // customerName skips empty parts instead of padding them. For example, surname
                // "A", empty firstname and middlename "C" give "A C". A juridical customer uses
                // JuridicalName as it is. customerName is printed only in the IP case below.
                string customerName = " ";
                string customerPhone = " ";
                if (ePGUCarCheckupStatement.IsPhysical)
                {
                    customerName = (string.IsNullOrEmpty(ePGUCarCheckupStatement.PhysicalSurname) ? "" : ePGUCarCheckupStatement.PhysicalSurname + " ")
                                                                + (string.IsNullOrEmpty(ePGUCarCheckupStatement.PhysicalFirstname) ? "" : ePGUCarCheckupStatement.PhysicalFirstname + " ")
                                                                + (string.IsNullOrEmpty(ePGUCarCheckupStatement.PhysicalMiddlename) ? "" : ePGUCarCheckupStatement.PhysicalMiddlename);
                    customerPhone = ePGUCarCheckupStatement.PhysicalPhone;
                }
                else
                {
                    customerName = ePGUCarCheckupStatement.JuridicalName;
                    customerPhone = ePGUCarCheckupStatement.JuridicalPhone;
                }

                // The phone comes from the customer's own data even when a representative is
                // printed, whereas the local branch blanks it in that case.
                WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER", !string.IsNullOrWhiteSpace(customerPhone) ? customerPhone : " ");

                // Document type names are looked up by their numeric code through a separate
                // UnitOfWork created here; the uow parameter is not used. The nullable code is
                // cast to int only after its null check.
                var identityDocumentTypeDAO1 = new IdentityDocumentTypeDAO(new UnitOfWork(false));
                if (ePGUCarCheckupStatement.IsPhysical)
                {
                    if (ePGUCarCheckupStatement.EmpoweredSurname != null)
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTNAME",
                                                                  (ePGUCarCheckupStatement.EmpoweredIdentityDocumentType != null ?
                                                                  identityDocumentTypeDAO1.GetByCode((int)ePGUCarCheckupStatement.EmpoweredIdentityDocumentType).Name : " "));
                    }
                    else
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTNAME",
                                                                  (ePGUCarCheckupStatement.PhysicalIdentityDocumentType != null ?
                                                                  identityDocumentTypeDAO1.GetByCode((int)ePGUCarCheckupStatement.PhysicalIdentityDocumentType).Name : " "));
                    }
                }
                else
                {
                    if (ePGUCarCheckupStatement.EmpoweredSurname != null)
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTNAME",
                                                                  (ePGUCarCheckupStatement.EmpoweredIdentityDocumentType != null ?
                                                                  identityDocumentTypeDAO1.GetByCode((int)ePGUCarCheckupStatement.EmpoweredIdentityDocumentType).Name : " "));
                    }
                    else
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTNAME", " ");
                    }
                }

                // Number and issuing body come from the representative or the physical person.
                // Nulls concatenate as empty strings, and a juridical person without a
                // representative gets a space.
                if (ePGUCarCheckupStatement.IsPhysical)
                {
                    if (ePGUCarCheckupStatement.EmpoweredSurname != null)
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISS", ePGUCarCheckupStatement.EmpoweredIdentityDocumentNumber + " "
                                                                                             + ePGUCarCheckupStatement.EmpoweredIdentityDocumentIssued);
                    }
                    else
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISS", ePGUCarCheckupStatement.PhysicalIdentityDocumentNumber + " "
                                                                                             + ePGUCarCheckupStatement.PhysicalIdentityDocumentIssued);
                    }
                }
                else
                {
                    if (ePGUCarCheckupStatement.EmpoweredSurname != null)
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISS", ePGUCarCheckupStatement.EmpoweredIdentityDocumentNumber + " "
                                                                                             + ePGUCarCheckupStatement.EmpoweredIdentityDocumentIssued);
                    }
                    else
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISS", " ");
                    }
                }

                // Same dd.MM.yyyy rule as the local branch: a null date prints as an empty string.
                if (ePGUCarCheckupStatement.IsPhysical)
                {
                    if (ePGUCarCheckupStatement.EmpoweredSurname != null)
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISD", String.Format("{0:dd.MM.yyyy}", ePGUCarCheckupStatement.EmpoweredIdentityDocumentIssueDate));
                    }
                    else
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISD", String.Format("{0:dd.MM.yyyy}", ePGUCarCheckupStatement.PhysicalIdentityDocumentIssueDate));
                    }
                }
                else
                {
                    if (ePGUCarCheckupStatement.EmpoweredSurname != null)
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISD", String.Format("{0:dd.MM.yyyy}", ePGUCarCheckupStatement.EmpoweredIdentityDocumentIssueDate));
                    }
                    else
                    {
                        WordHelper.SetTemplate(wordDoc, word, "IDENTITYDOCUMENTISD", " ");
                    }
                }

                // In the EPGU branch the authority document line is blank in both cases.
                if (ePGUCarCheckupStatement.IsPhysical)
                {
                    WordHelper.SetTemplate(wordDoc, word, "EMPOWEREDDOCUMENT", " ");
                }
                else
                {
                    WordHelper.SetTemplate(wordDoc, word, "EMPOWEREDDOCUMENT", " ");
                }


                // Same split at 20 as the local branch. The second part is blanked when only
                // whitespace remains.
                WordHelper.SetTemplate(wordDoc, word, "PLACE1", ReportHelper.GetFirstTillWhitespace(customerAddress, 20));

                string placeSecondRow = ReportHelper.RemoveCommas(ReportHelper.GetRestFromWhitespace(customerAddress, 20, 0), removeCommas);

                WordHelper.SetTemplate(wordDoc, word, "PLACE2", !String.IsNullOrWhiteSpace(placeSecondRow) ? placeSecondRow : " ");
                WordHelper.SetTemplate(wordDoc, word, "SUBMITTEDDOCUMENT1", " ");
                WordHelper.SetTemplate(wordDoc, word, "SUBMITTEDDOCUMENT2", " ");
                WordHelper.SetTemplate(wordDoc, word, "SUBMITTEDDOCUMENT3", " ");
                // A physical customer whose PhysicalPersonGroup equals PhysicalPersonTypeConsts.IP
                // is printed in the juridical block, using customerName, PhysicalOgrn and
                // PhysicalInn. Other physical customers go to the personal block, and the
                // juridical block is blanked.
                if (ePGUCarCheckupStatement.IsPhysical)
                {
                    if (ePGUCarCheckupStatement.PhysicalPersonGroup == IS.DaldeNia.Core.Data.Consts.PhysicalPersonTypeConsts.IP)
                    {
                        WordHelper.SetTemplate(wordDoc, word, "PERSONJURIDICALNAME", customerName);
                        WordHelper.SetTemplate(wordDoc, word, "OGRN", ePGUCarCheckupStatement.PhysicalOgrn);
                        WordHelper.SetTemplate(wordDoc, word, "INN", ePGUCarCheckupStatement.PhysicalInn);
                        WordHelper.SetTemplate(wordDoc, word, "PERSONJURIDICALADDR", ReportHelper.RemoveCommas(customerAddress, removeCommas));
                        WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER3", !String.IsNullOrWhiteSpace(customerPhone) ? customerPhone : " ");
                    }
                    else
                    {
                        // With a representative, the representative's name is printed and the
                        // address is blanked. Without one, the customer's own name and address are
                        // printed. The customer's phone is used in both cases.
                        if (ePGUCarCheckupStatement.EmpoweredSurname != null)
                        {
                            WordHelper.SetTemplate(wordDoc, word, "PERSONNAME2", ePGUCarCheckupStatement.EmpoweredSurname
                                                                 + " " + (ePGUCarCheckupStatement.EmpoweredFirstname != null ? ePGUCarCheckupStatement.EmpoweredFirstname + " " : " ")
                                                                 + (ePGUCarCheckupStatement.EmpoweredMiddlename != null ? ePGUCarCheckupStatement.EmpoweredMiddlename : " "));
                            WordHelper.SetTemplate(wordDoc, word, "PERSONADDRESS", " ");
                            WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER2", !String.IsNullOrWhiteSpace(customerPhone) ? customerPhone : " ");
                        }
                        else
                        {
                            WordHelper.SetTemplate(wordDoc, word, "PERSONNAME2", (!string.IsNullOrEmpty(ePGUCarCheckupStatement.PhysicalSurname)
                                                                  ? ePGUCarCheckupStatement.PhysicalSurname : " ") + " "
                                                                 + (!string.IsNullOrEmpty(ePGUCarCheckupStatement.PhysicalFirstname)
                                                                 ? ePGUCarCheckupStatement.PhysicalFirstname + " " : " ")
                                                                 + (ePGUCarCheckupStatement.PhysicalMiddlename != null
                                                                 ? ePGUCarCheckupStatement.PhysicalMiddlename : ""));
                            // customerAddress is always assigned by String.Format above, so this
                            // null check always takes the RemoveCommas path.
                            WordHelper.SetTemplate(wordDoc, word, "PERSONADDRESS", customerAddress != null ? ReportHelper.RemoveCommas(customerAddress, removeCommas) : " ");
                            WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER2", !String.IsNullOrWhiteSpace(customerPhone) ? customerPhone : " ");
                        }
                        WordHelper.SetTemplate(wordDoc, word, "PERSONJURIDICALNAME", " ");
                        WordHelper.SetTemplate(wordDoc, word, "OGRN", " ");
                        WordHelper.SetTemplate(wordDoc, word, "INN", " ");
                        WordHelper.SetTemplate(wordDoc, word, "PERSONJURIDICALADDR", " ");
                        WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER3", " ");
                    }
                }
                else
                {
                    // Juridical fields are written directly. PHONENUMBER3 gets customerPhone with
                    // no space fallback, unlike the other phone fields. The personal block is
                    // blanked.
                    WordHelper.SetTemplate(wordDoc, word, "PERSONJURIDICALNAME", ePGUCarCheckupStatement.JuridicalName);
                    WordHelper.SetTemplate(wordDoc, word, "OGRN", ePGUCarCheckupStatement.JuridicalOgrn);
                    WordHelper.SetTemplate(wordDoc, word, "INN", ePGUCarCheckupStatement.JuridicalInn);
                    WordHelper.SetTemplate(wordDoc, word, "PERSONJURIDICALADDR", customerAddress != null ? ReportHelper.RemoveCommas(customerAddress, removeCommas) : " ");
                    WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER3", customerPhone);
                    WordHelper.SetTemplate(wordDoc, word, "PERSONNAME2", " ");
                    WordHelper.SetTemplate(wordDoc, word, "PERSONADDRESS", " ");
                    WordHelper.SetTemplate(wordDoc, word, "PHONENUMBER2", " ");
                }

                WordHelper.SetTemplate(wordDoc, word, "DAY2", string.Format("{0:dd}", DateTime.Now));
                WordHelper.SetTemplate(wordDoc, word, "MONTH2", StringMonth.GetStringMonth(DateTime.Now.Month));
                WordHelper.SetTemplate(wordDoc, word, "YEAR2", string.Format("{0:yy}", DateTime.Now));
                WordHelper.SetTemplate(wordDoc, word, "RESOLUTION", " ");
                WordHelper.SetTemplate(wordDoc, word, "DAY3", string.Format("{0:dd}", DateTime.Now));
                WordHelper.SetTemplate(wordDoc, word, "MONTH3", StringMonth.GetStringMonth(DateTime.Now.Month));
                WordHelper.SetTemplate(wordDoc, word, "YEAR3", string.Format("{0:yy}", DateTime.Now));
                WordHelper.SetTemplate(wordDoc, word, "INSPECTORNAME", " ");
                WordHelper.SetTemplate(wordDoc, word, "PERSONNAME3", " ");
                WordHelper.SetTemplate(wordDoc, word, "PERSONNAME4", " ");
                // The registration line is built from the statement's PguId, then " / " and the
                // MFCCode only when MFCCode is not empty, then the statement date in dd.MM.yyyy
                // format and the inspector initials. The line reads "Зарегистрировано за №<PguId>
                // от <date>, <initials>".
                WordHelper.SetTemplate(wordDoc, word, "EPGUNUMBER", "Зарегистрировано за №" + ePGUCarCheckupStatement.PguId
                                                                      + (!string.IsNullOrEmpty(ePGUCarCheckupStatement.MFCCode) ? " / " + ePGUCarCheckupStatement.MFCCode : "")
                                                                      + " от " + string.Format("{0:dd.MM.yyyy}", ePGUCarCheckupStatement.StatementDate) + ", " + inspectorInitialsName);

                // Same row layout as the local branch: start at row 3 and add a table row for each
                // car after the first.
                int firstRow = 3;
                for (int i = 0; i < listCarView.Count; i++)
                {
                    // The statement car is matched by equal Grz, Mark and VIN. The loop does not
                    // break, so when several entries match, the last one wins. Every car needs a
                    // match, since the result is dereferenced below without a null check.
                    EPGUCheckupCar checkupcar = null;
                    foreach (var cr in ePGUCheckupCarList)
                    {
                        if (cr.Grz == listCarView[i].IssuedGrz && cr.Mark == listCarView[i].Mark && cr.VIN == listCarView[i].VIN)
                        {
                            checkupcar = cr;
                        }
                    }
                    if (firstRow + i > 3)
                    {
                        WordHelper.AddRowTable(wordDoc, 5);
                    }

                    EPGUCheckupCar carView = checkupcar;
                    WordHelper.SetCell(wordDoc, 5, firstRow + i, 1, (i + 1).ToString());
                    // The name is CarName and Mark joined by a space, with empty parts skipped. x
                    // is never null, so the check on the next line always passes x through.
                    string x = (string.IsNullOrEmpty(carView.CarName) ? "" : carView.CarName + " ") + (string.IsNullOrEmpty(carView.Mark) ? "" : carView.Mark);
                    WordHelper.SetCell(wordDoc, 5, firstRow + i, 2, x != null ? x : "");
                    WordHelper.SetCell(wordDoc, 5, firstRow + i, 3, carView.IssueYear);
                    WordHelper.SetCell(wordDoc, 5, firstRow + i, 4, carView.Grz);
                    WordHelper.SetCell(wordDoc, 5, firstRow + i, 5, carView.WorkNumber);
                    // SVR is the series plus a space, then the number left-padded with zeros to
                    // six characters. For example, number "123" prints as "000123", and numbers of
                    // six or more characters are unchanged.
                    WordHelper.SetCell(wordDoc, 5, firstRow + i, 6, (string.IsNullOrEmpty(carView.SvrSerie) ? "" : carView.SvrSerie + " ") + (string.IsNullOrEmpty(carView.SvrNumber) ? "" : carView.SvrNumber.PadLeft(6, '0')));
                    // OSAGO is the series and number joined the same way, but without padding.
                    WordHelper.SetCell(wordDoc, 5, firstRow + i, 7, (string.IsNullOrEmpty(carView.OsagoSerie) ? "" : carView.OsagoSerie + " ") + (string.IsNullOrEmpty(carView.OsagoNumber) ? "" : carView.OsagoNumber));
                    // Column 8 is always left empty in the EPGU branch.
                    WordHelper.SetCell(wordDoc, 5, firstRow + i, 8, "");
                }

                // Called once, after all placeholders and rows have been written, just as in the
                // local branch.
                WordHelper.ReleaseWord(word, wordDoc);
            }
        }
    }
}
