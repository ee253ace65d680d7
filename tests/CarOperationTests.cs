/*
 * Tests the car registration dialog and the windows it opens. RegistrationWindow, ProtocolWindow
 * and PaymentDocumentWindow build view models the way their forms do and record messages or
 * offender kinds instead of showing them. ReceiptPicker answers a payment document pick with a
 * receipt it writes itself. Register opens the registration dialog inside Printing.Run, lets a
 * test fill it, presses OK, optionally prints and presses OK again, then returns the saved
 * operation, the messages and the printed texts. Tests then read CarView rows through fresh units
 * of work; Owner and FillNewCar supply an owner and a complete new car, which some tests spoil on
 * purpose to provoke a refusal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.AdministrativeViolation.ViewModels;
using IS.DaldeNia.UI.AdministrativeViolation.WinForms;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Payment.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The registration dialog as the owner's cars open it, its messages answered by the test.</summary>
    public class RegistrationWindow : CarRegistrationOperationEditWinForm, IView, ICarRegistrationOperationEditView
    {
        /// <summary>
        /// Every message in the order shown.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// Yes by default, so the dialog's questions are accepted unless Register is given another
        /// answer.
        /// </summary>
        public MessageBoxResult Answer { get; set; } = MessageBoxResult.Yes;
        /// <summary>
        /// When set, the dialog's protocols go to this window and not to the base form.
        /// </summary>
        public ProtocolWindow Protocol { get; set; }

        /// <summary>
        /// Hides the base property and falls back to the base form when Protocol is null.
        /// </summary>
        public new IExecutableForm<Core.Data.AdministrativeViolation> AdministrativeViolationEditForm => Protocol ?? base.AdministrativeViolationEditForm;

        public CarRegistrationOperationEditViewModel Open(ExecuteType executeType, CarOperation item, params object[] properties)
        {
            return (CarRegistrationOperationEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return Answer;
        }
    }

    /// <summary>The protocol window as the registration dialog opens it: the offender kind that it names, for each protocol, stored by its OK.</summary>
    public class ProtocolWindow : AdministrativeViolationEditWinForm, IExecutableForm<Core.Data.AdministrativeViolation>
    {
        /// <summary>
        /// One entry per protocol opened, in opening order.
        /// </summary>
        public List<string> Kinds { get; } = new List<string>();

        public new void Execute(ExecuteType executeType, Core.Data.AdministrativeViolation item, AfterExecuteAction<Core.Data.AdministrativeViolation> afterExecute = null, params object[] properties)
        {
            // Records the offender kind the view model names, then saves at once as a user
            // pressing OK without changes would; afterExecute is never called.
            var viewModel = (AdministrativeViolationEditViewModel)CreateEditViewModel(executeType, item, properties);
            Kinds.Add(viewModel.ViolationAgentName);
            viewModel.SaveAndExitCommand.Execute(null);
        }
    }

    /// <summary>The payment document window as the operation dialogs open it ("Новый платёжный документ"), its messages answered by the test.</summary>
    public class PaymentDocumentWindow : PaymentDocumentEditWinForm, IView
    {
        /// <summary>
        /// Messages are recorded, and every one is answered OK.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        public IAbstractEditViewModel<PersonPaymentView> Open(ExecuteType executeType, PersonPaymentView item, params object[] properties)
        {
            // Calls the form's own view-model factory, so the view model is the one the form would
            // bind.
            return CreateEditViewModel(executeType, item, properties);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.OK;
        }
    }

    /// <summary>The owner's payment documents as an operation dialog opens them to pick one: a receipt of its own is picked.</summary>
    public class ReceiptPicker : IExecutableDataForm<PersonPaymentView>
    {
        public PaymentDocument Receipt { get; }

        /// <summary>
        /// The receipt is written to the database as soon as the picker is built, before any dialog
        /// opens.
        /// </summary>
        public ReceiptPicker(decimal sum)
        {
            using (var context = new UnitOfWork())
            {
                // The number carries the current ticks, so each picker writes a receipt with a
                // number of its own; Rest starts at the full sum, so any later change shows what a
                // payment took.
                Receipt = context.Set<PaymentDocument>().Add(new PaymentDocument { Number = "КВ-" + DateTime.Now.Ticks, PaymentDate = DateTime.Today, MoneySum = sum, Rest = sum, PaymentDocumentType_Id = 1 });
                context.SaveChanges();
            }
        }

        /// <summary>The receipt's rest as stored.</summary>
        public decimal? Rest => new UnitOfWork().Set<PaymentDocument>().Find(Receipt.Id).Rest;

        public void Execute(DataFormExecuteType executeType, AfterExecuteAction<PersonPaymentView> afterExecute, params object[] properties)
        {
            // Ignores the execute type and properties and hands back this receipt at once, by its
            // id.
            afterExecute(new PersonPaymentView { Id = Receipt.Id });
        }
    }

    [Collection("Database")]
    public class CarOperationTests
    {
        /// <summary>
        /// Builds a registered car only to obtain its owner; hashing the surname gives each owner's
        /// car a different second argument.
        /// </summary>
        private static PersonView Owner(string surname)
        {
            var car = new RegisteredCar(surname, "ВЛ" + surname.GetHashCode().ToString("X"));
            return new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id);
        }

        /// <summary>Opens the registration dialog, lets the test fill it and presses OK twice (save, then save and close).</summary>
        public static (CarOperation Saved, List<string> Messages, string[] Printed) Register(ExecuteType executeType, CarOperation item, PersonView owner,
            Action<CarRegistrationOperationEditViewModel> fill, MessageBoxResult answer = MessageBoxResult.Yes, Action<CarRegistrationOperationEditViewModel> print = null)
        {
            RegistrationWindow window = null;
            CarOperation saved = null;
            var printed = Printing.Run(() =>
            {
                window = new RegistrationWindow { Answer = answer };
                // The operation type 8 and the owner are passed the same way for every
                // registration here; the trailing null fills the last property.
                var viewModel = window.Open(executeType, item, 8L, owner, null);
                // saved stays null when the dialog refuses, which is how tests see a refusal.
                viewModel.ExecutionFinished += x => saved = x;
                fill(viewModel);
                viewModel.SaveAndExitCommand.Execute(null);
                // Printing happens after the first press has stored the operation and before the
                // dialog closes.
                print?.Invoke(viewModel);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            // The printed texts are what Printing.Run returned for the whole run.
            return (saved, window.Messages, printed);
        }

        /// <summary>What a user types for a new wheeled tractor.</summary>
        public static void FillNewCar(CarRegistrationOperationEditViewModel viewModel, string workNumber, bool osago = true)
        {
            viewModel.Mark = new MarkDAO(new UnitOfWork()).GetById(1);
            viewModel.Model.Car.IssueYear = 2020;
            viewModel.Model.WorkNumber = workNumber;
            viewModel.Model.Color = "СИНИЙ";
            // A new dialog brings one ownership document row; First throws if there is none.
            viewModel.Model.Car.OwnershipDocument.First().Issued = "Петров Петр Петрович";
            viewModel.Model.Car.OwnershipDocument.First().IssueDate = DateTime.Today;
            // Without OSAGO the dialog stops on the missing policy fields, as the refusal theory
            // expects for its osago case.
            if (!osago)
                return;
            viewModel.OsagoSerie = "ХХХ";
            viewModel.OsagoNumber = "0123456789";
        }

        [Fact]
        public void Registration_OfANewCar_PutsItOnTheOwnersRegisterWithBlanksFromStock()
        {
            var owner = Owner("Орлов");
            var result = Register(ExecuteType.Insert, null, owner, x => FillNewCar(x, "РГ2020"));
            Assert.True(result.Saved != null, string.Join("; ", result.Messages));
            var view = new UnitOfWork().Set<CarView>().Single(x => x.WorkNumber == "РГ2020");
            Assert.Equal(owner.Id, view.Person_Id);
            // The plate is the second part of IssuedGrz after the space; its start and the SVR
            // series show the blanks came from stock.
            Assert.StartsWith("ВА", view.IssuedGrz.Split(' ')[1]);
            Assert.Equal("СА", view.SvrSerie);
        }

        [Fact]
        public void MembranePlate_TickedWithoutAPlateToIssue_ChargesNothing()
        {
            List<long?> fees = null;
            var ticked = true;
            // Maps each paid action type to its action type, so fees becomes the list of action
            // types charged.
            var types = new UnitOfWork().Set<PaidActionType>().ToDictionary(x => x.Id, x => x.ActionType_Id);
            Stock.Add(1, 2, 3);
            Register(ExecuteType.Insert, null, Owner("Мембранов"), x =>
            {
                FillNewCar(x, "МБ2020");
                x.GrzSpecialDocument.HasSpecialDocument = false;
                // Ticking the membrane box with no plate special document is expected to be undone
                // by the view model; ticked reads back the value it kept.
                x.IsIssueGRZWithMembrane = true;
                ticked = x.IsIssueGRZWithMembrane;
                // Fees are read inside fill, before any save, from the paid actions the dialog has
                // prepared.
                fees = x.Model.PaidAction.Select(p => types[p.PaidActionType_Id.Value]).ToList();
            });
            Assert.False(ticked);
            Assert.DoesNotContain(IS.DaldeNia.Core.Data.Consts.PlatformActionTypeConsts.IssueGrzWithMembrane, fees);
        }

        [Fact]
        public void Reregistration_PutsTheCarOnTheNewOwnersRegister()
        {
            var car = new RegisteredCar("Жуков", "РР3030");
            var newOwner = Owner("Зайцев");
            // The questions of the reregistration are declined; only OSAGO and the ownership
            // document date are supplied for the new owner.
            var result = Register(ExecuteType.Reregistration, new CarOperationDAO(new UnitOfWork()).GetById(car.Operation.Id), newOwner, x => { x.OsagoSerie = "ХХХ"; x.OsagoNumber = "1"; x.Model.Car.OwnershipDocument.First().IssueDate = DateTime.Today; }, MessageBoxResult.No);
            Assert.True(result.Saved != null, string.Join("; ", result.Messages));
            // Contains, not Single: more than one car view can carry the work number once the car
            // changes hands.
            Assert.Contains(new UnitOfWork().Set<CarView>().Where(x => x.WorkNumber == "РР3030").ToList(), x => x.Person_Id == newOwner.Id);
        }

        [Fact]
        public void Statement_OfAPhysicalOwnerLoadedFromTheDatabase_IsThePhysicalPersonsForm()
        {
            var result = Register(ExecuteType.Insert, null, Owner("Белов"), x => FillNewCar(x, "БЛ3131"), print: x => x.PrintRegStatementBelgorod());
            // Single fails unless exactly one document was printed.
            Assert.StartsWith("Заявление на регистрацию для физ. лиц (Белгород)", Assert.Single(result.Printed));
            // The statement must carry the owner's full name as loaded from the database.
            Assert.Contains("Белов Иван Петрович", result.Printed[0]);
        }

        [Fact]
        public void Card_OfANewCar_CarriesItsIssuedPlateAndPsm()
        {
            Stock.Add(1, 2, 3);
            // Ticking the PSM special document issues a PSM, so the card has one to print.
            var result = Register(ExecuteType.Insert, null, Owner("Карточкин"), x => { FillNewCar(x, "КР2222"); x.PsmSpecialDocument.HasSpecialDocument = true; }, print: x => x.PrintCardMsWordCommand.Execute(null));
            var view = new UnitOfWork().Set<CarView>().Single(x => x.WorkNumber == "КР2222");
            Assert.NotNull(view.PSMSerieNumber);
            var card = Assert.Single(result.Printed);
            // The plate line is expected exactly as the card writes it, newline included.
            Assert.Contains("Государственный регистрационный знак: " + view.GrzSerieNumber + " " + view.GrzSerieNumber + "\n", card);
            Assert.Contains("Паспорт самоходной машины: " + view.PSMSerieNumber + "\n", card);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void StatementOfTheNewRegulation_PrintsTheIssuedPsm_AndNotThePresentedOne(bool issued)
        {
            Stock.Add(1, 2, 3);
            var owner = Owner("Регламентов" + issued);
            var registered = Register(ExecuteType.Insert, null, owner, x =>
            {
                // The work number and surname take the case's flag, so the two cases use different
                // cars.
                FillNewCar(x, "НР" + issued);
                x.PsmSpecialDocument.HasSpecialDocument = issued;
            }).Saved;
            // The passport the owner presented (typed in the dialog, it is looked up in the background).
            using (var context = new UnitOfWork())
            {
                var car = context.Set<Car>().Find(registered.Car_Id);
                car.DiscardPsmSerie = "ТС";
                car.DiscardPsmNumber = 4521;
                car.DiscardPsmIssueDate = new DateTime(2020, 5, 6);
                context.SaveChanges();
            }
            // Reopens the stored operation for editing with nothing changed and prints the
            // statement between the two presses.
            var result = Register(ExecuteType.Edit, new CarOperationDAO(new UnitOfWork()).GetById(registered.Id), owner, x => { }, print: x => x.PrintRegStatementNewReglament());
            var view = new UnitOfWork().Set<CarView>().Single(x => x.WorkNumber == "НР" + issued);
            // The issued PSM number is padded to six digits, so number 42 gives "000042"; with no
            // PSM issued only the empty template is expected, so the presented passport written
            // above must not appear.
            var psm = issued ? "серия " + view.PsmSerie + " № " + view.PsmNumber.Value.ToString("000000") : "серия  № ";
            Assert.Contains("Паспорт самоходной машины: " + psm + "\n", Assert.Single(result.Printed));
        }

        [Fact]
        public void NewPaymentDocument_LeftEmpty_IsRefusedWithItsMessage()
        {
            var owner = Owner("Платёжкин");
            var before = new UnitOfWork().Set<PaymentDocument>().Count();
            var window = new PaymentDocumentWindow();
            PersonPaymentView saved = null;
            Printing.Run(() =>
            {
                // ExecuteType.Create with the owner's id is how the operation dialogs open a new
                // payment document.
                var viewModel = window.Open(ExecuteType.Create, null, owner.Id);
                viewModel.ExecutionFinished += x => saved = x;
                // One press with nothing typed: the save must stop at the missing number.
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.Null(saved);
            Assert.Equal(new[] { "Не указан номер платёжного документа." }, window.Messages);
            // The document count is unchanged, so nothing was written.
            Assert.Equal(before, new UnitOfWork().Set<PaymentDocument>().Count());
        }

        [Fact]
        public void IssueYear_TypedInTheDialog_ReachesTheCar()
        {
            using (var window = new RegistrationWindow())
            {
                var viewModel = window.Open(ExecuteType.Insert, null, 8L, Owner("Годов"), null);
                window.Show();
                // The control is found by name anywhere below the window; the window is shown
                // first so its bindings are set up.
                var edit = (SpinEdit)window.Controls.Find("seCarIssueYear", true).Single();
                edit.Text = "2015";
                // WriteValue pushes the typed text into the bound model at once, without waiting
                // for focus to leave the editor.
                edit.DataBindings["EditValue"].WriteValue();
                Assert.Equal(2015, viewModel.Model.Car.IssueYear);
            }
        }

        [Fact]
        public void OsagoInsurer_PickedWithThePickersButton_ReachesThePolicy()
        {
            using (var window = new RegistrationWindow())
            {
                var viewModel = window.Open(ExecuteType.Insert, null, 8L, Owner("Страхов"), null);
                window.Show();
                // OSAGO is switched on before picking, as a user ticks it first.
                viewModel.HasOsago = true;
                var picked = Picker.PickFirst(window, "insuranceCompanyControl1");
                // The name the picker returns must be the name stored under the id the view model
                // now holds.
                Assert.Equal(picked, new UnitOfWork().Set<InsuranceCompany>().Find(viewModel.OsagoInsuranceCompany_Id.Value).Name);
            }
        }

        /// <summary>
        /// The registration dialog for the owner, its ownership document dated 20 days back with either type picked from the
        /// window's list, the questions answered by the test; the offender kinds the protocol window named.
        /// </summary>
        private static List<string> Protocols(PersonView owner, Func<string, MessageBoxResult> answer)
        {
            var window = new RegistrationWindow { Protocol = new ProtocolWindow() };
            // MdiManager.Answer is static, so the finally resets it to keep these answers from
            // reaching other tests.
            MdiManager.Answer = (message, button) => answer(message);
            try
            {
                Printing.Run(() =>
                {
                    var viewModel = window.Open(ExecuteType.Insert, null, 8L, owner, null);
                    var document = viewModel.Model.Car.OwnershipDocument.First();
                    var list = viewModel.OwnershipDocumentTypeList.Select(x => x.Name).ToList();
                    // Type names are taken from the window's list and matched in upper case, so
                    // the case the list uses does not matter.
                    document.OwnershipDocumentTypeName = list.Single(x => x.ToUpper() == "АКТ ПРИЕМА-ПЕРЕДАЧИ");
                    // 20 days before the operation date is past the ten-day limit the test names
                    // expect.
                    document.IssueDate = viewModel.Model.OperationDate.Value.AddDays(-20);
                    // Switching to the other type after the date is set is expected to raise a
                    // second question and a second protocol.
                    document.OwnershipDocumentTypeName = list.Single(x => x.ToUpper() == "ДОГОВОР КУПЛИ-ПРОДАЖИ");
                });
            }
            finally
            {
                MdiManager.Answer = null;
            }
            // The kinds in the order the protocols were opened.
            return window.Protocol.Kinds;
        }

        [Fact]
        public void OwnershipDocument_OfEitherTypePickedFromTheList_MoreThanTenDaysOld_OffersAProtocolOfTheJuridicalOwner()
        {
            // A juridical person of inspectorate 1 is stored directly and then loaded as a
            // PersonView.
            var owner = new JuridicalPerson { Name = "ООО Просрочка", Inspectorate_Id = 1 };
            using (var context = new UnitOfWork())
            {
                context.Set<JuridicalPerson>().Add(owner);
                context.SaveChanges();
            }
            var questions = new List<string>();
            var kinds = Protocols(new PersonViewDAO(new UnitOfWork()).GetById(owner.Id), x => { questions.Add(x); return MessageBoxResult.Yes; });
            // One date question per ownership document type picked.
            Assert.Equal(2, questions.Count(x => x.StartsWith("Дата регистрации превышает Дату выдачи документа")));
            Assert.Equal(new[] { "Юридическое лицо", "Юридическое лицо" }, kinds);
            // Each protocol is stored as drawn up by the current office (the reports count them by it).
            Assert.Equal(new long?[] { 1, 1 }, new UnitOfWork().Set<Core.Data.AdministrativeViolation>().Where(x => x.Person_Id == owner.Id).Select(x => x.Inspectorate_Id).ToList());
        }

        [Fact]
        public void OwnershipDocument_MoreThanTenDaysOld_OffersAProtocolOfThePhysicalOwner_AnOfficialOnYes()
        {
            // The official question is answered Yes the first time and No the second; a third
            // asking would make Dequeue throw.
            var official = new Queue<MessageBoxResult>(new[] { MessageBoxResult.Yes, MessageBoxResult.No });
            var kinds = Protocols(Owner("Должностнов"), x => x == "Физическое лицо является должностным?" ? official.Dequeue() : MessageBoxResult.Yes);
            // The Yes answer turns the first protocol into an official's, the No leaves the second
            // a physical person's.
            Assert.Equal(new[] { "Должностное лицо", "Физическое лицо" }, kinds);
        }

        [Fact]
        public void StatementOfTheNewRegulation_NamesTheCarAndItsMake()
        {
            Stock.Add(1, 2, 3);
            var result = Register(ExecuteType.Insert, null, Owner("Марочкин"), x => FillNewCar(x, "МР4141"), print: x => x.PrintRegStatementNewReglament());
            var view = new UnitOfWork().Set<CarView>().Single(x => x.WorkNumber == "МР4141");
            // CarNameAndMark must contain the mark, so the statement shows the make and not the
            // name alone.
            Assert.Contains(view.Mark, view.CarNameAndMark);
            Assert.Contains("Машина, марка: " + view.CarNameAndMark + "\n", Assert.Single(result.Printed));
        }

        [Theory]
        [InlineData("year", "Год выпуска машины не может быть меньше 1930-го года или больше текущего.")]
        [InlineData("ownership", "Добавьте документ на право собственности или договор лизинга.")]
        [InlineData("osago", "Не заполнены поля ОСАГО.")]
        public void Registration_IsRefused_WhenACheckFails(string fault, string message)
        {
            var owner = Owner("Отказов" + fault);
            var result = Register(ExecuteType.Insert, null, owner, x =>
            {
                // The car is filled completely, with OSAGO left out only for the osago case, and
                // then the one fault is made, so each case fails on a single check.
                FillNewCar(x, "ОТК" + fault, fault != "osago");
                // 1900 is below the 1930 limit the message states.
                if (fault == "year") x.Model.Car.IssueYear = 1900;
                // Cleared after FillNewCar, which needs the first document row to exist.
                if (fault == "ownership") x.Model.Car.OwnershipDocument.Clear();
            });
            Assert.Null(result.Saved);
            Assert.Contains(message, result.Messages);
            // The work number carries the fault, so the query finds only this case's car.
            Assert.False(new UnitOfWork().Set<CarView>().Any(x => x.WorkNumber == "ОТК" + fault));
        }

        [Fact]
        public void Registration_OfAnEmptyDialog_IsRefusedWithTheMissingFields()
        {
            var owner = Owner("Пустов");
            // Nothing is filled, so every missing field is reported.
            var result = Register(ExecuteType.Insert, null, owner, x => { });
            Assert.Null(result.Saved);
            // Both missing fields are reported within one message.
            Assert.Contains(result.Messages, x => x.Contains("Не указана марка машины.") && x.Contains("Не указан год выпуска машины."));
            // The owner still has only the car Owner registered, so the empty dialog stored none.
            Assert.Single(new UnitOfWork().Set<CarView>().Where(x => x.Person_Id == owner.Id));
        }
    }
}
