/*
 * Fills a Word template for the act of mechanical checkup of one car under temporary registration
 * and passes it to WordHelper.ReleaseWord. The single static method opens Word, loads the
 * template, then sets named template fields one by one from the car operation, the registration
 * view, the applicant (a person or a legal entity) and values read through DAOs that share the
 * given unit of work. One cell is marked for the checkup result group. Field setting must happen
 * between WordHelper.GetDoc and WordHelper.ReleaseWord, since every SetTemplate call needs both
 * doc and openWorkbook.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    public partial class CarDataControlPrinter
    {
        //Печать актов о механической проверке в разных организациях
        public static void PrintCheckupOneCarOperationNew(TempRegistrationOperation carView,
            TempRegistrationView view, PersonView currentPerson, JuridicalPerson currentJuridicalPerson,
            UnitOfWork uow, long inspectorate_Id, long inspector_Id, int inspectorateCode, string inspectorNumberForActCheckup, string templatesType, bool removeCommas)
        {
            // Открытие MS Word
            object openWorkbook = WordHelper.OpenWorkbook();
            // Загрузка шаблона акта проверки
            object doc = WordHelper.GetDoc(PrintTypeConsts.PrintActOfCheckupOneCarNew, ref openWorkbook, null, true);

            // Only template type "2" is checked for a failed template load. In that case the act
            // is not filled at all: in service mode the failure is raised as an exception,
            // otherwise the method just returns without touching any fields.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }

            // номер акта оставим пустым (будет присвоен после сохранения)
            string actNumber = null;

            // запишем уже имеющийся номер в шаблон
            var checkupNumber = new CheckupTempRegistrationCarOperationDAO(uow).GetCheckupNumberOfAct(carView.Id);
            // A null stored number leaves actNumber null, so the ActNumber field is set to null
            // and filled in later.
            if (checkupNumber != null)
            {
                int checkupNumberInt;
                // A purely numeric stored number becomes a full act number; any other stored text
                // is printed unchanged.
                if (Int32.TryParse(checkupNumber, out checkupNumberInt))
                {
                    // The number is zero-padded to six digits, e.g. inspectorateCode 12, inspector
                    // number "7" and stored "345" give "12/7/000345".
                    actNumber = String.Format("{0}/{1}/{2:000000}", inspectorateCode, inspectorNumberForActCheckup, checkupNumberInt);
                }
                else
                {
                    actNumber = checkupNumber;
                }
            }
            WordHelper.SetTemplate(doc, openWorkbook, "ActNumber", actNumber);

            // The inspectorate is loaded by id, so an unknown inspectorate_Id fails here before
            // any car data is written.
            WordHelper.SetTemplate(doc, openWorkbook, "InspectorateName",
                new InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name);
            // Day, month and year come from the machine's current date, not from the operation;
            // the month is written as a full name in the current culture.
            WordHelper.SetTemplate(doc, openWorkbook, "DayTO", DateTime.Today.Day.ToString());
            WordHelper.SetTemplate(doc, openWorkbook, "MonthTO",
                String.Format("{0:MMMM}", DateTime.Today).ToString());
            WordHelper.SetTemplate(doc, openWorkbook, "YearTO", DateTime.Today.Year.ToString());

            //А123ББ Z01516160516RU5

            //Старший госномер [5] ,[6]
            //Госномер [0],[1],[2],[3]
            //регион [8],[9],[10]

            if (!String.IsNullOrEmpty(carView.GRZNumber) && carView.GRZNumber.Length >= 10)
            {
                // Characters are picked by fixed position: 5–6 go to GrzSerie, and 0–3 go to
                // GrzNumber as two pairs with a space between them. Positions 4 and 7 are never
                // printed.
                WordHelper.SetTemplate(doc, openWorkbook, "GrzSerie", String.Format("{0}{1}", carView.GRZNumber[5], carView.GRZNumber[6]));
                WordHelper.SetTemplate(doc, openWorkbook, "GrzNumber", String.Format("{0}{1} {2}{3}", carView.GRZNumber[0], carView.GRZNumber[1], carView.GRZNumber[2], carView.GRZNumber[3]));
                // The region always takes positions 8–9 and adds position 10 only when the string
                // is exactly 11 characters long. A 10-character number gets a two-character
                // region, and anything past position 10 is dropped.
                WordHelper.SetTemplate(doc, openWorkbook, "GrzRegion", String.Format("{0}{1}{2}", carView.GRZNumber[8], carView.GRZNumber[9], carView.GRZNumber.Length == 11 ? carView.GRZNumber[10].ToString() : ""));
            }
            else
            {
                // A number shorter than 10 characters cannot be split by position, so the whole
                // text goes into GrzSerie and the other two fields stay empty.
                WordHelper.SetTemplate(doc, openWorkbook, "GrzNumber", "");
                WordHelper.SetTemplate(doc, openWorkbook, "GrzSerie", !String.IsNullOrEmpty(carView.GRZNumber) ? carView.GRZNumber : "");
                WordHelper.SetTemplate(doc, openWorkbook, "GrzRegion", "");
            }

            WordHelper.SetTemplate(doc, openWorkbook, "CarNameMark", carView.CarNameName);
            WordHelper.SetTemplate(doc, openWorkbook, "CarNameMark2", carView.MarkName);
            // A null issue year prints a single space so the field still has content.
            WordHelper.SetTemplate(doc, openWorkbook, "IssueYear", carView.IssueYear == null ? " " : carView.IssueYear.ToString());
            // CheckAggregateNumber is called twice, once to test and once to print. Its "Номер
            // отсутствует" result is treated as no number and printed as a blank.
            if (IS.DaldeNia.Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.WorkNumber) != "Номер отсутствует")
            {
                WordHelper.SetTemplate(doc, openWorkbook, "WorkNumberVIN", IS.DaldeNia.Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.WorkNumber));
            }
            else
            {
                WordHelper.SetTemplate(doc, openWorkbook, "WorkNumberVIN", " ");
            }

            // Unlike the VIN, an absent engine number prints "НЕТ" rather than a blank.
            if (IS.DaldeNia.Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.EngineNumber) != "Номер отсутствует")
            {
                WordHelper.SetTemplate(doc, openWorkbook, "EngineNumber", IS.DaldeNia.Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.EngineNumber));
            }
            else
            {
                WordHelper.SetTemplate(doc, openWorkbook, "EngineNumber", "НЕТ");
            }

            //остальные номера в машинах = null
            WordHelper.SetTemplate(doc, openWorkbook, "OtherNumber",
                (carView.TransmissionNumber != null ? " КПП: " + carView.TransmissionNumber : "") + (carView.MainAxleNumber != null ? " Осн. мост: " + carView.MainAxleNumber : "") + (carView.OtherAxleNumber != null ? " Доп. мост: " + carView.OtherAxleNumber : ""));

            // With a legal entity, its empowered representative's name and document fill the
            // applicant fields. The power-of-attorney type, number and validity dates fill the
            // EmpoweredDocument fields.
            if(currentJuridicalPerson != null)
            {
                WordHelper.SetTemplate(doc, openWorkbook, "PersonName", currentJuridicalPerson.FullEmpoweredName);
                // The identity document text is split across two template lines with a width of 20
                // through ReportHelper; an empty part is replaced by a single space.
                WordHelper.SetTemplate(doc, openWorkbook, "IdentityDocument", !String.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(currentJuridicalPerson.FullEmpoweredIdentituDocument, 20)) ? ReportHelper.GetFirstTillWhitespace(currentJuridicalPerson.FullEmpoweredIdentituDocument, 20) : " ");
                WordHelper.SetTemplate(doc, openWorkbook, "IdentityDocument2", !String.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(currentJuridicalPerson.FullEmpoweredIdentituDocument, 20, 0)) ? ReportHelper.GetRestFromWhitespace(currentJuridicalPerson.FullEmpoweredIdentituDocument, 20, 0) : " ");
                WordHelper.SetTemplate(doc, openWorkbook, "EmpoweredDocument", !String.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(currentPerson.IdentityDocument, 20)) ? ReportHelper.GetFirstTillWhitespace(currentPerson.IdentityDocument, 20) : " ");
                WordHelper.SetTemplate(doc, openWorkbook, "EmpoweredDocument2", !String.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(currentPerson.IdentityDocument, 20, 0)) ? ReportHelper.GetRestFromWhitespace(currentPerson.IdentityDocument, 20, 0) : " ");
                WordHelper.SetTemplate(doc, openWorkbook, "EmpoweredDocument", currentJuridicalPerson.EmpoweredAuthorityDocumentType);
                // Both validity dates use dd.MM.yyyy, e.g. "номер 5, c 01.02.2020 по 01.02.2021".
                WordHelper.SetTemplate(doc, openWorkbook, "EmpoweredDocument2", String.Format("номер {0}, c {1} по {2}", currentJuridicalPerson.EmpoweredAuthorityDocumentNumber, String.Format("{0:dd.MM.yyyy}", currentJuridicalPerson.EmpoweredAuthorityDocumentBeginDate), String.Format("{0:dd.MM.yyyy}", currentJuridicalPerson.EmpoweredAuthorityDocumentEndDate)));
                
            }
            else
            {
                // For a private person there is no power of attorney, so EmpoweredDocument shows
                // "-" and its second line a space.
                WordHelper.SetTemplate(doc, openWorkbook, "PersonName", currentPerson.Name);
                WordHelper.SetTemplate(doc, openWorkbook, "IdentityDocument", !String.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(currentPerson.FullIdentituDocument, 20)) ? ReportHelper.GetFirstTillWhitespace(currentPerson.FullIdentituDocument, 20) : " ");
                WordHelper.SetTemplate(doc, openWorkbook, "IdentityDocument2", !String.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(currentPerson.FullIdentituDocument, 20, 0)) ? ReportHelper.GetRestFromWhitespace(currentPerson.FullIdentituDocument, 20, 0) : " ");
                WordHelper.SetTemplate(doc, openWorkbook, "EmpoweredDocument", "-");
                WordHelper.SetTemplate(doc, openWorkbook, "EmpoweredDocument2", " ");
            }

            //ФИО полностью
            WordHelper.SetTemplate(doc, openWorkbook, "PersonFullName", currentPerson.Name);
            // Whether commas are stripped from the address is decided by the caller's removeCommas
            // flag.
            WordHelper.SetTemplate(doc, openWorkbook, "PersonAddress", ReportHelper.RemoveCommas(currentPerson.Address, removeCommas));

            // По причине
            string resultNote = new CheckupTempRegistrationCarOperationDAO(uow).GetCheckupResultNote(carView.Id);

            // The result note is spread over five template lines: each GetRestFromWhitespace
            // output feeds the next split with width 80.
            WordHelper.SetTemplate(doc, openWorkbook, "Reason1", ReportHelper.GetFirstTillWhitespace(resultNote, 80));

            string restString1 = ReportHelper.GetRestFromWhitespace(resultNote, 80, 0);
            WordHelper.SetTemplate(doc, openWorkbook, "Reason2", ReportHelper.GetFirstTillWhitespace(restString1, 80));

            string restString2 = ReportHelper.GetRestFromWhitespace(restString1, 80, 0);
            WordHelper.SetTemplate(doc, openWorkbook, "Reason3", ReportHelper.GetFirstTillWhitespace(restString2, 80));

            string restString3 = ReportHelper.GetRestFromWhitespace(restString2, 80, 0);
            WordHelper.SetTemplate(doc, openWorkbook, "Reason4", ReportHelper.GetFirstTillWhitespace(restString3, 80));

            string restString4 = ReportHelper.GetRestFromWhitespace(restString3, 80, 0);
            // The fifth line receives everything still left, unsplit, so a long note overflows
            // only this last field.
            WordHelper.SetTemplate(doc, openWorkbook, "Reason5", restString4);

            // Результат механической проверки ТС         CheckupResult
            if (view.CheckupResult_Id == CheckupResultConsts.NoGostax)
            {
                // Only the second SetCellCross argument varies, from 1 to 4, one value per result
                // group. A CheckupResult_Id outside the listed constants leaves all four unmarked.
                WordHelper.SetCellCross(doc, 1, 1, 1);
            }
            else if (view.CheckupResult_Id == CheckupResultConsts.NoDocuments)
            {
                WordHelper.SetCellCross(doc, 1, 2, 1);
            }
            else if (view.CheckupResult_Id == CheckupResultConsts.BadInfo)
            {
                WordHelper.SetCellCross(doc, 1, 3, 1);
            }
            else if (view.CheckupResult_Id == CheckupResultConsts.FailureOfTheSteering ||
                view.CheckupResult_Id == CheckupResultConsts.EngineTrouble ||
                view.CheckupResult_Id == CheckupResultConsts.TroubleWithLightingDevice ||
                view.CheckupResult_Id == CheckupResultConsts.TroubleWithWeelssOrTrack ||
                view.CheckupResult_Id == CheckupResultConsts.NotOffered ||
                view.CheckupResult_Id == CheckupResultConsts.OtherTrouble)
            {
                WordHelper.SetCellCross(doc, 1, 4, 1);
            }

            //Инспектор
            WordHelper.SetTemplate(doc, openWorkbook, "INSPECTOR", new InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).InitialsName);

            // Данные об оплатах, связанных с операциями проверки технического состояния
            List<PaymentDocument> paymentDocuments = new PaymentDocumentDAO(uow).GetOnOperation(view.Id);
            // Payments are looked up by the registration view's id, not by the car operation's id.
            if (paymentDocuments.Count > 0)
            {
                string payment = "";
                foreach (PaymentDocument paymentDocument in paymentDocuments)
                {
                    // Each payment is appended as its own segment, e.g. short name "ПП", number 15
                    // and sum 500 give " ПП № 15 500р.;", and further payments follow in list
                    // order.
                    payment += " " + paymentDocument.PaymentDocumentType.ShortName + " № " + paymentDocument.Number + " " +
                        paymentDocument.MoneySum + "р.;";
                }
                WordHelper.SetTemplate(doc, openWorkbook, "Payment", payment);
            }
            else
            {
                // With no payment documents the field shows "ОТСУТСТВУЕТ" instead of being left
                // empty.
                WordHelper.SetTemplate(doc, openWorkbook, "Payment", "ОТСУТСТВУЕТ");
            }

            // Закрытие док-та, вывод на печать
            WordHelper.ReleaseWord(openWorkbook, doc);
    }
}
}
