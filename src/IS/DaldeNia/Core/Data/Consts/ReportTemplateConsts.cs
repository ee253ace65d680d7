/*
 * Holds the relative paths of the Excel templates that the register and report builders open,
 * grouped by the subfolder they sit in. Each value is a verbatim string, so the backslash is a
 * literal folder separator and the path is joined to the templates folder exactly as written. The
 * members are const, so their values are compiled into every caller, and a changed path takes
 * effect only after those callers are rebuilt. A template renamed or moved on disk needs the
 * matching value changed here, spelled exactly, Cyrillic letters included.
 */
namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Excel templates of the reports and registers, opened through ExcelHelper.GetXlc: paths of
    /// template files relative to the templates folder. The code takes the extension of some of
    /// them (Path.GetExtension), so every value carries one.
    /// </summary>
    public static class ReportTemplateConsts
    {
        // Registers (journals)
        public const string RegisterSvr = @"Реестры\Реестр выдачи свидетельств о регистрации.xlt";
        public const string RegisterPsm = @"Реестры\Реестр выдачи паспортов самоходных машин.xlt";
        public const string RegisterAggregateDocument = @"Реестры\Реестр выдачи свидетельств на номерные агрегаты.xlt";
        public const string RegisterShownAggregateDocument = @"Реестры\Реестр предъявленных документов на номерные агрегаты.xlt";
        public const string RegisterGRZ = @"Реестры\Реестр выдачи государственных регистрационных знаков.xlt";
        public const string RegisterGetByGRZ = @"Реестры\Реестр изъятых ГРЗ.xlt";
        public const string ReissuedGRZ = @"Реестры\Реестр перевыданных ГРЗ.xlt";
        public const string RegisterCheckup = @"Реестры\Реестр проведенных ТО.xlt";
        public const string RegisterCertification = @"Реестры\Реестр удостоверений тракториста-машиниста.xlt";
        public const string RegisterLeasing = @"Реестры\Реестр лизинга.xlt";
        public const string RegisterMortgage = @"Реестры\Реестр залогов.xlt";
        public const string RegisterTempRegistration = @"Реестры\Реестр временной регистрации.xlt";
        public const string RegisterTransit = @"Реестры\Реестр выдачи знаков транзит.xlt";
        public const string RegisterRectal = @"Реестры\Реестр сверки.xlt";
        public const string RegisterImns = @"Реестры\Реестр сведений для налоговой инспекции.xlt";
        /// <summary>The registration book for Excel 2007 and later (more than 65536 rows).</summary>
        public const string RegistrationBook = @"Реестры\Книга регистрации.xltx";
        /// <summary>The registration book for Excel before 2007.</summary>
        public const string RegistrationBookDefault = @"Реестры\Книга регистрации.xlt";
        /// <summary>
        /// Pairs with the next constant as RegistrationBook pairs with RegistrationBookDefault: the
        /// same file name, .xltx here and .xlt below. The choice between the two therefore follows
        /// the same Excel-version split, and both files have to be present for either branch to
        /// open.
        /// </summary>
        public const string RegistrationBookWithIssueYear = @"Реестры\Книга регистрации с годом выпуска.xltx";
        public const string RegistrationBookDefaultWithIssueYear = @"Реестры\Книга регистрации с годом выпуска.xlt";

        // Reports on registered machines
        public const string ReportCarByOwner = @"Машины\Отчет о машинах по владельцам.xlt";
        public const string ReportCarByOwnerOnInspection = @"Машины\Техника по инспекции.xlt";
        public const string ReportCarByGroupOwner = @"Машины\Отчет о машинах по группам владельцев.xlt";
        public const string ReportCarByInspectorateAndGroupOwner = @"Машины\Отчет о машинах по группам владельцев по инспекциям.xlt";
        /// <summary>
        /// Each …Detailed constant names its own template file beside the short one, so a report
        /// offering both layouts needs both files in the folder.
        /// </summary>
        public const string ReportCarByInspectorateAndGroupOwnerDetailed = @"Машины\Отчет о машинах по группам владельцев по инспекциям подробный.xlt";
        public const string ReportCarByAddress = @"Машины\Отчет о машинах по адресам.xlt";
        public const string ReportCarByAddressDetailed = @"Машины\Отчет о машинах по адресам подробный.xlt";
        public const string ReportCarByInspectorate = @"Машины\Отчет о машинах по инспекциям.xlt";
        public const string ReportCarByInspectorateDetailed = @"Машины\Отчет о машинах по инспекциям подробный.xlt";
        public const string ReportCarByPeriod = @"Машины\Отчет о машинах за период.xlt";
        public const string ReportCarByPeriodDetailed = @"Машины\Отчет о машинах за период подробный.xlt";
        public const string ReportCarByOkato_Physical = @"Машины\Отчет по наличию техники у частных владельцев по ОКТМО.xlt";
        public const string ReportCarByOkatoWithFailedCheckup = @"Машины\Отчет по технике без ТО по ОКТМО.xlt";
        public const string ReportCarMark = @"Машины\Отчет по маркам машин.xlt";
        public const string ReportCarName = @"Машины\Отчет по наименованиям машин.xlt";
        public const string ReportCarRegistrationDiagram = @"Машины\Диаграмма регистрации машин.xlt";
        public const string ReportCarDeregistrationDiagram = @"Машины\Диаграмма снятия с учета машин.xlt";
        public const string ReportTransportTax = @"Машины\Отчет для расчета транспортного налога.xlt";
        public const string KND1114009 = @"Машины\Сведения о самоходных машинах КНД 1114009.xlt";
        public const string FormT = @"Машины\Форма Т.xlt";
        /// <summary>
        /// One of the few templates in .xltx format and, unlike the registration books, it has no
        /// .xlt twin. Code that reads the extension gets .xltx here rather than .xlt.
        /// </summary>
        public const string SupervisionCar = @"Машины\Выгрузка поднадзорной техники.xltx";

        // Reports on technical inspections
        public const string ReportCheckup = @"Машины\Отчет о проведенных ТО.xlt";
        public const string ReportIssuedCheckup = @"Машины\Отчет о выданных свидетельствах о прохождении ТО.xlt";
        public const string ReportCheckupByOwnerByYear = @"Машины\Отчет о проведении ТО по владельцам за год.xlt";
        public const string ReportCarCheckupDiagram = @"Машины\Диаграмма прохождения ТО.xlt";
        public const string ReportPlatChechup = @"Машины\План проведения ТО.xlt";
        public const string ReportPlatChechupMoscow = @"Машины\План проведения ТО (Москва).xlt";
        public const string ReportKCH1 = @"Машины\Форма КЧ-1.xlt";
        /// <summary>
        /// The new form and its detailed variant are separate files kept beside ReportKCH1, not
        /// replacements of it; all three constants stand side by side.
        /// </summary>
        public const string ReportKCH1New = @"Машины\Форма КЧ-1 (новая).xlt";
        public const string ReportKCH1NewDetailed = @"Машины\Форма КЧ-1 (новая) подробная.xlt";
        public const string ReportKCH1ConsolidatedVar2 = @"Машины\Сводный отчет о ТО вариант 2.xlt";

        // Consolidated work reports
        public const string ConsolidationReportShort = @"Машины\Отчет о проделанной работе краткий.xlt";
        public const string ConsolidationReportMedium = @"Машины\Отчет о проделанной работе.xlt";
        public const string ConsolidationReportMedium48 = @"Машины\Отчет о проделанной работе (Липецкая область).xlt";
        public const string ConsolidationReportMO = @"Машины\Отчет о проделанной работе (Московская область).xlt";
        public const string ConsolidationReportKHMAO = @"Машины\Отчет о проделанной работе ХМАО.xlt";
        public const string ConsolidationReportJNAO = @"Машины\Отчет о проделанной работе ЯНАО.xlt";
        /// <summary>
        /// Goes with the Yaroslavl reference material whose rows ReferenceMaterialView holds,
        /// though it is listed among the consolidated reports.
        /// </summary>
        public const string ReferenceMaterialYaroslavl = @"Машины\Справочный материал о работе инспекции (Ярославская область).xlt";
    }
}
