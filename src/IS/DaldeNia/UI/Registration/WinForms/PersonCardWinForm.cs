using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinControls;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The person card: a child of the main window per person, with the person's summary line
    /// (what the per-person lists count: cars, check-ups, temporary registrations) and one page
    /// per PersonOperationPage that a control of the module fills. Opened through
    /// ShowPersonCallback at the page asked for; asking again for the same person brings the
    /// open card forward at that page.
    /// </summary>
    public partial class PersonCardWinForm : AbstractWinForm
    {
        /// <summary>A page of the card: the page it stands for, its caption and how its list is made.</summary>
        public class CardPage
        {
            public CardPage(PersonOperationPage page, string caption, Func<PersonCardWinForm, Tuple<Control, IAbstractDataViewModel>> create)
            {
                Page = page;
                Caption = caption;
                Create = create;
            }

            public PersonOperationPage Page { get; private set; }

            public string Caption { get; private set; }

            /// <summary>Makes the page's control with its view model, for the card's person.</summary>
            public Func<PersonCardWinForm, Tuple<Control, IAbstractDataViewModel>> Create { get; private set; }
        }

        /// <summary>The pages of the card in their order.</summary>
        public static readonly List<CardPage> PageTable = new List<CardPage>
        {
            new CardPage(PersonOperationPage.Car, "Машины", card =>
            {
                var control = new CarDataWinControl();
                var viewModel = new CarDataControlViewModel(control, card.Person, card.SetSummary, card.GetSummary);
                control.ViewModel = viewModel;
                return Tuple.Create((Control)control, (IAbstractDataViewModel)viewModel);
            }),
            new CardPage(PersonOperationPage.TemporaryRegistration, "Временная регистрация", card =>
            {
                var control = new TempRegistrationDataWinControl();
                var viewModel = new CarTempRegistrationOperationDataViewModel(control, card.Person, card.SetSummary, card.GetSummary);
                control.ViewModel = viewModel;
                return Tuple.Create((Control)control, (IAbstractDataViewModel)viewModel);
            }),
            new CardPage(PersonOperationPage.TransitIssuance, "Транзитные знаки", card =>
            {
                var control = new TransitIssuanceDataWinControl();
                var viewModel = new TransitIssuanceDataViewModel(control, card.Person);
                control.ViewModel = viewModel;
                return Tuple.Create((Control)control, (IAbstractDataViewModel)viewModel);
            }),
            new CardPage(PersonOperationPage.CheckupOtherInspectorate, "ТО машин других инспекций", card =>
            {
                var control = new CheckupOtherInspectorateDataWinControl();
                var viewModel = new CheckupOtherInspectorateDataViewModel(control, card.Person);
                control.ViewModel = viewModel;
                return Tuple.Create((Control)control, (IAbstractDataViewModel)viewModel);
            })
        };

        /// <summary>
        /// The page that shows what a register asks for under another name: the checkups of
        /// temporarily registered cars are on the temporary registrations, the checkups for other
        /// inspectorates on theirs, and the registered cars' operations on the owner's cars.
        /// </summary>
        private static readonly Dictionary<PersonOperationPage, PersonOperationPage> PageAliases = new Dictionary<PersonOperationPage, PersonOperationPage>
        {
            { PersonOperationPage.TempRegCheckup, PersonOperationPage.TemporaryRegistration },
            { PersonOperationPage.CheckupForOtherInsp, PersonOperationPage.CheckupOtherInspectorate },
            { PersonOperationPage.CarRegistry, PersonOperationPage.Car },
            { PersonOperationPage.PtsOperation, PersonOperationPage.Car },
            { PersonOperationPage.PsmRegistration, PersonOperationPage.Car },
            { PersonOperationPage.Checkup, PersonOperationPage.Car },
            { PersonOperationPage.Leasing, PersonOperationPage.Car },
            { PersonOperationPage.MortgageOperation, PersonOperationPage.Car }
        };

        private readonly List<PersonOperationPage> _pages = new List<PersonOperationPage>();
        private readonly Dictionary<PersonOperationPage, IAbstractDataViewModel> _viewModels = new Dictionary<PersonOperationPage, IAbstractDataViewModel>();
        private PersonSummuryView _summary;

        public PersonCardWinForm(PersonView person)
        {
            InitializeComponent();
            using (var context = new UnitOfWork())
            {
                // The person as stored now; one without an owner's number shows the number it gets
                // when an operation of it is saved, as the per-person lists need one.
                person = new PersonViewDAO(context).GetById(person.Id) ?? person;
                if (person.Number == null)
                    person.Number = new PersonDAO(context).GetNumber(person.Id);
                _summary = context.DbSet<PersonSummuryView>().Find(person.Id) ?? new PersonSummuryView { Id = person.Id };
            }
            Person = person;
            Text = "Владелец: " + person.Name + (person.Number == null ? string.Empty : " (№ " + person.Number + ")");
            lbPerson.Text = string.Join(", ", new[] { person.Name, person.IdentityDocument ?? person.Ogrn, person.Inn == null ? null : "ИНН " + person.Inn, person.Address }
                .Where(x => !string.IsNullOrWhiteSpace(x)));
            ShowSummary();
            foreach (var page in PageTable)
            {
                var made = page.Create(this);
                made.Item1.Dock = DockStyle.Fill;
                var tabPage = new XtraTabPage { Text = page.Caption };
                tabPage.Controls.Add(made.Item1);
                tcPages.TabPages.Add(tabPage);
                _pages.Add(page.Page);
                _viewModels[page.Page] = made.Item2;
            }
        }

        /// <summary>The person of the card.</summary>
        public PersonView Person { get; private set; }

        /// <summary>The pages of the card, in their order.</summary>
        public IList<PersonOperationPage> Pages
        {
            get { return _pages.AsReadOnly(); }
        }

        /// <summary>The page shown.</summary>
        public PersonOperationPage CurrentPage
        {
            get { return _pages[tcPages.SelectedTabPageIndex]; }
        }

        /// <summary>The list view model of a page of the card, null for a page the card does not have.</summary>
        public IAbstractDataViewModel PageViewModel(PersonOperationPage page)
        {
            IAbstractDataViewModel viewModel;
            return _viewModels.TryGetValue(page, out viewModel) ? viewModel : null;
        }

        /// <summary>The summary line's counts (the per-person lists read and change them).</summary>
        public PersonSummuryView GetSummary()
        {
            return _summary;
        }

        /// <summary>Takes the counts and shows them in the summary line.</summary>
        public void SetSummary(PersonSummuryView summary)
        {
            _summary = summary;
            ShowSummary();
        }

        /// <summary>The summary line as shown.</summary>
        public string SummaryText
        {
            get { return lbSummary.Text; }
        }

        private void ShowSummary()
        {
            lbSummary.Text = string.Format(
                "Машин на учете: {0} (с действующим ТО: {1}, сданы знаки: {2}, ТО в этом году: {3}). Временная регистрация: {4} (с действующим ТО: {5}).",
                _summary.Count, _summary.WithCheckup, _summary.WithoutGRZ, _summary.CheckupShownCount, _summary.TempRegistration, _summary.WithCheckupTempRegistration);
        }

        /// <summary>Shows the page asked for: under its alias if the card has it, else the first page.</summary>
        public void ShowPage(PersonOperationPage page)
        {
            PersonOperationPage alias;
            if (!_pages.Contains(page) && PageAliases.TryGetValue(page, out alias))
                page = alias;
            var index = _pages.IndexOf(page);
            tcPages.SelectedTabPageIndex = index < 0 ? 0 : index;
        }

        /// <summary>
        /// Opens the card of the person at the page (ShowPersonCallback's handler): the open card
        /// of the person is brought forward, else a new one is opened as a child of the main window.
        /// </summary>
        public static PersonCardWinForm Open(PersonView person, PersonOperationPage page)
        {
            if (person == null)
            {
                MdiManager.ShowMessage("Владелец не найден.");
                return null;
            }
            var card = OpenCards.FirstOrDefault(x => x.Person.Id == person.Id);
            if (card == null)
            {
                card = new PersonCardWinForm(person) { MdiParent = MdiManager.MainForm };
                card.Show();
            }
            card.ShowPage(page);
            card.Activate();
            return card;
        }

        /// <summary>The person cards open in the main window.</summary>
        public static IEnumerable<PersonCardWinForm> OpenCards
        {
            get
            {
                return MdiManager.MainForm == null
                    ? Enumerable.Empty<PersonCardWinForm>()
                    : MdiManager.MainForm.MdiChildren.OfType<PersonCardWinForm>().Where(x => !x.IsDisposed);
            }
        }
    }
}
