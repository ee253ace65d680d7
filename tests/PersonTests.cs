/*
 * Exercises the person list, the person edit window and the owner card against the shared
 * database. The real forms run without user input through subclasses: their message boxes go into
 * a list, and their dialogs are filled and saved in code. PersonWindow builds the edit view model
 * with the base form's factory, applies the test's Fill action and fires save-and-exit. PersonList
 * hands that window out as its edit form and can run an action once it is shown. Person inserts
 * rows directly through UnitOfWork and reads them back as PersonView rows. Every UI scenario runs
 * inside Printing.Run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>
    /// The person edit window, its messages answered by the test; opened by the program, it lets
    /// the test fill it and presses OK instead of showing.
    /// </summary>
    public class PersonWindow : PersonEditWinForm, IView, IExecutableForm<PersonView>
    {
        /// <summary>
        /// Every message the window would have shown, in order. An empty list after a save means no
        /// validation refused it, and the window is reused across view models, so messages add up.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// Applied between creating the view model and saving it. The default does nothing, so
        /// Execute saves the model exactly as it was opened.
        /// </summary>
        public Action<PersonEditViewModel> Fill { get; set; } = x => { };

        /// <summary>
        /// Builds the view model the form would use for this operation and item without showing the
        /// form; no extra properties are passed.
        /// </summary>
        public PersonEditViewModel Open(ExecuteType executeType, PersonView item)
        {
            return (PersonEditViewModel)CreateEditViewModel(executeType, item, new object[0]);
        }

        /// <summary>
        /// The class lists IExecutableForm again, so calls made through the interface land on this
        /// hiding method instead of the base one. It runs create, attach, Fill and save-and-exit
        /// with no window. The handler is attached before the save so that any ExecutionFinished
        /// raised while saving reaches it.
        /// </summary>
        public new void Execute(ExecuteType executeType, PersonView item, AfterExecuteAction<PersonView> afterExecute = null, params object[] properties)
        {
            var viewModel = Open(executeType, item);
            if (afterExecute != null) viewModel.ExecutionFinished += afterExecute;
            Fill(viewModel);
            viewModel.SaveAndExitCommand.Execute(null);
        }

        /// <summary>
        /// The class lists IView again, so calls made through IView reach these hiding overloads;
        /// all of them funnel into the four-argument one.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        /// <summary>
        /// Records the text instead of showing a box and always answers OK, so any question is
        /// treated as accepted.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.OK;
        }
    }

    /// <summary>The person list whose edit window is the test's; when shown it runs the test's action (to pick a row).</summary>
    public class PersonList : PersonDataWinForm
    {
        /// <summary>
        /// One window per list, created with it; EditForm always returns this instance, so its Fill
        /// and Messages are the ones the list's commands use.
        /// </summary>
        public PersonWindow Window { get; } = new PersonWindow();
        /// <summary>
        /// Runs after the base OnShown; null leaves the list to behave as it normally would.
        /// </summary>
        public Action<PersonList> WhenShown { get; set; }

        /// <summary>
        /// Sends the list's add and edit commands to the headless window, so they save through
        /// PersonWindow.Execute without any dialog.
        /// </summary>
        public override IExecutableForm<PersonView> EditForm => Window;

        /// <summary>
        /// Creates the list's view model in the given mode without showing the form.
        /// </summary>
        public PersonDataViewModel Open(DataFormExecuteType executeType)
        {
            return (PersonDataViewModel)CreateDataViewModel(executeType, new object[0]);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Invoked after the base handler, so the action works on a list that is fully set up;
            // the pick test searches and selects from here.
            WhenShown?.Invoke(this);
        }
    }

    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, which keeps these database writes
    /// from interleaving with the other register tests.
    /// </summary>
    [Collection("Database")]
    public class PersonTests
    {
        /// <summary>A physical person with an owner's number, as the edit window saves one.</summary>
        private static PersonView Person(string surname)
        {
            long id;
            using (var context = new UnitOfWork())
            {
                var person = new PhysicalPerson { Surname = surname, Firstname = "Олег", Middlename = "Ильич", Inspectorate_Id = 1 };
                context.Set<PhysicalPerson>().Add(person);
                context.SaveChanges();
                // The first SaveChanges gives the person an Id, and the owner's number is derived
                // from it: 800000 plus the Id, so Id 57 gives 800057. The second SaveChanges
                // stores that number.
                person.Number = 800000 + person.Id;
                context.SaveChanges();
                id = person.Id;
            }
            // Read back through a fresh UnitOfWork and the view DAO, so the row has the shape the
            // lists show rather than the entity that was inserted.
            return new PersonViewDAO(new UnitOfWork()).GetById(id);
        }

        private static PersonView Row(PersonDataViewModel viewModel)
        {
            // Single throws unless the current search leaves exactly one row, so every search text
            // in these tests must match only the targeted person.
            return viewModel.DataCollection.Cast<PersonView>().Single();
        }

        [Fact]
        public void PersonCreatedInTheEditWindowIsFoundInTheListByNameAndDocument()
        {
            Printing.Run(() =>
            {
                var list = new PersonList();
                // Opened in Edit mode and never shown; the view model alone carries the commands.
                var viewModel = list.Open(DataFormExecuteType.Edit);
                // Fields a user would type. The headless window applies them and saves when the
                // add command asks the list's edit form to create a person.
                list.Window.Fill = x =>
                {
                    x.Surname = "Списков";
                    x.Firstname = "Пётр";
                    x.Middlename = "Ильич";
                    x.BirthDate = new DateTime(1975, 4, 1);
                    x.IdentityDocumentNumber = "1400 765432";
                    x.Inn = "312300000001";
                    x.City = "г. Тестов";
                    x.Street = "ул. Полевая";
                    x.HouseNumber = "5";
                };
                // Runs the list's add command by its caption, which reaches EditForm and therefore
                // PersonWindow.Execute.
                OperationListTests.Command(viewModel, "Добавить").Execute(null);
                Assert.Empty(list.Window.Messages);

                // A lower-case search must still find the surname, so the list's search is
                // expected to ignore case.
                viewModel.SearchText = "списков";
                var row = Row(viewModel);
                Assert.Equal("Списков Пётр Ильич", row.Name);
                Assert.Equal("Паспорт гражданина РФ 1400 765432", row.IdentityDocument);
                Assert.Equal("Белгородская область, г. Тестов, ул. Полевая, 5", row.Address); // the region of the inspectorate by default
                Assert.True(row.IsPhysical);
                Assert.NotNull(row.Number);
                // The newly added person is expected to be selected in the list.
                Assert.Same(row, viewModel.SelectedItem);

                // Searching by part of the identity document number must find the same person.
                viewModel.SearchText = "765432";
                Assert.Equal(row.Id, Row(viewModel).Id);
            });
        }

        [Fact]
        public void CardOpenedThroughShowPersonCallbackAtThePageAskedShowsThePersonsRows()
        {
            // Two transit issuances for the person, one for the other person, and one temporary
            // registration for the person. The card's transit page must therefore list exactly two
            // rows, and the other person's row must stay off it.
            var person = Person("Карточкин");
            var other = Person("Чужой");
            using (var context = new UnitOfWork())
            {
                foreach (var owner in new[] { person, person, other })
                    context.Set<TransitIssuance>().Add(new TransitIssuance
                    {
                        OperationType_Id = PlatformOperationTypeConsts.IssueTransit, OperationDate = DateTime.Today, Person_Id = owner.Id, Inspectorate_Id = 1, Inspector_Id = 1,
                        Name = "Погрузчик", WorkNumber = "КТ" + owner.Id, EndDate = DateTime.Today.AddDays(20)
                    });
                context.Set<TempRegistrationOperation>().Add(new TempRegistrationOperation
                {
                    OperationType_Id = PlatformOperationTypeConsts.TempRegistrationOperation, OperationDate = DateTime.Today.AddDays(-10),
                    Person_Id = person.Id, Inspectorate_Id = 1, Inspector_Id = 1, Name = "Трактор", MarkName = "МТЗ-82",
                    GRZNumber = "3001", WorkNumber = "ЗН3001", EndDate = DateTime.Today.AddMonths(6)
                });
                context.SaveChanges();
            }
            Printing.Run(() =>
            {
                // The card's MDI parent is expected to be this main window, so the window is
                // created as the program creates it and shown before the callback runs.
                using (var main = Program.CreateMainForm())
                {
                    main.Show();
                    ShowPersonCallback.CallbackEventHandler(person, PersonOperationPage.TransitIssuance);
                    var card = PersonCardWinForm.OpenCards.Single();
                    Assert.Equal(person.Id, card.Person.Id);
                    Assert.Same(main, card.MdiParent);
                    Assert.Equal(PersonOperationPage.TransitIssuance, card.CurrentPage);
                    // Each work number is КТ followed by the owner's Id, so a leaked row of the
                    // other person would show up as a different value here.
                    Assert.Equal(new[] { "КТ" + person.Id, "КТ" + person.Id },
                        card.PageViewModel(PersonOperationPage.TransitIssuance).DataCollection.Cast<TransitIssuanceView>().Select(x => x.WorkNumber));
                    Assert.Contains("Временная регистрация: 1", card.SummaryText);

                    // Asked again: the same card, brought forward at the page (a register's alias page
                    // on the page that shows it; a page no control fills on the first page).
                    ShowPersonCallback.CallbackEventHandler(person, PersonOperationPage.TempRegCheckup);
                    Assert.Same(card, PersonCardWinForm.OpenCards.Single());
                    Assert.Equal(PersonOperationPage.TemporaryRegistration, card.CurrentPage);
                    ShowPersonCallback.CallbackEventHandler(person, PersonOperationPage.CheckupForOtherInsp);
                    Assert.Equal(PersonOperationPage.CheckupOtherInspectorate, card.CurrentPage);
                    ShowPersonCallback.CallbackEventHandler(person, PersonOperationPage.Summary);
                    Assert.Equal(card.Pages[0], card.CurrentPage);

                    // Another person: a card of its own.
                    ShowPersonCallback.CallbackEventHandler(other, PersonOperationPage.TransitIssuance);
                    // A second person gets a second card, so cards are kept per person rather than
                    // shared.
                    Assert.Equal(2, PersonCardWinForm.OpenCards.Count());
                    main.Close();
                }
            });
        }

        [Fact]
        public void PickModeHandsTheChosenPersonToItsCaller()
        {
            var person = Person("Выбранный");
            // Set by the callback passed to Execute, and read only after Printing.Run has
            // returned.
            PersonView picked = null;
            var commands = new List<string>();
            Printing.Run(() =>
            {
                using (var main = Program.CreateMainForm())
                {
                    main.Show();
                    var list = new PersonList
                    {
                        WhenShown = x =>
                        {
                            // Toolbar captions as offered in pick mode, captured before selecting;
                            // they are used below to check that pick mode has no owner card
                            // command.
                            commands.AddRange(x.ViewModel.Bars.SelectMany(b => b.Commands).Cast<MyCommand>().Select(c => c.Caption));
                            x.ViewModel.SearchText = "Выбранный";
                            // SelectCurrent is expected to pass the single matching row to the
                            // callback and to end the list with DialogResult OK.
                            x.SelectCurrent();
                        }
                    };
                    // Shows the list in SelectItem mode; WhenShown does the search and selection
                    // once the form is up.
                    list.Execute(DataFormExecuteType.SelectItem, x => picked = x);
                    Assert.True(list.IsSelecting);
                    Assert.Equal(DialogResult.OK, list.DialogResult);
                    main.Close();
                }
            });
            Assert.Equal(person.Id, picked.Id);
            Assert.DoesNotContain("Карточка владельца", commands);
        }

        [Fact]
        public void EditWindowOfANewPersonShowsItsRowsWithoutScrolling()
        {
            Printing.Run(() =>
            {
                using (var window = new PersonWindow())
                {
                    // Create mode with no item gives an empty person. The view model exists before
                    // Show, so the form lays out its fields for it.
                    window.Open(ExecuteType.Create, null);
                    window.Show();
                    // Processes the pending layout and paint messages, so the scroll bar state
                    // reflects the final layout.
                    Application.DoEvents();
                    var layout = window.Controls.OfType<DevExpress.XtraLayout.LayoutControl>().Single();
                    Assert.False(layout.VerticalScroll.Visible || layout.HorizontalScroll.Visible);
                }
            });
        }

        [Fact]
        public void EditWindowRefusesAnIncompletePersonAndKeepsTheFieldsOfItsKind()
        {
            Printing.Run(() =>
            {
                // A single window serves every view model below, so its Messages collects the
                // refusals of all of them in order.
                var window = new PersonWindow();

                // Refused before saving: a physical person without surname, an organisation without
                // name, an INN of the other kind's length; nothing is stored.
                var physical = window.Open(ExecuteType.Create, null);
                physical.Firstname = "Без фамилии";
                Assert.False(physical.Save());
                var juridical = window.Open(ExecuteType.Create, null);
                juridical.IsJuridical = true;
                // Ten digits is the organisation's INN length, but no name is set yet, so the name
                // check refuses the save.
                juridical.Inn = "3123000001";
                Assert.False(juridical.Save());
                juridical.Name = "ООО \"Поле\"";
                // With a name set, a twelve-digit INN is now what gets refused.
                juridical.Inn = "312300000001";
                Assert.False(juridical.Save());
                Assert.Equal(new[] { "Не указана фамилия.", "Не указано наименование организации.", "ИНН организации состоит из 10 цифр." }, window.Messages);
                // Model stays null until a save succeeds.
                Assert.Null(physical.Model);

                // Saved: an organisation with its requisites and the next owner's number.
                juridical.Inn = "3123000001";
                juridical.Kpp = "312301001";
                juridical.Ogrn = "1023100000001";
                long? maxNumber;
                // Highest owner number before saving. An empty table gives null, read as 0, so the
                // first number issued is 1.
                using (var context = new UnitOfWork())
                    maxNumber = context.Set<Person>().Max(x => x.Number);
                Assert.True(juridical.Save());
                var saved = juridical.Model;
                Assert.False(saved.IsPhysical);
                Assert.Equal("ООО \"Поле\"", saved.Name);
                Assert.Equal(new[] { "3123000001", "312301001", "1023100000001" }, new[] { saved.Inn, saved.Kpp, saved.Ogrn });
                Assert.Equal((maxNumber ?? 0) + 1, saved.Number);
                // An organisation gets no identity document.
                Assert.Null(saved.IdentityDocument);

                // Opened again: its kind is fixed, its number kept.
                var edited = window.Open(ExecuteType.Update, saved);
                Assert.True(edited.IsJuridical);
                Assert.False(edited.CanChangeKind);
                edited.IsJuridical = false;
                Assert.True(edited.IsJuridical);
                edited.PhoneNumber = "555-10-20";
                Assert.True(edited.Save());
                Assert.Equal("555-10-20", edited.Model.PhoneNumber);
                // Update keeps the stored number instead of taking the next one.
                Assert.Equal(saved.Number, edited.Model.Number);
            });
        }
    }
}
