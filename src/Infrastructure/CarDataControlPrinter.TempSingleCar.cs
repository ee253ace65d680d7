/*
 * Fills two Word templates for a single vehicle's temporary registration operation: an application
 * to present the vehicle for technical inspection, and the inspection act. Both methods open a
 * Word instance through WordHelper, load a template by its print-type constant, write each named
 * field with SetTemplate, then pass the application and document to ReleaseWord. The application
 * loads the operation card, applicant and zero inspectorate from the unit of work itself. The act
 * takes the person and car from the caller and looks up only the act number, inspectorate,
 * inspector and payments.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using DAL_Common = IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    /// <summary>
    /// Печать форм формуляра ТС
    /// </summary>
    public partial class CarDataControlPrinter
    {
        /// <summary>
        /// Печать заявления на операцию "Предъявление ТС в центр ГТО"
        /// </summary>
        public static void PrintDeclarationCheckupOneCarOperation(TempRegistrationView view, DAL_Common.UnitOfWork uow, string templatesType)
        {
            // Создаем объект Word
            var wordAppPd = WordHelper.OpenWorkbook();
            // Открываем шаблон
            var docPd = WordHelper.GetDoc(PrintTypeConsts.PrintDeclarationCheckupOneCar, ref wordAppPd, null, true);
            // With template type "2", a missing template ends printing. In service mode it throws
            // so the failure is reported; otherwise the method returns without printing anything.
            if (templatesType == "2" && docPd == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            // Получаем карточку операции
            var card = new TempRegistrationOperationDAO(uow).GetById(view.Id);
            // Получаем заявителя
            var personViewDao = new PersonViewDAO(uow);
            // Person_Id must be set on the card, because Value on an empty nullable throws
            // InvalidOperationException.
            var currentPersonPd = personViewDao.GetById(card.Person_Id.Value);
            // Получаем инспекцию
            var inspectorate = new InspectorateDAO(uow).GetZeroInspectorate();
            // When an empowered person is recorded, the applicant text becomes the name plus
            // ",Дов. лицо: " and that person's full name, so "A" with "B" gives "A,Дов. лицо: B".
            var applicant = string.IsNullOrWhiteSpace(currentPersonPd.EmpoweredFullName)
                                   ? currentPersonPd.Name
                                   : currentPersonPd.Name + ",Дов. лицо: " + currentPersonPd.EmpoweredFullName;
            WordHelper.SetTemplate(docPd, wordAppPd, "NameRegion", inspectorate != null ? inspectorate.Name : " ");
            // The applicant text is spread over three template lines. Name1 takes
            // GetFirstTillWhitespace of it at 60, and the remainder from GetRestFromWhitespace is
            // split the same way into Name2 and Name3. An empty piece becomes a space.
            WordHelper.SetTemplate(docPd, wordAppPd, "Name1", ReportHelper.GetFirstTillWhitespace(applicant, 60));
            var l60 = ReportHelper.GetRestFromWhitespace(applicant, 60);
            WordHelper.SetTemplate(docPd, wordAppPd, "Name2", !string.IsNullOrWhiteSpace(ReportHelper.GetFirstTillWhitespace(l60, 60)) ? ReportHelper.GetFirstTillWhitespace(l60, 60) : " ");
            WordHelper.SetTemplate(docPd, wordAppPd, "Name3", !string.IsNullOrWhiteSpace(ReportHelper.GetRestFromWhitespace(l60, 60)) ? ReportHelper.GetRestFromWhitespace(l60, 60) : " ");
            WordHelper.SetTemplate(docPd, wordAppPd, "CarName", card.CarNameName);
            WordHelper.SetTemplate(docPd, wordAppPd, "Mark", card.MarkName);
            WordHelper.SetTemplate(docPd, wordAppPd, "IssueYear", card.IssueYear.HasValue ? card.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(docPd, wordAppPd, "WorkNumber", card.WorkNumber);
            // The engine model is not read from the card, so this field is always blank.
            WordHelper.SetTemplate(docPd, wordAppPd, "EngineModel", " ");
            WordHelper.SetTemplate(docPd, wordAppPd, "EngineNumber", card.EngineNumber);
            WordHelper.SetTemplate(docPd, wordAppPd, "TransmisionNumber", card.TransmissionNumber);
            WordHelper.SetTemplate(docPd, wordAppPd, "MainAxleNumber", card.MainAxleNumber);
            WordHelper.SetTemplate(docPd, wordAppPd, "OtherAxleNumber", card.OtherAxleNumber);
            WordHelper.SetTemplate(docPd, wordAppPd, "Color", !string.IsNullOrWhiteSpace(card.Color) ? card.Color : " ");
            // The PSM serie and number are joined with a space, with the number zero-padded to six
            // digits and the result trimmed. Serie "AB" with number 123 gives "AB 000123", and a
            // number alone gives "000123". With both missing, the trimmed text is empty and the
            // field below gets a space. PadLeft never shortens a number longer than six digits.
            var psm = (card.DiscardPsmSerie + " " + (card.DiscardPsmNumber.HasValue ? card.DiscardPsmNumber.Value.ToString().PadLeft(6, '0') : null)).Trim();
            // The SVR document follows the same serie, padding and trim rule as PSM above.
            var svr = (card.DiscardSvrSerie + " " + (card.DiscardSvrNumber.HasValue ? card.DiscardSvrNumber.Value.ToString().PadLeft(6, '0') : null)).Trim();
            WordHelper.SetTemplate(docPd, wordAppPd, "PSM", !string.IsNullOrWhiteSpace(psm) ? psm : " ");
            WordHelper.SetTemplate(docPd, wordAppPd, "SVR", !string.IsNullOrWhiteSpace(svr) ? svr : " ");
            WordHelper.SetTemplate(docPd, wordAppPd, "GRZ", card.GRZNumber);
            WordHelper.SetTemplate(docPd, wordAppPd, "Phone", !string.IsNullOrWhiteSpace(currentPersonPd.PhoneNumber) ? currentPersonPd.PhoneNumber : " ");
            // The EPGU number field is always printed blank.
            WordHelper.SetTemplate(docPd, wordAppPd, "EPGUNUMBER", " ");
            WordHelper.ReleaseWord(wordAppPd, docPd);
        }

        /// <summary>
        /// Печать акта проведения ТО одного ТС на операции.
        /// </summary>
        public static void PrintCheckupOneCarOperation(TempRegistrationView view, PersonView currentPerson, TempRegistrationOperation tempCar, DAL_Common.UnitOfWork uow, long inspector_Id, long inspectorate_Id, int inspectorateCode, string inspectorNumberForActCheckup, bool removeCommas, string templatesType)
        {
            // Unlike the application, this act takes the person and car as parameters. Only the
            // view's Id, talon and checkup result are read from the view.
            var wordAppPd = WordHelper.OpenWorkbook();
            // Открываем шаблон
            var docPd = WordHelper.GetDoc(PrintTypeConsts.PrintActOfCheckupOneCar, ref wordAppPd, null, true);
            if (templatesType == "2" && docPd == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            var dao = new CheckupTempRegistrationCarOperationDAO(uow);
            var number = dao.GetCheckupNumberOfAct(tempCar.Id);
            string checkupNumber = null;
            // A numeric act number is formatted as inspectorate code, inspector number and
            // six-digit number joined by "/". Code 12, inspector "05" and number 42 give
            // "12/05/000042". Non-numeric text is printed as stored, and when there is no number
            // the field receives null.
            if (number != null)
            {
                int result;
                if (int.TryParse(number, out result))
                {
                    checkupNumber = string.Format("{0}/{1}/{2:000000}", inspectorateCode, inspectorNumberForActCheckup, result);
                }
                else
                {
                    checkupNumber = number;
                }
            }
            //---- заполняем визуальные поля ----
            WordHelper.SetTemplate(docPd, wordAppPd, "ActNumber", checkupNumber);
            WordHelper.SetTemplate(docPd, wordAppPd, "DayTO", DateTime.Today.Day.ToString());
            // MMMM gives the full month name in the current thread culture. Day, month and year
            // each read DateTime.Today separately.
            WordHelper.SetTemplate(docPd, wordAppPd, "MonthTO", $"{DateTime.Today:MMMM}".ToString());
            WordHelper.SetTemplate(docPd, wordAppPd, "YearTO", DateTime.Today.Year.ToString());
            // The inspectorate name and inspector full name are joined by a comma without a space.
            // Both are loaded by id here, then loaded again for INSP_NAME1 and INSPECTOR below.
            WordHelper.SetTemplate(docPd, wordAppPd, "INSP_NAME", string.Format("{0},{1}", new InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name, new InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).FullName));
            WordHelper.SetTemplate(docPd, wordAppPd, "OWNER", currentPerson.Name);
            // Whether RemoveCommas actually strips commas from the address is decided by the
            // caller's removeCommas flag.
            WordHelper.SetTemplate(docPd, wordAppPd, "ADDRESS", ReportHelper.RemoveCommas(currentPerson.Address, removeCommas));
            WordHelper.SetTemplate(docPd, wordAppPd, "Mark", tempCar.MarkName);
            WordHelper.SetTemplate(docPd, wordAppPd, "ZavodNum", CarValidate.CheckAggregateNumber(tempCar.WorkNumber));
            WordHelper.SetTemplate(docPd, wordAppPd, "OutputYear", tempCar.IssueYear != null ? tempCar.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(docPd, wordAppPd, "GosNum", tempCar.GRZNumber);
            WordHelper.SetTemplate(docPd, wordAppPd, "EngNum", CarValidate.CheckAggregateNumber(tempCar.EngineNumber));
            WordHelper.SetTemplate(docPd, wordAppPd, "KPPNum", CarValidate.CheckAggregateNumber(tempCar.TransmissionNumber));
            // Prints the main axle number, then "/" and the other axle number only when that one
            // is not blank, each passed through CheckAggregateNumber first, for example "A1/B2".
            WordHelper.SetTemplate(docPd, wordAppPd, "MOST1", CarValidate.CheckAggregateNumber(tempCar.MainAxleNumber) + (!string.IsNullOrWhiteSpace(tempCar.OtherAxleNumber) ? "/" + CarValidate.CheckAggregateNumber(tempCar.OtherAxleNumber) : string.Empty));
            WordHelper.SetTemplate(docPd, wordAppPd, "TALON_SERIE_NUM", view.CheckupSerieWithNumber != null ? view.CheckupSerieWithNumber : " ");
            WordHelper.SetTemplate(docPd, wordAppPd, "INSP_NAME1", new InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name);
            // Only the exact text "ТО пройден" counts as a pass. Any other result, null included,
            // is printed as the found faults and marks the vehicle as faulty.
            if (view.CheckupResult != "ТО пройден")
            {
                WordHelper.SetTemplate(docPd, wordAppPd, "TECH_ERRORS", view.CheckupResult);
                WordHelper.SetTemplate(docPd, wordAppPd, "RESULT", "НЕИСПРАВНА");
            }
            else
            {
                WordHelper.SetTemplate(docPd, wordAppPd, "TECH_ERRORS", "НЕ ОБНАРУЖЕНЫ");
                WordHelper.SetTemplate(docPd, wordAppPd, "RESULT", "ИСПРАВНА");
            }
            WordHelper.SetTemplate(docPd, wordAppPd, "INSPECTOR", new InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).FullName);
            // Получить Платеж для заполнения информации по оплате
            var payDao = new PaymentDocumentDAO(uow);
            // Payments are found by the view's operation id, not by the tempCar.Id used for the
            // act number.
            var paymentDocuments = payDao.GetOnOperation(view.Id);
            if (paymentDocuments.Count > 0)
            {
                var documentInfo = "";
                foreach (var pd in paymentDocuments)
                {
                    // Each payment appends a space, its type short name, "№", its number, its sum
                    // with "р." and a semicolon, in list order. Number 15 with sum 500 adds "… №
                    // 15 500р.;".
                    documentInfo += " " + pd.PaymentDocumentType.ShortName + " № " + pd.Number + " " + pd.MoneySum + "р.;";
                }
                WordHelper.SetTemplate(docPd, wordAppPd, "Payment", documentInfo);
            }
            else
            {
                // With no payment documents on the operation, the payment field states that
                // payment is absent.
                WordHelper.SetTemplate(docPd, wordAppPd, "Payment", "ОТСУТСТВУЕТ");
            }

            // ReleaseWord is called last, only after every template field has been written.
            WordHelper.ReleaseWord(wordAppPd, docPd);
        }
    }
}
