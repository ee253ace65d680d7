/*
 * Fills the fourth deregistration notice. One static method opens a document through WordHelper
 * and picks the juridical or physical template from the runtime type of the operation's owner. It
 * then writes values from the car view, the deregistration operation, the person and an optional
 * transit operation into named placeholders. Several numbered placeholders take the same value, so
 * each copy on the form is filled separately. The text listing other documents is split into three
 * width-limited lines before it is written. Every placeholder write runs inside try, so
 * ReleaseWord runs after them even when one throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using DevExpress.XtraGrid.Columns;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;

namespace IS.DaldeNia.UI.Registration
{
    /// <summary>
    /// Класс формирования бланков для печати по регистрационным операциям
    /// </summary>
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Печать бланка уведомления о прекращении регистрации (4-ый бланк)
        /// </summary>
        public static void PrintDeregistrationFourth(CarView carView, CarDeregistrationOperation carDeregistrationOperation, Person person, TransitIssuanceView transitOperation, string inspectorateShortPrintName, string inspectorInitialsName, string paymentDocs,string templatesType)
        {
            // oExcel is passed by ref to GetDoc below, so the template load can replace it; it and
            // oBook are the pair that ReleaseWord takes at the end.
            object oExcel = WordHelper.OpenWorkbook();
            object oBook;
            // The template is chosen from carDeregistrationOperation.Person, while the fields
            // below are read from the separate person argument. GetObjectType maps an Entity
            // Framework proxy type back to its entity type, so a lazily loaded JuridicalPerson
            // proxy still compares equal to typeof(JuridicalPerson).
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(carDeregistrationOperation.Person.GetType()) == typeof(JuridicalPerson))
                oBook = WordHelper.GetDoc(PrintTypeConsts.PrintDeregistrationFourthJuridical, ref oExcel);
            else
                oBook = WordHelper.GetDoc(PrintTypeConsts.PrintDeregistrationFourtnPhysical, ref oExcel);
            // This guard applies only when templatesType is "2" and no document was loaded. With
            // any other templatesType, execution goes on into the try block whatever GetDoc
            // returned.
            if (templatesType=="2"&&oBook==null)
            {
                // Если не смогли загрузить с сервиса, то выводим исключения (для обычных юзеров)
                if (WordHelper.IsService==true)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                // This exit comes before the try block, so ReleaseWord in the finally block is not
                // reached on this path.
                return;
            }
            try
            {
            // The three district placeholders, and later the owner, reason and inspector pairs,
            // get identical values because the template repeats those fields under numbered names.
            WordHelper.SetTemplate(oBook, oExcel, "DISTRICT_NAME", inspectorateShortPrintName);
            WordHelper.SetTemplate(oBook, oExcel, "DISTRICT_NAME1", inspectorateShortPrintName);
            WordHelper.SetTemplate(oBook, oExcel, "DISTRICT_NAME2", inspectorateShortPrintName);
            WordHelper.SetTemplate(oBook, oExcel, "OWNER", person.Fullname);
            WordHelper.SetTemplate(oBook, oExcel, "OWNER1", person.Fullname);
            WordHelper.SetTemplate(oBook, oExcel, "CARNAME_WITH_MARK",carView.CarNameAndMark);
            // A null DeregistrationReason prints as an empty string instead of dereferencing Name.
            WordHelper.SetTemplate(oBook, oExcel, "DEREG_REASON", carDeregistrationOperation.DeregistrationReason != null ? carDeregistrationOperation.DeregistrationReason.Name : string.Empty);
            WordHelper.SetTemplate(oBook, oExcel, "DEREG_REASON1", carDeregistrationOperation.DeregistrationReason != null ? carDeregistrationOperation.DeregistrationReason.Name : string.Empty);

            // PSM_FULL has four outcomes. With no IssuedPsm it uses the current PSM plus the
            // discard issuer and discard date from the operation's Car; a missing Car or issuer
            // gives " ". With an IssuedPsm it uses the current PSM, the inspectorate and
            // PsmIssueDate. If CurrentPsm is empty, the field is blank: " " in the first case and
            // string.Empty in the second.
            if (string.IsNullOrEmpty(carView.IssuedPsm))
            {
                // A null DateTime? formatted with {2:...} produces an empty string, so a missing
                // Car or discard date leaves the text ending in a trailing comma.
                if (!string.IsNullOrEmpty(carView.CurrentPsm))
                    WordHelper.SetTemplate(oBook, oExcel, "PSM_FULL", string.Format("{0},{1},{2:dd.MM.yyyy г.}",
                        !string.IsNullOrEmpty(carView.CurrentPsm) ? carView.CurrentPsm : " ",
                        (carDeregistrationOperation.Car != null && !string.IsNullOrEmpty(carDeregistrationOperation.Car.DiscardPsmIssued)) ? carDeregistrationOperation.Car.DiscardPsmIssued : " ",
                        carDeregistrationOperation.Car == null ? (DateTime?)null : carDeregistrationOperation.Car.DiscardPsmIssueDate));
                else
                    WordHelper.SetTemplate(oBook, oExcel, "PSM_FULL", " ");
            }
            else
            {
                if (!string.IsNullOrEmpty(carView.CurrentPsm))
                    WordHelper.SetTemplate(oBook, oExcel, "PSM_FULL", string.Format("{0},{1},{2:dd.MM.yyyy г.}", carView.CurrentPsm, carView.Inspectorate, carView.PsmIssueDate));
                else
                    WordHelper.SetTemplate(oBook, oExcel, "PSM_FULL", string.Empty);
            }

            WordHelper.SetTemplate(oBook, oExcel, "ADDRESS", person.FullAddress);
            WordHelper.SetTemplate(oBook, oExcel, "INN", person.Inn);
            WordHelper.SetTemplate(oBook, oExcel, "PHONE", person.PhoneNumber);
            WordHelper.SetTemplate(oBook, oExcel, "CARNAME", carView.CarName);
            WordHelper.SetTemplate(oBook, oExcel, "MARKNAME", carView.Mark);
            WordHelper.SetTemplate(oBook, oExcel, "MARKFACTORY", carView.OriginFactoryName);
            // A null IssueYear prints as empty instead of calling ToString on it.
            WordHelper.SetTemplate(oBook, oExcel, "ISSUEYEAR", carView.IssueYear == null ? string.Empty : carView.IssueYear.ToString());
            // Color is upper-cased only when present. Otherwise null is passed straight to
            // SetTemplate, as it is for MAIN_BRIDGE_NUM below.
            WordHelper.SetTemplate(oBook, oExcel, "COLOR", carView.Color != null ? carView.Color.ToUpper() : null);
            WordHelper.SetTemplate(oBook, oExcel, "TRANSMISSION", carView.TransmissionNumberText);
            WordHelper.SetTemplate(oBook, oExcel, "ENGINE_MODEL", carView.EngineModel);
            WordHelper.SetTemplate(oBook, oExcel, "ENGINE_NUMBER", carView.EngineNumberText);
            WordHelper.SetTemplate(oBook, oExcel, "WORKNUMBER", carView.WorkNumberText);
            WordHelper.SetTemplate(oBook, oExcel, "ENGINE_POWER", carView.EnginePowerKWRounded.ToString());
            WordHelper.SetTemplate(oBook, oExcel, "MAIN_BRIDGE_NUM", carView.MainAxleNumberText != null ? carView.MainAxleNumberText.ToUpper() : null);

            // PSM_WITH_ISSUE_YEAR follows the same IssuedPsm split as PSM_FULL. The discard case
            // prints the current PSM with the Car's discard date and no prefix; the issued case
            // adds the "ПСМ: " prefix and uses PsmIssueDate.
            if (string.IsNullOrEmpty(carView.IssuedPsm))
            {
                if (!string.IsNullOrEmpty(carView.CurrentPsm))
                    WordHelper.SetTemplate(oBook, oExcel, "PSM_WITH_ISSUE_YEAR", string.Format("{0}, {1:dd.MM.yyyy г.}",
                       !string.IsNullOrEmpty(carView.CurrentPsm) ? carView.CurrentPsm : " ",
                       carDeregistrationOperation.Car == null ? (DateTime?)null : carDeregistrationOperation.Car.DiscardPsmIssueDate));
                else
                    WordHelper.SetTemplate(oBook, oExcel, "PSM_WITH_ISSUE_YEAR", string.Empty);
            }
            else
            {
                if (!string.IsNullOrEmpty(carView.CurrentPsm))
                    WordHelper.SetTemplate(oBook, oExcel, "PSM_WITH_ISSUE_YEAR", string.Format("ПСМ: {0},{1:dd.MM.yyyy г.}", carView.CurrentPsm, carView.PsmIssueDate));
                else
                    WordHelper.SetTemplate(oBook, oExcel, "PSM_WITH_ISSUE_YEAR", string.Empty);
            }
            // The plate is printed only when GrzSerie is not blank, in the order number, region,
            // series, separated by single spaces.
            WordHelper.SetTemplate(oBook, oExcel, "GRZ1", !string.IsNullOrWhiteSpace(carView.GrzSerie) ? string.Format("{0} {1} {2}", carView.GrzNumber, carView.GrzRegion, carView.GrzSerie) : string.Empty);
            // OperationDate must have a value: .Value throws InvalidOperationException when it is
            // null. The month is written as a word from DateHelper.GetStringMonth, while day and
            // year are numeric.
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_DAY", string.Format("{0:dd}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_MONTH", DateHelper.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_YEAR", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate.Value));

            // The numbered date groups 1 to 4 repeat the same day, month and year for further date
            // slots on the form.
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_DAY1", string.Format("{0:dd}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_MONTH1", DateHelper.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_YEAR1", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate.Value));


            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_DAY2", string.Format("{0:dd}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_MONTH2", DateHelper.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_YEAR2", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate.Value));

            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_DAY3", string.Format("{0:dd}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_MONTH3", DateHelper.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_YEAR3", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate.Value));

            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_DAY4", string.Format("{0:dd}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_MONTH4", DateHelper.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(oBook, oExcel, "OPERATION_YEAR4", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate.Value));


            // PSM combines the current PSM with ", выдан" and the issue date only when
            // PsmIssueDate has a value. An empty CurrentPsm blanks the whole field, even if a date
            // exists.
            WordHelper.SetTemplate(oBook, oExcel, "PSM", string.IsNullOrEmpty(carView.CurrentPsm) ? string.Empty : string.Format("{0}{1}", carView.CurrentPsm, carView.PsmIssueDate.HasValue ? string.Format(", выдан {0:dd.MM.yyyy г.}", carView.PsmIssueDate.Value) : string.Empty));

            // SvrIssueDate.Value throws when an issued certificate has no date. In the discard
            // branch, a missing discard date prints as empty.
            if (!string.IsNullOrEmpty(carView.IssuedSvr))
                WordHelper.SetTemplate(oBook, oExcel, "SVR", string.Format("{0}, {1}, {2:dd.MM.yyyy г.}", carView.IssuedSvr, carView.SvrIssue, carView.SvrIssueDate.Value));
            else if (!string.IsNullOrEmpty(carView.DiscardSvrSerie) && carView.DiscardSvrNumber != null)
            {
                // The discard number is zero-padded to six digits; for example series "AB" with
                // number 42 prints as "AB 000042". The HasValue check is always true here because
                // the branch condition already requires a non-null number.
                WordHelper.SetTemplate(oBook, oExcel, "SVR", string.Format("{0} {1}, {2}, {3:dd.MM.yyyy г.}",
                    carView.DiscardSvrSerie, (carView.DiscardSvrNumber.HasValue == false ? string.Empty : carView.DiscardSvrNumber.Value.ToString().PadLeft(6, '0')),
                    carView.DiscardSvrIssued, carView.DiscardSvrIssueDate));
            }
            else
                WordHelper.SetTemplate(oBook, oExcel, "SVR", string.Empty);

            // GRZ2 extends GRZ1 with ", выдан" and GrzIssueDate. A null issue date leaves the text
            // ending in "выдан ".
            WordHelper.SetTemplate(oBook, oExcel, "GRZ2", !string.IsNullOrWhiteSpace(carView.GrzSerie) ? string.Format("{0} {1} {2}, выдан {3:dd.MM.yyyy г.}", carView.GrzNumber, carView.GrzRegion, carView.GrzSerie, carView.GrzIssueDate) : string.Empty);
            WordHelper.SetTemplate(oBook, oExcel, "INSPECTOR", inspectorInitialsName);
            WordHelper.SetTemplate(oBook, oExcel, "INSPECTOR1", inspectorInitialsName);

            // Certificate and passport series and numbers are filled only when a reason exists and
            // it is not WriteOff. Numbers are padded to six digits, so 1234 becomes "001234".
            if (carDeregistrationOperation.DeregistrationReason != null && carDeregistrationOperation.DeregistrationReason.Id != DeregistrationReasonConsts.WriteOff)
            {
                WordHelper.SetTemplate(oBook, oExcel, "SVR_SERIE", carView.SvrSerie);
                WordHelper.SetTemplate(oBook, oExcel, "SVR_NUMBER", carView.SvrNumber.HasValue == false ? string.Empty : carView.SvrNumber.Value.ToString().PadLeft(6, '0'));
                WordHelper.SetTemplate(oBook, oExcel, "PSM_SERIE", carView.PsmSerie);
                WordHelper.SetTemplate(oBook, oExcel, "PSM_NUMBER", carView.PsmNumber.HasValue == false ? string.Empty : carView.PsmNumber.Value.ToString().PadLeft(6, '0'));
                WordHelper.SetTemplate(oBook, oExcel, "PSM_SERIE1", carView.PsmSerie);
                WordHelper.SetTemplate(oBook, oExcel, "PSM_NUMBER1", carView.PsmNumber.HasValue == false ? string.Empty : carView.PsmNumber.Value.ToString().PadLeft(6, '0'));
            }
            else
            {
                // For a null reason or WriteOff, all six placeholders are set to empty so none of
                // them keeps its template marker text.
                WordHelper.SetTemplate(oBook, oExcel, "SVR_SERIE", string.Empty);
                WordHelper.SetTemplate(oBook, oExcel, "SVR_NUMBER", string.Empty);
                WordHelper.SetTemplate(oBook, oExcel, "PSM_SERIE", string.Empty);
                WordHelper.SetTemplate(oBook, oExcel, "PSM_NUMBER", string.Empty);
                WordHelper.SetTemplate(oBook, oExcel, "PSM_SERIE1", string.Empty);
                WordHelper.SetTemplate(oBook, oExcel, "PSM_NUMBER1", string.Empty);
            }

            // The transit operation is optional. Without it, the region code, number and series of
            // the special document are all written as empty.
            if (transitOperation != null)
            {
                // The code and number are nullable; null prints as empty and any other value is
                // written with ToString.
                WordHelper.SetTemplate(oBook, oExcel, "REGION_CODE", transitOperation.SpecialDocumentCode == null ? string.Empty : transitOperation.SpecialDocumentCode.Value.ToString());
                WordHelper.SetTemplate(oBook, oExcel, "GRZ_NUMBER", transitOperation.SpecialDocumentNumber == null ? string.Empty : transitOperation.SpecialDocumentNumber.Value.ToString());
                WordHelper.SetTemplate(oBook, oExcel, "GRZ_SERIE", transitOperation.SpecialDocumentSerie);
            }
            else
            {
                WordHelper.SetTemplate(oBook, oExcel, "REGION_CODE", string.Empty);
                WordHelper.SetTemplate(oBook, oExcel, "GRZ_NUMBER", string.Empty);
                WordHelper.SetTemplate(oBook, oExcel, "GRZ_SERIE", string.Empty);
            }

            // paymentDocs is written here as is, and it is also added to the other-documents text
            // below when it is not empty.
            WordHelper.SetTemplate(oBook, oExcel, "PAYMENT_DOCUMENTS1", paymentDocs);

            // Person-specific fields depend on the runtime type of person. If it is neither
            // PhysicalPerson nor JuridicalPerson, none of these placeholders are set.
            var physicalPerson = person as PhysicalPerson;
            if (physicalPerson != null)
            {
                WordHelper.SetTemplate(oBook, oExcel, "BIRTHDATE", string.Format("{0:dd.MM.yyyy г.}", DateHelper.GetDate(physicalPerson.BirthDate)));
                WordHelper.SetTemplate(oBook, oExcel, "IDENTITY_DOC_TYPE", physicalPerson.IdentityDocumentType != null ? physicalPerson.IdentityDocumentType.Name : string.Empty);
                WordHelper.SetTemplate(oBook, oExcel, "IDENTITY_DOC", string.Format("{0}, {1}, {2:dd.MM.yyyy г.}", physicalPerson.IdentityDocumentNumber, physicalPerson.IdentityDocumentIssued, DateHelper.GetDate(physicalPerson.IdentityDocumentIssueDate)));

                // Name parts are joined with single spaces, so missing parts leave extra spaces
                // instead of being dropped.
                var eFio = string.Format("{0} {1} {2}", carDeregistrationOperation.EmpoweredSurname, carDeregistrationOperation.EmpoweredFirstname, carDeregistrationOperation.EmpoweredMiddlename);
                var eDocType = carDeregistrationOperation.EmpoweredIdentityDocumentType != null ? carDeregistrationOperation.EmpoweredIdentityDocumentType.Name : string.Empty;
                var eDocNumber = carDeregistrationOperation.EmpoweredIdentityDocumentNumber;
                // The issue line is built when either the date or the issuer is present. A missing
                // date formats as empty, giving "ВЫДАН " followed by a space and the issuer.
                var eIssued = (carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate.HasValue || !string.IsNullOrEmpty(carDeregistrationOperation.EmpoweredIdentityDocumentIssued)) ? string.Format("ВЫДАН {0:dd.MM.yyyy} {1}", carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate, carDeregistrationOperation.EmpoweredIdentityDocumentIssued) : string.Empty;
                var eAuthority = carDeregistrationOperation.EmpoweredAuthorityDocument;
                WordHelper.SetTemplate(oBook, oExcel, "EMP_FIO", eFio);
                WordHelper.SetTemplate(oBook, oExcel, "EMP_DOC_TYPE", eDocType);
                WordHelper.SetTemplate(oBook, oExcel, "EMP_DOC_NUMBER", eDocNumber);
                WordHelper.SetTemplate(oBook, oExcel, "EMP_ISSUED", eIssued);
                WordHelper.SetTemplate(oBook, oExcel, "EMP_AUTHORITY", eAuthority);
            }
            else
            {
                // The juridical template uses different placeholder names for the same
                // empowered-person data that the physical branch writes under EMP_*.
                var juridicalPerson = person as JuridicalPerson;
                if (juridicalPerson != null)
                {
                    WordHelper.SetTemplate(oBook, oExcel, "OGRN", juridicalPerson.Ogrn);
                    WordHelper.SetTemplate(oBook, oExcel, "KPP", juridicalPerson.Kpp);
                    var eFio = string.Format("{0} {1} {2}", carDeregistrationOperation.EmpoweredSurname, carDeregistrationOperation.EmpoweredFirstname, carDeregistrationOperation.EmpoweredMiddlename);
                    var eDocType = carDeregistrationOperation.EmpoweredIdentityDocumentType != null ? carDeregistrationOperation.EmpoweredIdentityDocumentType.Name : string.Empty;
                    var eDocNumber = carDeregistrationOperation.EmpoweredIdentityDocumentNumber;
                    var eIssued = (carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate.HasValue || !string.IsNullOrEmpty(carDeregistrationOperation.EmpoweredIdentityDocumentIssued)) ? string.Format("ВЫДАН {0:dd.MM.yyyy} {1}", carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate, carDeregistrationOperation.EmpoweredIdentityDocumentIssued) : string.Empty;
                    var eAuthority = carDeregistrationOperation.EmpoweredAuthorityDocument;
                    WordHelper.SetTemplate(oBook, oExcel, "EMPOWERED_NAME", eFio);
                    WordHelper.SetTemplate(oBook, oExcel, "EMP_IDENTITY_TYPE", eDocType);
                    // The juridical template has a separate series slot. It is always blanked
                    // because the document number is written whole to EMP_IDENTITY_NUMBER.
                    WordHelper.SetTemplate(oBook, oExcel, "EMP_IDENTITY_SERIE", string.Empty);
                    WordHelper.SetTemplate(oBook, oExcel, "EMP_IDENTITY_NUMBER", eDocNumber);
                    WordHelper.SetTemplate(oBook, oExcel, "EMP_IDENT_ISSUE_DATE", eIssued);
                    WordHelper.SetTemplate(oBook, oExcel, "EMPOWERED_DOCUMENT", eAuthority);
                }
            }

            // discardPsm ends up holding the plate text, not PSM data. Both strings stay empty
            // when their source data is missing, so they drop out of the combined text.
            var discardPsm = string.Empty;
            var discardSvr = string.Empty;

            // This chooses between the issued and the discard certificate in the same order as the
            // SVR placeholder above. Only the issued form carries the "СВР: " prefix, and both end
            // with " ;".
            if (!string.IsNullOrEmpty(carView.IssuedSvr))
            {
                discardSvr = string.Format("СВР: {0},{1},{2:dd.MM.yyyy г.} ;", carView.IssuedSvr, carView.SvrIssue, DateHelper.GetDate(carView.SvrIssueDate));
            }
            else if (!string.IsNullOrEmpty(carView.DiscardSvrSerie) && carView.DiscardSvrNumber != null)
            {
                discardSvr = string.Format("{0},{1},{2:dd.MM.yyyy г.} ;", carView.DiscardSvrSerie + " " + (carView.DiscardSvrNumber.HasValue == false ? string.Empty : carView.DiscardSvrNumber.Value.ToString().PadLeft(6, '0')), carView.DiscardSvrIssued, DateHelper.GetDate(carView.DiscardSvrIssueDate));
            }
            // The plate part uses the same blank-series test as GRZ1 and GRZ2.
            if (!string.IsNullOrWhiteSpace(carView.GrzSerie))
            {
                discardPsm = string.Format("ГРЗ: {0} {1} {2};", carView.GrzNumber, carView.GrzRegion, carView.GrzSerie);
            }

            const string marker = "OTHER_DOCUMENTS";
            // The parts are joined as certificate, space, plate, space, payment documents with ";
            // ", then ownership documents separated by ";". With no certificate but a plate and
            // payments "P", the text starts " ГРЗ: …; P; ".
            string otherDocs = string.Format("{0} {1} {2}{3}", discardSvr, discardPsm, string.IsNullOrEmpty(paymentDocs) ? string.Empty : paymentDocs + "; ", GetOwnershipDocuments(carDeregistrationOperation,";"));
            // Each entry is the width limit of one output line, and the first line is the
            // shortest. The count of entries sets how many OTHER_DOCUMENTS placeholders are
            // filled.
            var lineLen = new[] { 543, 689, 689 };
            var strDocs = new List<StringBuilder>();
            var font = new Font("Times New Roman", 11);
            // GetSplit fills strDocs from the text, using the widths and the font. The font is
            // passed by ref, and its Size is read afterwards when each line is written.
            StringParser.GetSplit(otherDocs, lineLen, ref strDocs, ref font, true, 8);
            var count = lineLen.Length;
            // The loop indexes strDocs once for each width, so strDocs must contain at least three
            // entries after GetSplit.
            for (int i = 0; i < count; i++)
            {
                // Lines go to OTHER_DOCUMENTS1 through OTHER_DOCUMENTS3, one per width entry,
                // together with each line's length and the font size.
                WordHelper.SetTemplateExcel2003Compatibility(oBook, oExcel, string.Format("{0}{1}", marker, i + 1), strDocs[i].ToString(), strDocs[i].Length, font.Size, true);
            }

            // The document is released also when a SetTemplate call above throws.
            }
            finally
            {
            // ReleaseWord receives both objects on every path that entered the try block,
            // including when a SetTemplate call throws.
            WordHelper.ReleaseWord(oExcel, oBook);
            }
        }
        
    }
}
