/*
 * Fills a Word deregistration form for one vehicle with owner, vehicle, document, number-plate and
 * operation-date values, then hands the application and document to WordHelper for release. The
 * only method runs one straight path. It opens the Word application and picks a juridical or
 * physical template. It may stop early if that template is missing. It then calls
 * WordHelper.SetTemplate once per placeholder with the same objApp and docTemplate pair, and calls
 * ReleaseWord last. OpenWorkbook must come before GetDoc, and every SetTemplate call must come
 * before ReleaseWord.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;


namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Builds every placeholder value from the arguments, with no return value and no data
        /// written back. Both carView and carDeregistrationOperation are dereferenced without null
        /// checks, and so is person when placeholders like OWNER are filled. transitOperation may
        /// be null, which blanks the special-plate fields. paymentDocuments,
        /// inspectorateShortPrintName and inspectorInitialsName are written as given.
        /// </summary>
        public static void PrintDeregistrationThird(CarView carView, CarDeregistrationOperation carDeregistrationOperation, Person person, TransitIssuanceView transitOperation, string paymentDocuments, string inspectorateShortPrintName, string inspectorInitialsName, string templatesType)
        {
            // The application object is created first because GetDoc takes it by ref and every
            // later call needs it.
            object objApp = WordHelper.OpenWorkbook();

            // ObjectContext.GetObjectType returns the entity type behind a possible Entity
            // Framework proxy, so a proxied JuridicalPerson still selects the juridical template.
            // This choice reads carDeregistrationOperation.Person, while the person-specific
            // blocks further down test the separate person argument.
            object docTemplate = System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(carDeregistrationOperation.Person.GetType()) == typeof(JuridicalPerson) ? WordHelper.GetDoc(PrintTypeConsts.PrintDeregistrationThirdJuridical, ref objApp) : WordHelper.GetDoc(PrintTypeConsts.PrintDeregistrationThirdPhysical, ref objApp);
            // The missing-template check applies only when templatesType is "2". For any other
            // value a null docTemplate is still passed to the SetTemplate calls below.
            if (templatesType == "2" && docTemplate == null)
            {
                // When WordHelper.IsService is set, a missing template becomes an exception;
                // otherwise the method returns quietly. In both cases nothing is filled and
                // ReleaseWord is not reached.
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }

            // The same value goes into several numbered placeholders (DISTRICT_NAME,
            // DISTRICT_NAME1, DISTRICT_NAME2, and likewise OWNER/OWNER1) because each name is
            // filled separately.
            WordHelper.SetTemplate(docTemplate, objApp, "DISTRICT_NAME", inspectorateShortPrintName);
            WordHelper.SetTemplate(docTemplate, objApp, "DISTRICT_NAME1", inspectorateShortPrintName);
            WordHelper.SetTemplate(docTemplate, objApp, "DISTRICT_NAME2", inspectorateShortPrintName);
            WordHelper.SetTemplate(docTemplate, objApp, "OWNER", person.Fullname);
            WordHelper.SetTemplate(docTemplate, objApp, "OWNER1", person.Fullname);
            WordHelper.SetTemplate(docTemplate, objApp, "CARNAME_WITH_MARK", carView.CarNameAndMark);
            // A null DeregistrationReason prints as an empty string instead of throwing;
            // DEREG_REASON1 below repeats the same rule.
            WordHelper.SetTemplate(docTemplate, objApp, "DEREG_REASON", carDeregistrationOperation.DeregistrationReason != null ? carDeregistrationOperation.DeregistrationReason.Name : string.Empty);

            WordHelper.SetTemplate(docTemplate, objApp, "DEREG_REASON1", carDeregistrationOperation.DeregistrationReason != null ? carDeregistrationOperation.DeregistrationReason.Name : string.Empty);

            WordHelper.SetTemplate(docTemplate, objApp, "PAYMENT_DOCUMENTS", paymentDocuments);
            // PSM_FULL has four outcomes. If there is no issued PSM but a current one, it prints
            // the current PSM with the car's discard issuer and discard issue date. If neither
            // exists, it prints a single space. If there is an issued PSM and a current one, it
            // prints the current PSM with carView.Inspectorate and PsmIssueDate. If there is an
            // issued PSM but no current one, it prints an empty string.
            if (string.IsNullOrEmpty(carView.IssuedPsm))
            {
                // When carDeregistrationOperation.Car is null, the issuer becomes " " and the date
                // argument is null, which string.Format renders as nothing. The result is then
                // "ПСМ: <current>, ," with both trailing parts blank.
                if (!string.IsNullOrEmpty(carView.CurrentPsm))
                    WordHelper.SetTemplate(docTemplate, objApp, "PSM_FULL", string.Format(@"ПСМ: {0},{1},{2:dd.MM.yyyy г.}", !string.IsNullOrEmpty(carView.CurrentPsm) ? carView.CurrentPsm : " ", carDeregistrationOperation.Car != null && !string.IsNullOrEmpty(carDeregistrationOperation.Car.DiscardPsmIssued) ? carDeregistrationOperation.Car.DiscardPsmIssued : " ", carDeregistrationOperation.Car == null ? null : carDeregistrationOperation.Car.DiscardPsmIssueDate));
                else
                    WordHelper.SetTemplate(docTemplate, objApp, "PSM_FULL", " ");
            }
            else
            {
                // This branch takes the issuer and date from carView rather than from the car's
                // discard fields.
                WordHelper.SetTemplate(docTemplate, objApp, "PSM_FULL", !string.IsNullOrEmpty(carView.CurrentPsm)
                                                                       ? string.Format(@"ПСМ: {0},{1},{2:dd.MM.yyyy г.}",
                                                                                         carView.CurrentPsm,
                                                                                         carView.Inspectorate,
                                                                                         carView.PsmIssueDate)
                                                                       : string.Empty);
            }
            // An issued SVR wins. Otherwise the discarded SVR is used only when both its series
            // and number exist. The number is left-padded to six digits, so 123 prints as "000123"
            // after the series and a space. With neither, a single space is written.
            if (!string.IsNullOrEmpty(carView.IssuedSvr))
            {
                WordHelper.SetTemplate(docTemplate, objApp, "SVR_FULL", string.Format(@"СВР: {0},{1},{2:dd.MM.yyyy г.} ;",
                                                                                 carView.IssuedSvr,
                                                                                 carView.SvrIssue,
                                                                                 DateHelper.GetDate(carView.SvrIssueDate)));
            }
            else
            {
                if (!string.IsNullOrEmpty(carView.DiscardSvrSerie) && carView.DiscardSvrNumber.HasValue)
                    WordHelper.SetTemplate(docTemplate, objApp, "SVR_FULL", string.Format(@"СВР: {0},{1},{2:dd.MM.yyyy г.} ;",
                                                                                 carView.DiscardSvrSerie + " " + (carView.DiscardSvrNumber.HasValue ? carView.DiscardSvrNumber.Value.ToString().PadLeft(6,'0') : " "),
                                                                                 carView.DiscardSvrIssued,
                                                                                 DateHelper.GetDate(carView.DiscardSvrIssueDate)));
                else
                    WordHelper.SetTemplate(docTemplate, objApp, "SVR_FULL", " ");
            }
            // GRZ is filled only when GrzSerie has non-whitespace text. The order is number,
            // region, series, and the number is padded to four digits, so 7 prints as "0007".
            WordHelper.SetTemplate(docTemplate, objApp, "GRZ", !string.IsNullOrWhiteSpace(carView.GrzSerie) ? String.Format(@"ГРЗ: {0} {1} {2}", carView.GrzNumber.ToString().PadLeft(4, '0'), carView.GrzRegion, carView.GrzSerie) : string.Empty);
            WordHelper.SetTemplate(docTemplate, objApp, "ADDRESS", person.FullAddress);
            WordHelper.SetTemplate(docTemplate, objApp, "INN", person.Inn);
            WordHelper.SetTemplate(docTemplate, objApp, "PHONE", person.PhoneNumber);
            WordHelper.SetTemplate(docTemplate, objApp, "CARNAME", carView.CarName);
            WordHelper.SetTemplate(docTemplate, objApp, "MARKNAME", carView.Mark);
            WordHelper.SetTemplate(docTemplate, objApp, "MARKFACTORY", carView.OriginFactoryName);
            // A missing issue year prints as a single space, not an empty string.
            WordHelper.SetTemplate(docTemplate, objApp, "ISSUEYEAR", carView.IssueYear.HasValue ? carView.IssueYear.Value.ToString() : " ");
            // Colour is upper-cased; a null colour passes null straight to SetTemplate.
            WordHelper.SetTemplate(docTemplate, objApp, "COLOR", carView.Color != null ? carView.Color.ToUpper() : null);
            WordHelper.SetTemplate(docTemplate, objApp, "TRANSMISSION", carView.TransmissionNumberText);
            WordHelper.SetTemplate(docTemplate, objApp, "ENGINE_MODEL", carView.EngineModel);
            WordHelper.SetTemplate(docTemplate, objApp, "ENGINE_NUMBER", carView.EngineNumberText);
            WordHelper.SetTemplate(docTemplate, objApp, "WORKNUMBER", carView.WorkNumberText);
            // Shows kilowatts with the second power figure in brackets, so values 55 and 75 print
            // as "55(75)".
            WordHelper.SetTemplate(docTemplate, objApp, "ENGINE_POWER", string.Format("{0}({1})", carView.EnginePowerKWRounded, carView.EnginePowerLSRounded));
            WordHelper.SetTemplate(docTemplate, objApp, "MAIN_BRIDGE_NUM", carView.MainAxleNumberText != null ? carView.MainAxleNumberText.ToUpper() : null);

            // The PSM_SERIE, PSM_NUM and PSM_WITH_ISSUE_YEAR block mirrors the PSM_FULL branching,
            // but PSM_NUM is not zero-padded. When an issued PSM exists, only PSM_WITH_ISSUE_YEAR
            // is set here. PSM_SERIE is written again further down by the deregistration-reason
            // block, after these calls.
            if (String.IsNullOrEmpty(carView.IssuedPsm))
            {
                if (!String.IsNullOrEmpty(carView.CurrentPsm))
                {
                    WordHelper.SetTemplate(docTemplate, objApp, "PSM_SERIE", carView.PsmSerie != null ? carView.PsmSerie : string.Empty);
                    WordHelper.SetTemplate(docTemplate, objApp, "PSM_NUM", carView.PsmNumber.HasValue ? carView.PsmNumber.Value.ToString() : string.Empty);
                    WordHelper.SetTemplate(docTemplate, objApp, "PSM_WITH_ISSUE_YEAR", string.Format(@"ПСМ: {0},{1:dd.MM.yyyy г.}",
                        carView.CurrentPsm, carView.PsmIssueDate));
                }
                else
                {
                    WordHelper.SetTemplate(docTemplate, objApp, "PSM_SERIE", String.Empty);
                    WordHelper.SetTemplate(docTemplate, objApp, "PSM_NUM", String.Empty);
                    WordHelper.SetTemplate(docTemplate, objApp, "PSM_WITH_ISSUE_YEAR", String.Empty);
                }
            }
            else
            {
                WordHelper.SetTemplate(docTemplate, objApp, "PSM_WITH_ISSUE_YEAR", !String.IsNullOrEmpty(carView.CurrentPsm)
                    ? string.Format(@"ПСМ: {0},{1:dd.MM.yyyy г.}", carView.CurrentPsm, carView.PsmIssueDate)
                    : String.Empty);
            }

            // GRZ1 has the same content and padding as GRZ but without the "ГРЗ:" prefix.
            WordHelper.SetTemplate(docTemplate, objApp, "GRZ1", !string.IsNullOrWhiteSpace(carView.GrzSerie) ? String.Format(@"{0} {1} {2}", carView.GrzNumber.ToString().PadLeft(4,'0'), carView.GrzRegion, carView.GrzSerie) : string.Empty);

            // The check block appears only when CheckupSerieNumber is non-null; a null CheckupDate
            // then prints as an empty date after "от".
            WordHelper.SetTemplate(docTemplate, objApp, "CHECKUP", carView.CheckupSerieNumber != null ? string.Format(@"ТО: {0} от {1:dd.MM.yyyy г.}", carView.CheckupSerieNumber, carView.CheckupDate) : string.Empty);
            // OperationDate must have a value, because Nullable.Value throws
            // InvalidOperationException otherwise. The same day, month and year are written into
            // six numbered sets of placeholders (unsuffixed, then 1 to 5). The month text comes
            // from DateHelper.GetStringMonth, which is given the month number 1 to 12.
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_DAY", string.Format("{0:dd}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_MONTH", DateHelper.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_YEAR", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_DAY1", string.Format("{0:dd}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_MONTH1", DateHelper.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_YEAR1", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_DAY2", string.Format("{0:dd}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_MONTH2", DateHelper.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_YEAR2", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_DAY3", string.Format("{0:dd}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_MONTH3", DateHelper.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_YEAR3", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_DAY4", string.Format("{0:dd}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_MONTH4", DateHelper.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_YEAR4", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_DAY5", string.Format("{0:dd}", carDeregistrationOperation.OperationDate.Value));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_MONTH5", DateHelper.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(docTemplate, objApp, "OPERATION_YEAR5", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate.Value));

            // PSM and SVR are short forms with a prefix and number only. The SVR choice follows
            // the same issued-then-discarded order as SVR_FULL.
            WordHelper.SetTemplate(docTemplate, objApp, "PSM", !string.IsNullOrEmpty(carView.CurrentPsm) ? string.Concat("ПСМ: ", carView.CurrentPsm) : string.Empty);
            if (!string.IsNullOrEmpty(carView.IssuedSvr))
            {
                WordHelper.SetTemplate(docTemplate, objApp, "SVR", string.Concat("СВР: ", carView.IssuedSvr));
            }
            else
            {
                if (!string.IsNullOrEmpty(carView.DiscardSvrSerie) && carView.DiscardSvrNumber.HasValue)
                    WordHelper.SetTemplate(docTemplate, objApp, "SVR", string.Format("СВР: {0} {1}", carView.DiscardSvrSerie, carView.DiscardSvrNumber.HasValue ? carView.DiscardSvrNumber.Value.ToString().PadLeft(6,'0') : string.Empty));
                else
                    WordHelper.SetTemplate(docTemplate, objApp, "SVR", string.Empty);
            }

            // Unlike GRZ and GRZ1, GRZ2 prints GrzNumber without four-digit padding.
            WordHelper.SetTemplate(docTemplate, objApp, "GRZ2", !string.IsNullOrWhiteSpace(carView.GrzSerie) ? string.Format("ГРЗ: {0} {1} {2}", carView.GrzNumber, carView.GrzRegion, carView.GrzSerie) : string.Empty);
            WordHelper.SetTemplate(docTemplate, objApp, "INSPECTOR", inspectorInitialsName);
            WordHelper.SetTemplate(docTemplate, objApp, "INSPECTOR1", inspectorInitialsName);
            // Series and numbers are printed only for a known reason other than
            // DeregistrationReasonConsts.WriteOff; a null reason falls into the blanking branch.
            // Here both numbers are padded to six digits, so PSM_NUMBER differs from the unpadded
            // PSM_NUM above.
            if (carDeregistrationOperation.DeregistrationReason != null && carDeregistrationOperation.DeregistrationReason.Id != DeregistrationReasonConsts.WriteOff)
            {
                WordHelper.SetTemplate(docTemplate, objApp, "SVR_SERIE", carView.SvrSerie);
                WordHelper.SetTemplate(docTemplate, objApp, "SVR_NUMBER", carView.SvrNumber.HasValue ? carView.SvrNumber.Value.ToString().PadLeft(6,'0') : string.Empty);
                WordHelper.SetTemplate(docTemplate, objApp, "PSM_SERIE", carView.PsmSerie);
                WordHelper.SetTemplate(docTemplate, objApp, "PSM_NUMBER", carView.PsmNumber.HasValue ? carView.PsmNumber.Value.ToString().PadLeft(6,'0') : string.Empty);
            }
            else
            {
                WordHelper.SetTemplate(docTemplate, objApp, "SVR_SERIE", string.Empty);
                WordHelper.SetTemplate(docTemplate, objApp, "SVR_NUMBER", string.Empty);
                WordHelper.SetTemplate(docTemplate, objApp, "PSM_SERIE", string.Empty);
                WordHelper.SetTemplate(docTemplate, objApp, "PSM_NUMBER", string.Empty);
            }

            // Without a transit operation the special plate fields are blanked, so the template
            // never shows its raw placeholder names for them.
            if (transitOperation != null)
            {
                WordHelper.SetTemplate(docTemplate, objApp, "REGION_CODE", transitOperation.SpecialDocumentCode.HasValue ? transitOperation.SpecialDocumentCode.Value.ToString() : string.Empty);
                // The special document number is padded to four digits, so 42 prints as "0042"; a
                // missing number gives an empty string.
                WordHelper.SetTemplate(docTemplate, objApp, "GRZ_NUMBER", transitOperation.SpecialDocumentNumber.HasValue ? !string.IsNullOrEmpty(transitOperation.SpecialDocumentNumber.Value.ToString().PadLeft(4, '0')) ? transitOperation.SpecialDocumentNumber.Value.ToString().PadLeft(4, '0') : string.Empty : string.Empty);
                WordHelper.SetTemplate(docTemplate, objApp, "GRZ_SERIE", transitOperation.SpecialDocumentSerie);
            }
            else
            {
                WordHelper.SetTemplate(docTemplate, objApp, "REGION_CODE", string.Empty);
                WordHelper.SetTemplate(docTemplate, objApp, "GRZ_NUMBER", string.Empty);
                WordHelper.SetTemplate(docTemplate, objApp, "GRZ_SERIE", string.Empty);
            }

            // The person-specific blocks are chosen by the runtime type of the person argument. A
            // person that is neither PhysicalPerson nor JuridicalPerson gets none of these
            // placeholders set.
            var physicalPerson = person as PhysicalPerson;
            if (physicalPerson != null)
            {
                WordHelper.SetTemplate(docTemplate, objApp, "BIRTH_DATE_PLACE", string.Format("{0:dd.MM.yyyy г.},{1}", DateHelper.GetDate(physicalPerson.BirthDate), physicalPerson.Birthplace));
                WordHelper.SetTemplate(docTemplate, objApp, "IDENTITY_DOC_TYPE", physicalPerson.IdentityDocumentType != null ? physicalPerson.IdentityDocumentType.Name : string.Empty);
                WordHelper.SetTemplate(docTemplate, objApp, "IDENTITY_DOC", string.Format("{0}, {1}, {2:dd.MM.yyyy г.}", physicalPerson.IdentityDocumentNumber, physicalPerson.IdentityDocumentIssued, DateHelper.GetDate(physicalPerson.IdentityDocumentIssueDate)));
                // Plain concatenation turns null name parts into empty strings, so missing parts
                // leave extra spaces rather than throwing.
                WordHelper.SetTemplate(docTemplate, objApp, "EMP_FIO", carDeregistrationOperation.EmpoweredSurname + " " + carDeregistrationOperation.EmpoweredFirstname + " " + carDeregistrationOperation.EmpoweredMiddlename);
                WordHelper.SetTemplate(docTemplate, objApp, "EMP_BIRTH", string.Empty);
                WordHelper.SetTemplate(docTemplate, objApp, "EMP_AUTHORITY", carDeregistrationOperation.EmpoweredAuthorityDocument);

                string empIdentityDocumentId = carDeregistrationOperation.EmpoweredIdentityDocumentType != null ? carDeregistrationOperation.EmpoweredIdentityDocumentType.Name : string.Empty;
                WordHelper.SetTemplate(docTemplate, objApp, "EMP_IDENTITY_DOC", empIdentityDocumentId);

                // Spaces are removed before splitting. A null number stays null through the ?.
                // operators, so the length test fails and the else branch runs.
                string docNumber = carDeregistrationOperation.EmpoweredIdentityDocumentNumber?.Replace(" ", string.Empty);
                // A ten-character number is split into a four-character series and a six-character
                // number. For example, "4510 123456" becomes "4510123456", giving series "4510"
                // and number "123456".
                if (docNumber?.Length == 10)
                {
                    WordHelper.SetTemplate(docTemplate, objApp, "EMP_DOC_SERIE", docNumber.Substring(0, 4));
                    WordHelper.SetTemplate(docTemplate, objApp, "EMP_DOC_NUMBER", docNumber.Substring(4, docNumber.Length - 4));
                }
                else
                {
                    WordHelper.SetTemplate(docTemplate, objApp, "EMP_DOC_SERIE", String.Empty);
                    // Any other length leaves the series blank and prints the number exactly as
                    // stored, spaces included.
                    WordHelper.SetTemplate(docTemplate, objApp, "EMP_DOC_NUMBER", carDeregistrationOperation.EmpoweredIdentityDocumentNumber);
                }

                // The issue line is built when either the date or the issuer is present. A missing
                // date leaves nothing before the issuer, and a missing issuer leaves a trailing
                // space after the date.
                var docIssueInfo = (carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate.HasValue || !String.IsNullOrEmpty(carDeregistrationOperation.EmpoweredIdentityDocumentIssued))
                        ? string.Format("ВЫДАН {0:dd.MM.yyyy} {1}", carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate, carDeregistrationOperation.EmpoweredIdentityDocumentIssued)
                        : string.Empty;
                WordHelper.SetTemplate(docTemplate, objApp, "EMP_DOC_ISSUED", docIssueInfo);
            }
            else
            {
                // For a juridical person the representative's document number is never split:
                // EMP_IDENTITY_SERIE is always blank and the full stored number goes into
                // EMP_IDENTITY_NUMBER. The placeholder names also differ from the physical-person
                // set.
                var jurPerson = person as JuridicalPerson;
                if (jurPerson != null)
                {
                    WordHelper.SetTemplate(docTemplate, objApp, "OGRN", jurPerson.Ogrn);
                    WordHelper.SetTemplate(docTemplate, objApp, "KPP", jurPerson.Kpp);

                    // string.Format renders null name parts as empty, matching the concatenation
                    // used for EMP_FIO.
                    string empName = string.Format("{0} {1} {2}",
                        carDeregistrationOperation.EmpoweredSurname,
                        carDeregistrationOperation.EmpoweredFirstname,
                        carDeregistrationOperation.EmpoweredMiddlename);
                    string empIdentityDocumentType = carDeregistrationOperation.EmpoweredIdentityDocumentType != null
                                              ? carDeregistrationOperation.EmpoweredIdentityDocumentType.Name
                                              : string.Empty;
                    string empDocNumber = carDeregistrationOperation.EmpoweredIdentityDocumentNumber;
                    string empDocIssueInfo = (carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate.HasValue || !string.IsNullOrEmpty(carDeregistrationOperation.EmpoweredIdentityDocumentIssued))
                        ? string.Format("ВЫДАН {0:dd.MM.yyyy} {1}", carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate, carDeregistrationOperation.EmpoweredIdentityDocumentIssued)
                        : string.Empty;
                    string empAuthority = carDeregistrationOperation.EmpoweredAuthorityDocument;

                    WordHelper.SetTemplate(docTemplate, objApp, "EMPOWERED_NAME", empName);
                    WordHelper.SetTemplate(docTemplate, objApp, "EMP_IDENTITY_TYPE", empIdentityDocumentType);

                    WordHelper.SetTemplate(docTemplate, objApp, "EMP_IDENTITY_SERIE", string.Empty);
                    WordHelper.SetTemplate(docTemplate, objApp, "EMP_IDENTITY_NUMBER", empDocNumber);
                    WordHelper.SetTemplate(docTemplate, objApp, "EMP_IDEN_ISSUE_DATE", empDocIssueInfo);
                    WordHelper.SetTemplate(docTemplate, objApp, "EMPOWERED_DOCUMENT", empAuthority);
                }
            }

            // Receives the same application and document objects used throughout. It runs only on
            // the normal path, because the early return and any exception thrown above leave this
            // call unreached.
            WordHelper.ReleaseWord(objApp, docTemplate);
        }
    }
}
