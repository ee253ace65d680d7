/*
 * Builds the program's MDI main window: a menu of fixed entries, list windows, registers and
 * reports, plus a status strip. Every menu click builds a new window from a factory, so nothing is
 * cached between clicks. The reports menu is filled from CarReports.All. Each time that menu
 * opens, FitToScreen measures the room below the menu bar and moves overflowing entries into
 * nested "Ещё" submenus. The menu strip and the progress bar are exposed as public properties so
 * that other code can reach them once the constructor has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.UI.Registration.WinForms.Car;
using IS.DaldeNia.UI.Registration.WinForms.CarConstraint;
using IS.DaldeNia.UI.Registration.WinForms.EquipmentCertification;

namespace IS.DaldeNia.UI.Registration
{
    /// <summary>
    /// The program's main window: an MDI parent with the menu that opens the module's lists,
    /// registers and reports, and a status line with the progress bar of MdiManager.
    /// </summary>
    public class MainWinForm : Form
    {
        /// <summary>
        /// Set as MainMenuStrip further down, which is the strip WinForms uses for the MDI window's
        /// menu.
        /// </summary>
        public MenuStrip MainMenu { get; }
        /// <summary>
        /// Starts hidden with a range of 0 to 100. No code here ever sets its value or shows it;
        /// that is left to the code that holds this property.
        /// </summary>
        public ToolStripProgressBar ProgressBar { get; }

        public MainWinForm()
        {
            Text = "Регистрация самоходных машин";
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
            Width = 1024;
            Height = 700;

            MainMenu = new MenuStrip();
            var file = new ToolStripMenuItem("Файл");
            file.DropDownItems.Add(new ToolStripMenuItem("Выход", null, (s, e) => Close()));
            MainMenu.Items.Add(file);

            // Each click builds a new owners list in Edit mode, the same way AddDataForm does for
            // the other entries.
            var persons = new ToolStripMenuItem("Владельцы", null, (s, e) => new PersonDataWinForm().Execute(DataFormExecuteType.Edit));
            MainMenu.Items.Add(persons);

            var dictionaries = new ToolStripMenuItem("Справочники");
            AddDataForm(dictionaries, "Типы техники и налоговые ставки", () => new CarTypeDataWinForm());
            AddDataForm(dictionaries, "Виды оборудования", () => new EquipmentTypeDataWinForm());
            AddDataForm(dictionaries, "Результаты ТО для отметок", () => new CheckupResultForNoteDataWinForm());
            AddDataForm(dictionaries, "Причины внесения изменений", () => new CarChangeReasonDataWinForm());
            AddDataForm(dictionaries, "Причины снятия с учета", () => new DeregistrationReasonDataWinForm());
            AddDataForm(dictionaries, "Виды документов на право собственности", () => new OwnershipDocumentTypeDataWinForm());
            AddDataForm(dictionaries, "Виды документов на агрегат", () => new AggregateDocumentTypeDataWinForm());
            AddDataForm(dictionaries, "Особые отметки", () => new CarSpecialNoteDataWinForm());
            AddDataForm(dictionaries, "Лизинговые компании", () => new LeasingCompanyDataWinForm());
            AddDataForm(dictionaries, "Залогодержатели", () => new MortgageCompanyDataWinForm());
            AddDataForm(dictionaries, "Владельцы для временной регистрации", () => new TempRegistrationOwnerDataWinForm());
            AddDataForm(dictionaries, "Типы ограничений", () => new CarConstraintTypeDataWinForm());
            MainMenu.Items.Add(dictionaries);

            var registers = new ToolStripMenuItem("Реестры");
            AddDataForm(registers, "Реестр машин", () => new RegisterCarDataWinForm());
            AddDataForm(registers, "Реестр выданных ПСМ", () => new RegisterPsmDataWinForm());
            AddDataForm(registers, "Реестр выданных свидетельств о регистрации", () => new RegisterSvrDataWinForm());
            AddDataForm(registers, "Реестр выданных документов на номерные агрегаты", () => new RegisterAggregateDocumentDataWinForm());
            AddDataForm(registers, "Реестр предъявленных документов на номерные агрегаты", () => new RegisterShownAggregateDocumentDataWinForm());
            AddDataForm(registers, "Реестр изъятых ГРЗ", () => new RegisterGetByGZRDataWinFrom());
            AddDataForm(registers, "Реестр операций с самоходными машинами", () => new RegisterCarOperationDataWinForm());
            AddDataForm(registers, "Реестр снятых с учёта самоходных машин", () => new RegisterCarDeregistrationOperationDataWinForm());
            AddDataForm(registers, "Книга регистрации", () => new RegisterCarJournalDataWinForm());
            AddDataForm(registers, "Реестр аттестации оборудования", () => new RegisterCertificationDataWinForm());
            AddDataForm(registers, "Реестр временной регистрации", () => new RegisterCarTempRegistrationOperationDataWinForm());
            AddDataForm(registers, "Реестр техосмотров и талонов", () => new RegisterCheckupOperationDataWinForm());
            AddDataForm(registers, "Реестр проверок техники других инспекций", () => new RegisterCheckupOtherInspectorateDataWinForm());
            AddDataForm(registers, "Реестр залогов", () => new RegisterMortgageOperationDataWinForm());
            AddDataForm(registers, "Реестр учета лизинга", () => new RegisterLeasingDataWinForm());
            AddDataForm(registers, "Реестр выдачи транзитных номеров", () => new RegisterTransitIssuanceDataWinForm());
            MainMenu.Items.Add(registers);
            // Runs once per main window, after the registers menu is built, and adds no menu entry
            // here.
            CarHistoryViewDataWinForm.Register();

            var reports = new ToolStripMenuItem("Отчеты");
            AddDataForm(reports, "Выгрузка сведений для налоговой инспекции", () => new ReportCarImnsWinForm());
            AddDataForm(reports, "Выгрузка сведений для военкомата", () => new ReportCarRectalWinForm());
            reports.DropDownItems.Add(new ToolStripSeparator());
            foreach (var report in CarReports.All)
            {
                // The copy gives each click handler its own report. With C# 5 and later the
                // foreach variable is already per iteration, so the copy matters only for older
                // compilers.
                var entry = report;
                reports.DropDownItems.Add(new ToolStripMenuItem(entry.Caption, null, (s, e) => new ReportParametersWinForm(entry).Execute()));
            }
            // The room is recomputed on every opening, because the window may have moved to
            // another screen. It is the working area's bottom minus the screen Y of the menu bar's
            // lower edge. For example, a working area whose bottom is at 1040 and a bar whose
            // lower edge is at 60 leave 980 pixels.
            reports.DropDownOpening += (s, e) => FitToScreen(reports, Screen.FromControl(this).WorkingArea.Bottom
                - MainMenu.PointToScreen(new Point(0, MainMenu.Height)).Y);
            MainMenu.Items.Add(reports);
            MainMenuStrip = MainMenu;

            var status = new StatusStrip();
            ProgressBar = new ToolStripProgressBar { Visible = false, Minimum = 0, Maximum = 100 };
            status.Items.Add(ProgressBar);

            Controls.Add(status);
            Controls.Add(MainMenu);
        }

        /// <summary>
        /// Mono's drop-down menus neither scroll nor show scroll arrows: the entries of a menu taller
        /// than its room move, from the last, into its submenu "Ещё", which in turn gets the screen's height.
        /// </summary>
        private void FitToScreen(ToolStripMenuItem menu, int room)
        {
            // GetPreferredSize with an empty size gives the drop-down's full natural height. When
            // that height already fits, the menu is left as it is, so later openings of a menu
            // that was fitted before change nothing.
            if (menu.DropDown.GetPreferredSize(Size.Empty).Height <= room)
            {
                return;
            }
            var more = new ToolStripMenuItem("Ещё");
            menu.DropDownItems.Add(more);
            // Inserting an item into the submenu's collection takes it out of this menu, so Count
            // falls on every pass. The item at Count - 2 is the last one before "Ещё". The loop
            // stops once the menu fits or only "Ещё" and one entry remain.
            while (menu.DropDownItems.Count > 2 && menu.DropDown.GetPreferredSize(Size.Empty).Height > room)
            {
                // Each moved item goes in at index 0, so the submenu keeps the original order. For
                // example, with entries 1 to 30 and room for 20, entry 30 moves first, then 29
                // goes in ahead of it, and so on. The submenu ends up holding the last entries in
                // order.
                more.DropDownItems.Insert(0, menu.DropDownItems[menu.DropDownItems.Count - 2]);
            }
            // The submenu gets the whole working-area height, and the same rule nests a further
            // "Ещё" inside it if it is still too tall.
            FitToScreen(more, Screen.FromControl(this).WorkingArea.Height);
        }

        /// <summary>A menu entry that opens a list window as a child of the main window.</summary>
        private static void AddDataForm<T>(ToolStripMenuItem menu, string caption, Func<AbstractDataWinForm<T>> create)
        {
            // create runs on every click, so each click opens a new window in Edit mode.
            menu.DropDownItems.Add(new ToolStripMenuItem(caption, null, (s, e) => create().Execute(DataFormExecuteType.Edit)));
        }
    }
}
