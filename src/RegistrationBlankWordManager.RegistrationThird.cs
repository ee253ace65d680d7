/*
 * Builds the third registration statement for a vehicle operation by filling a Word template
 * through WordHelper. The owner's runtime entity type selects either the physical-person or the
 * juridical-person template, and later decides which owner and empowered-representative fields are
 * filled. Values come from the CarOperation, its Car, the CarView projection and the caller's
 * strings and insurer-name map. The Word handle opened first is passed by ref to GetDoc, shared by
 * every SetTemplate call, and released once at the end together with the document.
 */
namespace IS.DaldeNia.UI.Registration
{
    using System;
    using System.Collections.Generic;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.Core.Data.Consts;
    using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
    using IS.DaldeNia.UI.Common.Helpers;
    using IS.DaldeNia.Platform.Common;

    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Fills and releases one statement document. paymentDocs is upper-cased, the insurer map
        /// resolves OSAGO insurer ids to display names, and templatesType only matters when the
        /// template could not be loaded. item.OperationDate must have a value, because every
        /// OPERATION_* field reads .Value, which throws InvalidOperationException on null.
        /// </summary>
        public static void PrintStatementThirdForRegistration(
            CarOperation item,
            CarView carView,
            string paymentDocs,
            string inspectorateShortPrintName,
            string inspectorInitialsName,
            string regionCode,
            Dictionary<long, string> insuranceCompanyNameById,
            string templatesType)
        {
            // The returned handle is passed by ref to GetDoc and then to every SetTemplate call,
            // so GetDoc may replace it before filling starts.
            object wordApp = WordHelper.OpenWorkbook();
            object docFile;
            // item.Person may be an Entity Framework proxy subclass, so GetObjectType maps it back
            // to the entity type first. A plain GetType() comparison would not match
            // PhysicalPerson for a proxy and would send a physical person down the juridical path.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(item.Person.GetType()) == typeof(PhysicalPerson))
            {
                docFile = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatementThirdPhysical, ref wordApp, null, true);
            }
            else
            {
                docFile = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatementThirdJuridical, ref wordApp, null, true);
            }

            // A missing template is handled here only for templates type "2". In service mode it
            // raises an error for the caller to report; otherwise the method returns without
            // filling any field.
            if (templatesType == "2" && docFile == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");                    
                }

                return;
            }

            // The same inspectorate name goes into three placeholders, each placed separately in
            // the template.
            WordHelper.SetTemplate(docFile, wordApp, "DISTRICT_NAME", inspectorateShortPrintName);
            WordHelper.SetTemplate(docFile, wordApp, "DISTRICT_NAME2", inspectorateShortPrintName);
            WordHelper.SetTemplate(docFile, wordApp, "DISTRICT_NAME3", inspectorateShortPrintName);

            WordHelper.SetTemplate(docFile, wordApp, "OWNER", carView.PersonName);
            WordHelper.SetTemplate(docFile, wordApp, "OWNER2", carView.PersonName);
            WordHelper.SetTemplate(docFile, wordApp, "CARNAME_WITH_MARK", carView.CarNameAndMark);
            WordHelper.SetTemplate(docFile, wordApp, "PAYMENT_DOCUMENTS", paymentDocs?.ToUpper());

            var car = item.Car;

            // Serie and number must both be present; otherwise the field is cleared with an empty
            // string. The number is zero-padded to six digits and the date is formatted with a
            // trailing "г.". For example, serie S, number 1234 and issuer "abc" give "ПСМ: S
            // 001234, ABC, dd.MM.yyyy г.".
            if (!string.IsNullOrEmpty(car.DiscardPsmSerie) && car.DiscardPsmNumber != null)
            {
                string discarPsmtFull = "ПСМ: " + string.Format(
                    "{0} {1}, {2}, {3:dd.MM.yyyy г.}",
                    car.DiscardPsmSerie,
                    car.DiscardPsmNumber.Value.ToString().PadLeft(6, '0'),
                    car.DiscardPsmIssued?.ToUpper(),
                    DateHelper.GetDate(car.DiscardPsmIssueDate)
                    );

                WordHelper.SetTemplate(docFile, wordApp, "DISCARD_PSM_FULL", discarPsmtFull);
            }
            else
            {
                WordHelper.SetTemplate(docFile, wordApp, "DISCARD_PSM_FULL", string.Empty);
            }

            // Built the same way as the ПСМ line above, but read from the CarView discard fields
            // rather than from Car.
            if (!string.IsNullOrEmpty(carView.DiscardSvrSerie) && carView.DiscardSvrNumber != null)
            {
                string discarSvrFull = "СВР: " + string.Format(
                    "{0} {1}, {2}, {3:dd.MM.yyyy г.}",
                    carView.DiscardSvrSerie,
                    carView.DiscardSvrNumber.Value.ToString().PadLeft(6, '0'),
                    carView.DiscardSvrIssued?.ToUpper(),
                    DateHelper.GetDate(carView.DiscardSvrIssueDate)
                    );

                WordHelper.SetTemplate(docFile, wordApp, "DISCARD_SVR_FULL", discarSvrFull);
            }
            else
            {
                WordHelper.SetTemplate(docFile, wordApp, "DISCARD_SVR_FULL", string.Empty);
            }

            // Each ownership document contributes "name №number, ISSUER, date г."; the " №" part
            // is dropped when the number is blank or whitespace. When there are no documents, the
            // field gets a single space rather than an empty string.
            if (car.OwnershipDocument.Count > 0)
            {
                string oneOwnershipDoc = string.Empty;
                foreach (var ownershipDoc in car.OwnershipDocument)
                {
                    string ownershipDocName = ownershipDoc.OwnershipDocumentTypeName;
                    oneOwnershipDoc += string.Format("{0}{1}, {2}, {3:dd.MM.yyyy г.}",
                        ownershipDocName,
                        string.IsNullOrWhiteSpace(ownershipDoc.Number) ? string.Empty : " №" + ownershipDoc.Number,
                        ownershipDoc.Issued?.ToUpper(),
                        DateHelper.GetDate(ownershipDoc.IssueDate));
                }

                WordHelper.SetTemplate(docFile, wordApp, "OWNERSHIP_DOC", oneOwnershipDoc);
            }
            else
            {
                WordHelper.SetTemplate(docFile, wordApp, "OWNERSHIP_DOC", " ");
            }

            // When Osago is null the OSAGO placeholder is not set at all. Otherwise each policy
            // appends its own segment, and every segment begins with a space.
            if (car.Osago != null)
            {
                string osagoSerie = string.Empty;
                string osago = string.Empty;
                foreach (var osagoIns in car.Osago)
                {
                    string insuranceCompanyName = string.Empty;
                    // An insurer name is used only when the policy carries an id that is present
                    // in the caller's map. A missing id or an unknown id both give an empty name.
                    if (osagoIns.InsuranceCompany_Id.HasValue)
                    {
                        insuranceCompanyName = insuranceCompanyNameById.ContainsKey(osagoIns.InsuranceCompany_Id.Value) ? insuranceCompanyNameById[osagoIns.InsuranceCompany_Id.Value] : string.Empty;
                    }

                    // A policy without a serie shows its non-standard number instead of
                    // SerieNumber. Either value is upper-cased below, and a null value prints as
                    // empty.
                    osagoSerie = osagoIns.Serie == null ? osagoIns.NotStandardNumber : (osagoIns.SerieNumber);
                    osago += string.Format(" ОСАГО:{0}, {1},с {2:dd.MM.yyyy} г. по {3:dd.MM.yyyy} г.",
                        osagoSerie?.ToUpper(),
                        insuranceCompanyName,
                        osagoIns.StartDate,
                        osagoIns.EndDate);
                }

                WordHelper.SetTemplate(docFile, wordApp, "OSAGO", osago);
            }

            WordHelper.SetTemplate(docFile, wordApp, "CARNAME", car.Name);
            WordHelper.SetTemplate(docFile, wordApp, "MARKNAME", car.Mark.Name);
            WordHelper.SetTemplate(docFile, wordApp, "MARKFACTORY", carView.OriginFactoryName);
            // A missing issue year prints as a single space.
            WordHelper.SetTemplate(docFile, wordApp, "ISSUEYEAR", carView.IssueYear != null ? carView.IssueYear.Value.ToString() : " ");
            WordHelper.SetTemplate(docFile, wordApp, "COLOR", carView.Color?.ToUpper());
            // The transmission and work numbers pass through CarValidate.CheckAggregateNumber
            // before they are placed in the document.
            WordHelper.SetTemplate(docFile, wordApp, "TRANSMISSION", CarValidate.CheckAggregateNumber(item.TransmissionNumber));
            WordHelper.SetTemplate(docFile, wordApp, "WORKNUMBER", CarValidate.CheckAggregateNumber(item.WorkNumber));
            WordHelper.SetTemplate(docFile, wordApp, "ENGINE_MODEL", carView.EngineModel);
            WordHelper.SetTemplate(docFile, wordApp, "ENGINE_NUM", carView.EngineNumber);
            // Two rounded power figures are joined as "kW(hp)", so 110 and 150 give "110(150)".
            WordHelper.SetTemplate(docFile, wordApp, "ENGINE_POWER", carView.EnginePowerKWRounded.ToString() + "(" + carView.EnginePowerLSRounded.ToString() + ")");
            WordHelper.SetTemplate(docFile, wordApp, "MAIN_BRIDGE_NUM", carView.MainAxleNumberText?.ToUpper());

            // A shorter ПСМ variant with no issuer and no commas. For example, S and 1234 give "S
            // 001234 dd.MM.yyyy г. " with a trailing space. It is empty when the serie or number
            // is missing.
            WordHelper.SetTemplate(
                docFile,
                wordApp,
                "DISCPSMWITHISSUEDATE",
                !string.IsNullOrEmpty(car.DiscardPsmSerie) && car.DiscardPsmNumber != null ? string.Format("{0} {1} {2:dd.MM.yyyy г.} ", car.DiscardPsmSerie, car.DiscardPsmNumber.Value.ToString().PadLeft(6, '0'), DateHelper.GetDate(car.DiscardPsmIssueDate)) : string.Empty);

            // The same operation date is written into six sets of day, month and year fields: no
            // suffix and suffixes 1 to 5. The day and year are formatted directly, and the month
            // is the name that DateHelper.GetStringMonth returns for the month number.
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_DAY", string.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_MONTH", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_YEAR", string.Format("{0:yyyy}", item.OperationDate.Value));

            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_DAY1", string.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_MONTH1", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_YEAR1", string.Format("{0:yyyy}", item.OperationDate.Value));

            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_DAY2", string.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_MONTH2", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_YEAR2", string.Format("{0:yyyy}", item.OperationDate.Value));

            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_DAY3", string.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_MONTH3", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_YEAR3", string.Format("{0:yyyy}", item.OperationDate.Value));

            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_DAY4", string.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_MONTH4", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_YEAR4", string.Format("{0:yyyy}", item.OperationDate.Value));

            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_DAY5", string.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_MONTH5", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(docFile, wordApp, "OPERATION_YEAR5", string.Format("{0:yyyy}", item.OperationDate.Value));

            // Short ПСМ and СВР references are serie plus six-digit number only, or a single space
            // when either part is missing. Unlike DISCARD_SVR_FULL, these are read from Car rather
            // than CarView.
            WordHelper.SetTemplate(
                docFile,
                wordApp,
                "DISCARD_PSM",
                !string.IsNullOrEmpty(car.DiscardPsmSerie) && car.DiscardPsmNumber != null ? "ПСМ: " + string.Format("{0} {1}", car.DiscardPsmSerie, car.DiscardPsmNumber.Value.ToString().PadLeft(6, '0')) : " ");

            WordHelper.SetTemplate(
                docFile,
                wordApp,
                "DISCARD_SVR",
                !string.IsNullOrEmpty(car.DiscardSvrSerie) && car.DiscardSvrNumber != null ? "СВР: " + string.Format("{0} {1}", car.DiscardSvrSerie, car.DiscardSvrNumber.Value.ToString().PadLeft(6, '0')) : " ");

            // The contract-of-sale label is printed only when at least one ownership document
            // exists.
            WordHelper.SetTemplate(docFile, wordApp, "CONTRACT_OF_SALE", car.OwnershipDocument.Count > 0 ? "Договор купли-продажи" : " ");
            WordHelper.SetTemplate(docFile, wordApp, "INSPECTOR", inspectorInitialsName);
            WordHelper.SetTemplate(docFile, wordApp, "INSPECTOR2", inspectorInitialsName);
            WordHelper.SetTemplate(docFile, wordApp, "REGION_CODE", regionCode);
            // The plate number is zero-padded to four digits, so 57 becomes "0057". The СВР and
            // ПСМ issue numbers below are padded to six digits, and each missing number prints as
            // a single space.
            WordHelper.SetTemplate(docFile, wordApp, "GRZ_NUM", carView.GrzNumber != null ? carView.GrzNumber.Value.ToString().PadLeft(4, '0') : " ");
            WordHelper.SetTemplate(docFile, wordApp, "GRZ_SERIE", carView.GrzSerie);
            WordHelper.SetTemplate(docFile, wordApp, "SVR_ISSUE_SERIE", carView.SvrSerie);
            WordHelper.SetTemplate(docFile, wordApp, "SVR_ISSUE_NUM", carView.SvrNumber != null ? carView.SvrNumber.Value.ToString().PadLeft(6, '0') : " ");
            WordHelper.SetTemplate(docFile, wordApp, "PSM_ISSUE_SERIE", carView.PsmSerie);
            WordHelper.SetTemplate(docFile, wordApp, "PSM_ISSUE_NUM", carView.PsmNumber != null ? carView.PsmNumber.Value.ToString().PadLeft(6, '0') : " ");

            // Repeats the entity-type test from the template choice, so the fields filled here
            // match the template that was loaded.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(item.Person.GetType()) == typeof(PhysicalPerson))
            {
                var person = item.Person as PhysicalPerson;
                // Birth and identity-document dates are first normalised by DateHelper.GetDate and
                // then formatted with a trailing "г.".
                WordHelper.SetTemplate(docFile, wordApp, "BIRTHDATE", string.Format("{0:dd.MM.yyyy г.}", DateHelper.GetDate(person.BirthDate)));
                WordHelper.SetTemplate(docFile, wordApp, "BIRTHPLACE", person.Birthplace);
                WordHelper.SetTemplate(docFile, wordApp, "IDENTITY_DOC_TYPE", person.IdentityDocumentType != null ? person.IdentityDocumentType.Name : string.Empty);
                WordHelper.SetTemplate(docFile, wordApp, "IDENTITY_DOC", string.Format("{0}, {1}, {2:dd.MM.yyyy г.}", person.IdentityDocumentNumber, person.IdentityDocumentIssued, DateHelper.GetDate(person.IdentityDocumentIssueDate)));
                WordHelper.SetTemplate(docFile, wordApp, "ADDRESS", person.FullAddress);
                WordHelper.SetTemplate(docFile, wordApp, "INN", person.Inn);
                WordHelper.SetTemplate(docFile, wordApp, "PHONE", person.PhoneNumber);

                // Name parts are joined with single spaces, so a missing middle name leaves a
                // trailing space.
                var empName = string.Format("{0} {1} {2}", item.EmpoweredSurname, item.EmpoweredFirstname, item.EmpoweredMiddlename);
                var empType = item.EmpoweredIdentityDocumentType?.Name;
                var empNumber = item.EmpoweredIdentityDocumentNumber;
                // A null issue date formats as empty, giving just "ВЫДАН ".
                var empDate = string.Format("ВЫДАН {0:dd.MM.yyyy}", item.EmpoweredIdentityDocumentIssueDate);
                var empIdentIssued = string.Format("{0}", item.EmpoweredIdentityDocumentIssued);
                var empDoc = item.EmpoweredAuthorityDocument;

                WordHelper.SetTemplate(docFile, wordApp, "EMPOWERED_NAME", empName);
                // The representative's birth date and identity-document serie are always blanked
                // in this statement.
                WordHelper.SetTemplate(docFile, wordApp, "EMPOWERED_BIRTHDATE", string.Empty);
                WordHelper.SetTemplate(docFile, wordApp, "EMP_IDENTITY_TYPE", empType);
                WordHelper.SetTemplate(docFile, wordApp, "EMP_IDENTITY_SERIE", string.Empty);
                WordHelper.SetTemplate(docFile, wordApp, "EMP_IDENTITY_NUMBER", empNumber);
                WordHelper.SetTemplate(docFile, wordApp, "EMP_IDENTITY_DATE", empDate);
                WordHelper.SetTemplate(docFile, wordApp, "EMP_IDENT_ISSUED", empIdentIssued);
                WordHelper.SetTemplate(docFile, wordApp, "EMPOWERED_DOCUMENT", empDoc);
            }
            else
            {
                // For a legal entity, OGRN and KPP are filled in place of the birth and identity
                // fields of a physical person.
                var jurPerson = item.Person as JuridicalPerson;
                WordHelper.SetTemplate(docFile, wordApp, "ADDRESS", jurPerson.FullAddress);
                WordHelper.SetTemplate(docFile, wordApp, "INN", jurPerson.Inn);
                WordHelper.SetTemplate(docFile, wordApp, "PHONE", jurPerson.PhoneNumber);
                WordHelper.SetTemplate(docFile, wordApp, "OGRN", jurPerson.Ogrn);
                WordHelper.SetTemplate(docFile, wordApp, "KPP", jurPerson.Kpp);

                var empName = string.Format("{0} {1} {2}", item.EmpoweredSurname, item.EmpoweredFirstname, item.EmpoweredMiddlename);
                // Here a missing document type becomes a single space, whereas the physical-person
                // branch passes null.
                var empType = item.EmpoweredIdentityDocumentType != null ? item.EmpoweredIdentityDocumentType.Name : " ";
                var empNumber = item.EmpoweredIdentityDocumentNumber;
                var empDate = string.Format("ВЫДАН {0:dd.MM.yyyy}", item.EmpoweredIdentityDocumentIssueDate);
                var empIdentIssued = string.Format("{0}", item.EmpoweredIdentityDocumentIssued);
                var empDoc = item.EmpoweredAuthorityDocument;

                WordHelper.SetTemplate(docFile, wordApp, "EMPOWERED_NAME", empName);
                WordHelper.SetTemplate(docFile, wordApp, "EMPOWERED_BIRTHDATE", string.Empty);
                WordHelper.SetTemplate(docFile, wordApp, "EMP_IDENTITY_TYPE", empType);
                WordHelper.SetTemplate(docFile, wordApp, "EMP_IDENTITY_SERIE", string.Empty);
                WordHelper.SetTemplate(docFile, wordApp, "EMP_IDENTITY_NUMBER", empNumber);
                WordHelper.SetTemplate(docFile, wordApp, "EMP_IDENTITY_DATE", empDate);
                WordHelper.SetTemplate(docFile, wordApp, "EMP_IDENT_ISSUED", empIdentIssued);
                WordHelper.SetTemplate(docFile, wordApp, "EMPOWERED_DOCUMENT", empDoc);
            }

            // Releases the Word handle together with the filled document. This is reached only
            // after every field has been set; the early return after a failed template load does
            // not get here.
            WordHelper.ReleaseWord(wordApp, docFile);
        }
    }
}
