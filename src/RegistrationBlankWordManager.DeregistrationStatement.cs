/*
 * Fills a Word template for a vehicle deregistration statement from a CarView and a
 * CarDeregistrationOperation, then releases the document. PrintDeregistrationStatement opens a
 * workbook handle and picks the juridical or physical template by the owner's exact runtime type.
 * It then writes each placeholder through WordHelper.SetTemplate, passing the same handle and
 * document to every call. Placeholders shared by both templates are filled first, then the
 * owner-type branch fills its own, and ReleaseWord closes the pair at the end.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using System;
using System.Linq;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        #region Печать заявления_на_снятие_с_учета

        /// <summary>
        /// Preconditions: carDeregistrationOperation.Person, .Car and .OperationDate must be set,
        /// because their members are read with no null check (OperationDate through .Value,
        /// Car.IssueYear directly). removeCommas is only forwarded to ReportHelper.RemoveCommas for
        /// the address; templatesType matters only when no template could be loaded.
        /// </summary>
        public static void PrintDeregistrationStatement(CarView carView, CarDeregistrationOperation carDeregistrationOperation, string inspectorateName, bool removeCommas, string templatesType)
        {
            // miss2 is the handle that every later WordHelper call receives together with wsTmp,
            // so the document and handle must stay paired until ReleaseWord.
            object miss2 = WordHelper.OpenWorkbook();
            object wsTmp;
            // Exact type comparison rather than "is": any person whose runtime type is not exactly
            // JuridicalPerson gets the physical template here. The same test picks the branch
            // further down, where the person is cast to PhysicalPerson.
            if (carDeregistrationOperation.Person.GetType() == (typeof(JuridicalPerson)))
            {
                wsTmp = WordHelper.GetDoc(PrintTypeConsts.PrintUnregStatimentForJuridical, ref miss2, null, true);
            }
            else
            {
                wsTmp = WordHelper.GetDoc(PrintTypeConsts.PrintUnregStatimentForPhisical, ref miss2, null, true);
            }
            // A missing template ends the method only when templatesType is "2". In service mode
            // it throws so the caller sees the failure; otherwise it returns without printing, and
            // ReleaseWord is not called.
            if (templatesType == "2" && wsTmp == null)
            {
                if (WordHelper.IsService) throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }
            WordHelper.SetTemplate(wsTmp, miss2, "INSP_NAME", inspectorateName);
            WordHelper.SetTemplate(wsTmp, miss2, "TEXT", "снять с учёта");
            // The TP line takes its issuer and date from the car's discard data when IssuedPsm is
            // empty. With CurrentPsm "AB1" and Car null it reads "ПСМ: AB1, ,", because a null
            // date argument formats as an empty string.
            if (string.IsNullOrEmpty(carView.IssuedPsm))
            {
                WordHelper.SetTemplate(wsTmp, miss2, "TP",
                    string.Format("ПСМ: {0},{1},{2:dd.MM.yyyy}",
                        (!string.IsNullOrEmpty(carView.CurrentPsm) ? carView.CurrentPsm : " "),
                        (carDeregistrationOperation.Car != null && !string.IsNullOrEmpty(carDeregistrationOperation.Car.DiscardPsmIssued) ? carDeregistrationOperation.Car.DiscardPsmIssued : " "),
                        (carDeregistrationOperation.Car != null ? carDeregistrationOperation.Car.DiscardPsmIssueDate : null)
                    ));
            }
            else
            {
                // With an issued PSM, the issuer is the inspectorate and the date is PsmIssueDate.
                // With no current PSM number the whole line is left as a single space.
                if (!string.IsNullOrEmpty(carView.CurrentPsm))
                {
                    WordHelper.SetTemplate(wsTmp, miss2, "TP",
                        string.Format("ПСМ: {0},{1},{2:dd.MM.yyyy}",
                            (!string.IsNullOrEmpty(carView.CurrentPsm) ? carView.CurrentPsm : " "),
                            (!string.IsNullOrEmpty(carView.Inspectorate) ? carView.Inspectorate : " "),
                            (carView.PsmIssueDate != null ? (System.DateTime?)carView.PsmIssueDate : null)
                        ));
                }
                else
                {
                    WordHelper.SetTemplate(wsTmp, miss2, "TP", " ");
                }
            }

            // The SVR line has no fallback branch: missing number or inspectorate become " ", and
            // a null SvrIssueDate leaves the date part empty.
            WordHelper.SetTemplate(wsTmp, miss2, "SW_OLD",
                    string.Format("СВР: {0},{1},{2:dd.MM.yyyy}",
                        (!string.IsNullOrEmpty(carView.CurrentSvr) ? carView.CurrentSvr : " "),
                        (!string.IsNullOrEmpty(carView.Inspectorate) ? carView.Inspectorate : " "),
                        (carView.SvrIssueDate != null ? (System.DateTime?)carView.SvrIssueDate : null)
                    ));

            // SZ is always written as a blank space in both templates.
            WordHelper.SetTemplate(wsTmp, miss2, "SZ", " ");

            WordHelper.SetTemplate(wsTmp, miss2, "ADDRESS", ReportHelper.RemoveCommas(carDeregistrationOperation.Person.FullAddress, removeCommas));
            WordHelper.SetTemplate(wsTmp, miss2, "GOSNUM", (!string.IsNullOrEmpty(carView.IssuedGrz) ? carView.IssuedGrz : " "));
            WordHelper.SetTemplate(wsTmp, miss2, "OUTPUT_YEAR", (!string.IsNullOrEmpty(carDeregistrationOperation.Car.IssueYear.ToString()) ? carDeregistrationOperation.Car.IssueYear.ToString() : " "));
            WordHelper.SetTemplate(wsTmp, miss2, "ZAVOD_NUM", carView.WorkNumberText);
            WordHelper.SetTemplate(wsTmp, miss2, "ENGINE_NUM", carView.EngineNumberText);

            // AllAxleNumbersText is upper-cased only when present; a null value is passed to
            // SetTemplate as null, not as " ".
            WordHelper.SetTemplate(wsTmp, miss2, "MOST_NUM", carView.AllAxleNumbersText?.ToUpper());
            WordHelper.SetTemplate(wsTmp, miss2, "KPP_NUM", carView.TransmissionNumberText);
            WordHelper.SetTemplate(wsTmp, miss2, "COLOR", (!string.IsNullOrEmpty(carView.Color) ? carView.Color.ToUpper() : " "));
            // Day2, Month2 and Year2 all come from OperationDate; the juridical branch repeats
            // them as Day1–Year1 for the filing date.
            WordHelper.SetTemplate(wsTmp, miss2, "Day2", string.Format("{0:dd}", carDeregistrationOperation.OperationDate));
            WordHelper.SetTemplate(wsTmp, miss2, "Month2", StringMonth.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
            WordHelper.SetTemplate(wsTmp, miss2, "Year2", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate));
            WordHelper.SetTemplate(wsTmp, miss2, "TP_SER2", (string.IsNullOrEmpty(carView.PsmSerie) ? " " : carView.PsmSerie));
            // Numbers are zero-padded to six digits, so 1234 prints as "001234", while a number
            // with six or more digits is unchanged.
            WordHelper.SetTemplate(wsTmp, miss2, "TP_NUM2", carView.PsmNumber != null ? carView.PsmNumber.ToString().PadLeft(6, '0') : " ");
            WordHelper.SetTemplate(wsTmp, miss2, "SW_SER", (!string.IsNullOrEmpty(carView.SvrSerie) ? carView.SvrSerie : " "));
            WordHelper.SetTemplate(wsTmp, miss2, "SW_NUM", carView.SvrNumber != null ? carView.SvrNumber.ToString().PadLeft(6, '0') : " ");
            WordHelper.SetTemplate(wsTmp, miss2, "NAME_MARK", (!string.IsNullOrEmpty(carView.CarNameAndMark) ? carView.CarNameAndMark : " "));

            // The juridical template gets the organisation name, the factory and a second copy of
            // the PSM series and number. Its authorised-representative block is filled here,
            // before the filing date.
            if (carDeregistrationOperation.Person.GetType() == (typeof(JuridicalPerson)))
            {
                WordHelper.SetTemplate(wsTmp, miss2, "OWNER", carDeregistrationOperation.Person.Fullname);
                WordHelper.SetTemplate(wsTmp, miss2, "ZAVOD", (!string.IsNullOrEmpty(carView.OriginFactoryName) ? carView.OriginFactoryName : " "));
                WordHelper.SetTemplate(wsTmp, miss2, "TP_SER", (string.IsNullOrEmpty(carView.PsmSerie) ? " " : carView.PsmSerie));
                WordHelper.SetTemplate(wsTmp, miss2, "TP_NUM", carView.PsmNumber != null ? carView.PsmNumber.ToString().PadLeft(6, '0') : " ");

                //доверенность
                if (carDeregistrationOperation.Person is JuridicalPerson && (JuridicalPerson)carDeregistrationOperation.Person != null)
                {
                    // The representative's name parts are joined with single spaces, so missing
                    // parts leave extra spaces rather than being dropped.
                    string empName = string.Format("{0} {1} {2}", carDeregistrationOperation.EmpoweredSurname,
                        carDeregistrationOperation.EmpoweredFirstname, carDeregistrationOperation.EmpoweredMiddlename);

                    // " ВЫДАН " is inserted when either the issue date or the issuer is present.
                    // For example, type "Паспорт", number "1234" and issuer "ОВД" with no date
                    // give "Паспорт 1234  ВЫДАН   ОВД", since the null date formats as empty.
                    string empDocName = string.Format("{0} {1} {2} {3:dd.MM.yyyy} {4}",
                            (carDeregistrationOperation.EmpoweredIdentityDocumentType != null) ? carDeregistrationOperation.EmpoweredIdentityDocumentType.Name : string.Empty,
                            carDeregistrationOperation.EmpoweredIdentityDocumentNumber,
                            (carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate != null || !string.IsNullOrWhiteSpace(carDeregistrationOperation.EmpoweredIdentityDocumentIssued)) ? " ВЫДАН " : string.Empty,
                            carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate,
                            carDeregistrationOperation.EmpoweredIdentityDocumentIssued);

                    WordHelper.SetTemplate(wsTmp, miss2, "EmpoweredFIO", empName);
                    WordHelper.SetTemplate(wsTmp, miss2, "EmpoweredDocument", empDocName);
                }
                else
                {
                    WordHelper.SetTemplate(wsTmp, miss2, "EmpoweredFIO", " ");
                    WordHelper.SetTemplate(wsTmp, miss2, "EmpoweredDocument", " ");
                }

                //'дата подачи заявления
                WordHelper.SetTemplate(wsTmp, miss2, "Day1", string.Format("{0:dd}", carDeregistrationOperation.OperationDate));
                // Month1 reads OperationDate.Value.Month, a number from 1 to 12, and passes it to
                // StringMonth.GetStringMonth for the month text.
                WordHelper.SetTemplate(wsTmp, miss2, "Month1", StringMonth.GetStringMonth(carDeregistrationOperation.OperationDate.Value.Month));
                WordHelper.SetTemplate(wsTmp, miss2, "Year1", string.Format("{0:yyyy}", carDeregistrationOperation.OperationDate));
            }
            else
            {
                //'ПСМ Серия, Номер, Дата выдачи
                if (string.IsNullOrEmpty(carView.IssuedPsm))
                {
                    // Same choice as the TP line above, but without the "ПСМ: " prefix, for the
                    // physical template's own PSM field.
                    WordHelper.SetTemplate(wsTmp, miss2, "TP_SER_NUM_KEM",
                        string.Format("{0},{1},{2:dd.MM.yyyy}",
                            (!string.IsNullOrEmpty(carView.CurrentPsm) ? carView.CurrentPsm : " "),
                            (carDeregistrationOperation.Car != null && !string.IsNullOrEmpty(carDeregistrationOperation.Car.DiscardPsmIssued) ? carDeregistrationOperation.Car.DiscardPsmIssued : " "),
                            (carDeregistrationOperation.Car != null ? carDeregistrationOperation.Car.DiscardPsmIssueDate : null)
                        ));
                }
                else
                {
                    WordHelper.SetTemplate(wsTmp, miss2, "TP_SER_NUM_KEM",
                        string.Format("{0},{1},{2:dd.MM.yyyy}",
                            (!string.IsNullOrEmpty(carView.CurrentPsm) ? carView.CurrentPsm : " "),
                            (!string.IsNullOrEmpty(carView.Inspectorate) ? carView.Inspectorate : " "),
                            (carView.PsmIssueDate != null ? (System.DateTime?)carView.PsmIssueDate : null)
                        ));
                }

                // The full name is written to two placeholders, OWNER1 and OWNER2, of the physical
                // template.
                WordHelper.SetTemplate(wsTmp, miss2, "OWNER1", carDeregistrationOperation.Person.Fullname);
                WordHelper.SetTemplate(wsTmp, miss2, "OWNER2", carDeregistrationOperation.Person.Fullname);
                // This cast throws InvalidCastException for any person that is neither exactly
                // JuridicalPerson nor a PhysicalPerson. A null BirthDate formats as an empty
                // string.
                WordHelper.SetTemplate(wsTmp, miss2, "BIRTHDAY", string.Format("{0:dd.MM.yyyy}", ((PhysicalPerson)carDeregistrationOperation.Person).BirthDate));
                WordHelper.SetTemplate(wsTmp, miss2, "PHONE", (!string.IsNullOrEmpty(carDeregistrationOperation.Person.PhoneNumber) ? carDeregistrationOperation.Person.PhoneNumber : " "));

                //Удостоверение личности
                if (carDeregistrationOperation.Person is PhysicalPerson &&
                    ((PhysicalPerson)carDeregistrationOperation.Person).IdentityDocumentType_Id != null &&
                    ((PhysicalPerson)carDeregistrationOperation.Person).IdentityDocumentNumber != null)
                {
                    // Written only when the document type id and number are both set; the type
                    // name is used if the type object is loaded, else left empty. The result has
                    // the form "<type> <number>, <issuer>, <dd.MM.yyyy>".
                    WordHelper.SetTemplate(wsTmp, miss2, "PASSPORT", string.Concat(
                        (((PhysicalPerson)carDeregistrationOperation.Person).IdentityDocumentType != null) ? ((PhysicalPerson)carDeregistrationOperation.Person).IdentityDocumentType.Name : string.Empty, " ",
                        ((PhysicalPerson)carDeregistrationOperation.Person).IdentityDocumentNumber, ", ",
                        ((PhysicalPerson)carDeregistrationOperation.Person).IdentityDocumentIssued, ", ",
                        string.Format("{0:dd.MM.yyyy}", ((PhysicalPerson)carDeregistrationOperation.Person).IdentityDocumentIssueDate)));
                }
                else
                {
                    WordHelper.SetTemplate(wsTmp, miss2, "PASSPORT", " ");
                }

                //Сведения о ТС
                WordHelper.SetTemplate(wsTmp, miss2, "MARK", carView.Mark + " " + carView.OriginFactoryName);

                //доверенность
                string empDov = string.Format("{0} {1} {2}", carDeregistrationOperation.EmpoweredSurname, carDeregistrationOperation.EmpoweredFirstname, carDeregistrationOperation.EmpoweredMiddlename);

                // Unlike the juridical branch, the representative strings are always built here,
                // even when every empowered field is empty. They use the same " ВЫДАН " rule as
                // above.
                string empDovDocName = string.Format("{0} {1} {2} {3:dd.MM.yyyy} {4}",
                        (carDeregistrationOperation.EmpoweredIdentityDocumentType != null) ? carDeregistrationOperation.EmpoweredIdentityDocumentType.Name : string.Empty,
                        carDeregistrationOperation.EmpoweredIdentityDocumentNumber,
                        (carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate != null || !string.IsNullOrWhiteSpace(carDeregistrationOperation.EmpoweredIdentityDocumentIssued)) ? " ВЫДАН " : string.Empty,
                        carDeregistrationOperation.EmpoweredIdentityDocumentIssueDate,
                        carDeregistrationOperation.EmpoweredIdentityDocumentIssued);
                // The authority-document text is passed through as stored, with no blank
                // substitute for null.
                string empAuthDov = carDeregistrationOperation.EmpoweredAuthorityDocument;

                WordHelper.SetTemplate(wsTmp, miss2, "DOV_OWNER", empDov);
                // DOV_BIRTHDAY has no source field in the operation and is always blank.
                WordHelper.SetTemplate(wsTmp, miss2, "DOV_BIRTHDAY", " ");
                WordHelper.SetTemplate(wsTmp, miss2, "DOV_PASSPORT", empDovDocName);
                WordHelper.SetTemplate(wsTmp, miss2, "DOV_AUTHORITY_DOC", empAuthDov);

            }

            // Reached only when nothing above throws and the early return for a missing template
            // is not taken.
            WordHelper.ReleaseWord(miss2, wsTmp);
        }
      #endregion
    }
}
