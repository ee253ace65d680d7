/*
 * Each menu entry pairs a caption, the parameter fields the parameter window must ask for, and an
 * action that receives the filled ReportParameters. Most actions pass the parameters straight to a
 * CarReportManager print method along with TemplatesType. A few helpers below load their own data
 * first, through a new UnitOfWork with a DAO or a query, before printing. One helper builds a
 * DevExpress report directly. Shared helpers fill in missing dates, fall back to the current
 * inspectorate for names, and show any error text that a print method returns through an out
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModel.Registration;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The reports of CarReportManager that the "Отчеты" menu offers, in its order: each asks its
    /// parameters in the report parameter window and prints with the client's templates type
    /// (ClientOptionManager.TemplatesType); where a report takes names, those of the inspectorate
    /// chosen (the current one when all are chosen) and of the signed-in inspector.
    /// </summary>
    public static class CarReports
    {
        /// <summary>
        /// The two flag sets most entries use. OnDate asks for an inspectorate and one report date,
        /// and InPeriod asks for an inspectorate and a date range. Entries that need more combine
        /// them with further flags, such as InPeriod | Okato.
        /// </summary>
        private const ReportParameterFields OnDate = ReportParameterFields.Inspectorate | ReportParameterFields.ReportDate;
        private const ReportParameterFields InPeriod = ReportParameterFields.Inspectorate | ReportParameterFields.Period;

        /// <summary>The templates of the consolidated KCH-1 report that CarReportManager.PrintReportKCH1Consolidated takes.</summary>
        private const string Kch1ConsolidatedTemplate = @"Машины\Сводный отчет о ТО.xlt";
        /// <summary>
        /// Consolidated is given one of these two templates, while variant 2 calls its own method
        /// and takes no template argument.
        /// </summary>
        private const string Kch1ConsolidatedVar3Template = @"Машины\Сводный отчет о ТО вариант 3.xlt";

        /// <summary>The layout of the KCH-1 declaration (built-in report).</summary>
        public const string DeclarationTemplate = "Декларация КЧ-1.repx";

        /// <summary>The reports of the menu, in its order.</summary>
        public static IList<CarReport> All { get; } = new List<CarReport>
        {
            new CarReport("Проведенные техосмотры", InPeriod,
                p => CarReportManager.PrintCheckup(p.Inspectorate_Id, p.BeginDate, p.EndDate, TemplatesType, Name(p))),
            new CarReport("Машины по владельцам", OnDate,
                p => CarReportManager.PrintReportCarByOwner(p.Inspectorate_Id, p.ReportDate, TemplatesType, Name(p))),
            new CarReport("Машины по владельцам и инспекциям", OnDate,
                p => CarReportManager.PrintReportCarByOwnerOnInspection(p.Inspectorate_Id, p.ReportDate, TemplatesType, Name(p))),

            new CarReport("Отчет КЧ-1", InPeriod,
                p => CarReportManager.PrintReportKCH1(p.Inspectorate_Id, p.BeginDate, p.EndDate, TemplatesType)),
            new CarReport("Отчет КЧ-1 (новая форма)", InPeriod,
                p => CarReportManager.PrintReportKCH1New(p.Inspectorate_Id, p.BeginDate, p.EndDate, TemplatesType)),
            new CarReport("Отчет КЧ-1 (новая форма, подробный)", InPeriod,
                p => CarReportManager.PrintReportKCH1NewDetailed(p.Inspectorate_Id, p.BeginDate, p.EndDate, TemplatesType, Name(p),
                    Current.Region != null ? Current.Region.Name : null)),
            new CarReport("Сводный отчет о ТО (КЧ-1)", ReportParameterFields.Period | ReportParameterFields.Kch1Options,
                p => Consolidated(p, Kch1ConsolidatedTemplate)),
            new CarReport("Сводный отчет о ТО (КЧ-1), вариант 2", ReportParameterFields.Period,
                p =>
                {
                    string file, error;
                    // The dates go through as entered and may be null, without the Begin/End
                    // defaults.
                    CarReportManager.PrintReportKCH1ConsolidatedVar2(p.BeginDate, p.EndDate, TemplatesType, out file, out error);
                    // Nothing is shown when the print method returns no error text.
                    ShowError(error);
                }),
            new CarReport("Сводный отчет о ТО (КЧ-1), вариант 3", ReportParameterFields.Period | ReportParameterFields.Kch1Options,
                p => Consolidated(p, Kch1ConsolidatedVar3Template)),
            new CarReport("Декларация КЧ-1", ReportParameterFields.Period | ReportParameterFields.Kch1Options, PrintDeclaration),

            new CarReport("Сводный отчет (краткий)", InPeriod,
                p => CarReportManager.PrintConsolidationReportShort(p.Inspectorate_Id, Begin(p), End(p), TemplatesType, Current.RegionCode)),
            new CarReport("Сводный отчет (средний)", InPeriod,
                p => CarReportManager.PrintConsolidationReportMedium(p.Inspectorate_Id, Begin(p), End(p), TemplatesType, null, Name(p))),
            new CarReport("Сводный отчет по инспекциям (МО)", InPeriod, PrintConsolidationMO),
            new CarReport("Сводный отчет (ХМАО)", InPeriod,
                p => CarReportManager.PrintConsolidationReportKHMAO(p.Inspectorate_Id, Begin(p), End(p), TemplatesType)),
            new CarReport("Сводный отчет (ЯНАО)", InPeriod,
                p => CarReportManager.PrintConsolidationReportJNAO(p.Inspectorate_Id, Begin(p), End(p), TemplatesType, Current.RegionCode)),
            new CarReport("Справочный материал (Ярославская обл.)", InPeriod,
                p =>
                {
                    // The name, boss name and phone come from the chosen inspectorate, or the
                    // current one when all are chosen.
                    var inspectorate = p.Inspectorate ?? Current.Inspectorate;
                    // The first argument is the selection exactly as entered, so it is null when
                    // all inspectorates are chosen.
                    CarReportManager.PrintReferenceMaterialYaroslavl(p.Inspectorate, Begin(p), End(p), TemplatesType, inspectorate.Name,
                        Current.Inspector.Post, Current.Inspector.InitialsName, inspectorate.BossName, inspectorate.PhoneNumber);
                }),

            new CarReport("План техосмотров", OnDate,
                p =>
                {
                    // The header details use the same fallback, while the filter is still
                    // p.Inspectorate_Id exactly as entered.
                    var inspectorate = p.Inspectorate ?? Current.Inspectorate;
                    CarReportManager.PrintReportPlanCheckup(p.Inspectorate_Id, p.ReportDate, TemplatesType, inspectorate.Name,
                        inspectorate.Address, inspectorate.PhoneNumber, inspectorate.Fax);
                }),
            new CarReport("План техосмотров (Москва)", OnDate,
                p => CarReportManager.PrintReportPlanCheckupMoscow(
                    new CarReportDAO(new UnitOfWork(false)).ReportPlanCheckup(p.Inspectorate_Id, p.ReportDate), p.ReportDate, TemplatesType)),
            new CarReport("Техосмотры по владельцам за год", ReportParameterFields.Inspectorate | ReportParameterFields.Year | ReportParameterFields.PersonGroup,
                p => CarReportManager.CheckupByOwnerOnYear(p.Inspectorate_Id, p.Year, p.PersonGroup != null ? p.PersonGroup.Id : (long?)null, TemplatesType)),
            new CarReport("Машины с просроченным техосмотром по ОКТМО", InPeriod | ReportParameterFields.Okato,
                p => CarReportManager.PrintReportCarByOkatoWithFailedCheckup(p.Inspectorate_Id, p.BeginDate, p.EndDate, p.OkatoCode ?? string.Empty,
                    p.RemoveCommas, TemplatesType)),

            new CarReport("Машины по группам владельцев", OnDate,
                p => CarReportManager.PrintReportCarByGroupOwner(p.Inspectorate_Id, p.ReportDate, TemplatesType, Name(p))),
            new CarReport("Машины по инспекциям и группам владельцев", OnDate,
                p => CarReportManager.PrintReportCarByInspectorateAndGroupOwner(p.Inspectorate_Id, p.ReportDate, TemplatesType, Name(p))),
            new CarReport("Машины по инспекциям и группам владельцев (подробно)", OnDate,
                p => CarReportManager.PrintReportCarByInspectorateAndGroupOwnerDetailed(p.Inspectorate_Id, p.ReportDate, TemplatesType, Name(p))),
            new CarReport("Машины по инспекциям", OnDate,
                p => CarReportManager.PrintReportCarByInspectorate(p.Inspectorate_Id, p.ReportDate, TemplatesType, Name(p))),
            new CarReport("Машины по инспекциям (подробно)", OnDate,
                p => CarReportManager.PrintReportCarByInspectorateDetailed(p.Inspectorate_Id, p.ReportDate, TemplatesType, Name(p))),
            new CarReport("Машины по адресам", OnDate,
                p => CarReportManager.PrintReportCarByAddress(p.Inspectorate_Id, p.ReportDate, TemplatesType, Name(p))),
            new CarReport("Машины по адресам (подробно)", OnDate,
                p => CarReportManager.PrintReportCarByAddressDetailed(p.Inspectorate_Id, p.ReportDate, TemplatesType, Name(p))),
            new CarReport("Машины за период", InPeriod,
                p => CarReportManager.PrintReportCarByPeriod(p.Inspectorate_Id, p.BeginDate, p.EndDate, TemplatesType, Name(p))),
            new CarReport("Машины за период (подробно)", InPeriod,
                p => CarReportManager.PrintReportCarByPeriodDetailed(p.Inspectorate_Id, p.BeginDate, p.EndDate, TemplatesType, Name(p))),

            new CarReport("Диаграмма регистрации", InPeriod,
                p => CarReportManager.PrintReportCarRegistrationDiagram(p.Inspectorate_Id, Begin(p), End(p), TemplatesType, Name(p))),
            new CarReport("Диаграмма снятия с учета", InPeriod,
                p => CarReportManager.PrintReportCarDeregistrationDiagram(p.Inspectorate_Id, Begin(p), End(p), TemplatesType, Name(p))),
            new CarReport("Диаграмма техосмотров", InPeriod,
                p => CarReportManager.PrintReportCheckupDiagram(p.Inspectorate_Id, Begin(p), End(p), TemplatesType, Name(p))),

            new CarReport("Отчет по маркам", OnDate | ReportParameterFields.PersonGroup | ReportParameterFields.ActivityType,
                p => CarReportManager.PrintMarkReport(p.Inspectorate_Id, p.ReportDate, GroupName(p), p.ActivityTypeName, TemplatesType)),
            new CarReport("Отчет по наименованиям машин", OnDate | ReportParameterFields.PersonGroup | ReportParameterFields.ActivityType,
                p => CarReportManager.PrinCarNameReport(p.Inspectorate_Id, p.ReportDate, GroupName(p), p.ActivityTypeName, TemplatesType)),
            new CarReport("Машины частных владельцев по ОКТМО", OnDate | ReportParameterFields.Okato,
                p => CarReportManager.PrintReportCarByOkato_Physical(p.Inspectorate_Id, p.ReportDate, p.OkatoCode ?? string.Empty, p.RemoveCommas, TemplatesType)),
            new CarReport("Перевыданные номерные знаки", InPeriod,
                p => CarReportManager.PrintReissuedGRZ(p.Inspectorate_Id, Begin(p), End(p), TemplatesType)),
            new CarReport("Машины под надзором", ReportParameterFields.Period,
                p => CarReportManager.ReportSupervisionCar(Begin(p), End(p), TemplatesType)),
            new CarReport("Транспортный налог", InPeriod,
                p => CarReportManager.PrintReportTrantsportTax(p.Inspectorate_Id, Begin(p), End(p), TemplatesType, Name(p))),
            new CarReport("Реестр залогов", InPeriod, PrintRegisterMortgage),
        };

        private static string TemplatesType
        {
            // The option is read anew each time a report runs, so each run uses its current value.
            get { return ClientOptionManager.TemplatesType; }
        }

        /// <summary>The name of the inspectorate chosen, of the current one when all are chosen.</summary>
        private static string Name(ReportParameters p)
        {
            // A null p.Inspectorate means all inspectorates were chosen; the current
            // inspectorate's name is then printed.
            return (p.Inspectorate ?? Current.Inspectorate).Name;
        }

        private static string GroupName(ReportParameters p)
        {
            // Gives null when no person group was chosen.
            return p.PersonGroup != null ? p.PersonGroup.Name : null;
        }

        private static DateTime Begin(ReportParameters p)
        {
            // A missing begin date becomes 1 January of the current year. Any time of day is
            // dropped, so a begin of 10:30 becomes midnight of that day.
            return (p.BeginDate ?? new DateTime(DateTime.Today.Year, 1, 1)).Date;
        }

        private static DateTime End(ReportParameters p)
        {
            // A missing end date becomes today. Because the time is dropped, the result is the
            // start of the last day, and PrintRegisterMortgage adds a day to cover all of that
            // day.
            return (p.EndDate ?? DateTime.Today).Date;
        }

        private static void ShowError(string error)
        {
            // Null or empty text means the print succeeded, and nothing is shown.
            if (!string.IsNullOrEmpty(error))
                MdiManager.ShowMessage(error);
        }

        private static void Consolidated(ReportParameters p, string template)
        {
            string file, error;
            // The raw, possibly null dates and the three Kch1Options flags from the parameter
            // window are passed on. The Begin/End defaults are not applied here.
            CarReportManager.PrintReportKCH1Consolidated(template, p.BeginDate, p.EndDate, p.IsApk, p.IsFL, p.WithDetails, TemplatesType, out file, out error);
            ShowError(error);
        }

        /// <summary>The consolidated report of the inspectorates: the offices (all but the zero one, or the one chosen) with their figures for the period.</summary>
        private static void PrintConsolidationMO(ReportParameters p)
        {
            // Both DAOs share one context, so the office list and the figures are read through the
            // same unit of work.
            var context = new UnitOfWork(false);
            // When one inspectorate is chosen, the list holds only that office. If the choice is
            // the zero inspectorate itself, the list is empty, because that office is excluded
            // beforehand.
            var offices = new InspectorateDAO(context).GetAllWithoutZeroInspectorate()
                .Where(x => p.Inspectorate_Id == null || x.Id == p.Inspectorate_Id).ToList();
            var data = new PaymentReportDAO(context).ReportConsolidatedMedium(p.Inspectorate_Id, Begin(p), End(p), "fnReportMediumCarRegistrationNewOld", null);
            // Begin and End give the same defaulted range that the data query used.
            CarReportManager.PrintConsolidationReportMO(p.Inspectorate_Id, offices, data, Begin(p), End(p), TemplatesType);
        }

        /// <summary>The register of the pledges made in the period by the inspectorate chosen (all when none), by date.</summary>
        private static void PrintRegisterMortgage(ReportParameters p)
        {
            var begin = Begin(p);
            // The day after the last date, used as an exclusive upper bound. With end date D, this
            // gives D+1 at midnight, so an operation at D 23:59 is kept and one at D+1 00:00 is
            // not.
            var end = End(p).AddDays(1);
            // AsNoTracking reads the rows without the context tracking them. Ordering by Id after
            // date keeps operations with the same timestamp in a fixed order. A null
            // Inspectorate_Id leaves the rows of every inspectorate in the list.
            var rows = new UnitOfWork(false).DbSet<MortgageOperationView>().AsNoTracking()
                .Where(x => x.OperationDate >= begin && x.OperationDate < end && (p.Inspectorate_Id == null || x.Inspectorate_Id == p.Inspectorate_Id))
                .OrderBy(x => x.OperationDate).ThenBy(x => x.Id).ToList();
            // The dates passed here are the raw, possibly null values, while the rows were
            // filtered with the defaulted range.
            CarReportManager.PrintRegisterMortgage(p.BeginDate, p.EndDate, TemplatesType, rows, Name(p));
        }

        /// <summary>
        /// The KCH-1 declaration: the figures that CarReportManager.PrepareDeclaration computes from
        /// the consolidated KCH-1 office rows of the period (TempNumber 0), shown in its built-in report.
        /// </summary>
        private static void PrintDeclaration(ReportParameters p)
        {
            // The consolidated data is read with its last flag set to true. Only rows with
            // TempNumber 0 are kept before the declaration figures are computed.
            var declaration = new DeclarationViewModel
            {
                DeclarationKCH1List = new CarReportDAO(new UnitOfWork(false)).ReportKCH1Consolidated(p.BeginDate, p.EndDate, p.IsApk, p.IsFL, true)
                    .Where(x => x.TempNumber == 0).ToList()
            };
            // Gives name/value pairs, which are matched to the report's parameters by name below.
            var rows = CarReportManager.PrepareDeclaration(declaration);
            // The path is plain concatenation with no separator added, so the result depends on
            // the separators that ReportingHelper.PathReportingTemplates carries.
            var report = XtraReport.FromFile(Application.StartupPath + ReportingHelper.PathReportingTemplates + DeclarationTemplate, true);
            // Each date is formatted as text in day.month.year form. A null date formats as an
            // empty string.
            ParameterHelper.GetByName(report.Parameters, "BeginDate").Value = string.Format("{0:dd.MM.yyyy}", p.BeginDate);
            ParameterHelper.GetByName(report.Parameters, "EndDate").Value = string.Format("{0:dd.MM.yyyy}", p.EndDate);
            // A row whose name matches no report parameter is skipped silently. A parameter with
            // no matching row keeps the value set in the layout.
            foreach (var row in rows)
            {
                var parameter = report.Parameters.FirstOrDefault(x => x.Name == row.Name);
                if (parameter != null)
                    parameter.Value = row.Value;
            }
            // The report opens in a preview window, and printing from there is left to the user.
            ReportingHelper.ShowPreview(report);
        }
    }
}
