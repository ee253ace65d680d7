/*
 * Lists the file names of the .repx layouts used to print issued blanks. Unlike the Excel template
 * paths, these carry no subfolder, so each file lies directly in the reporting templates folder.
 * The values are const and compiled into callers, so a renamed layout needs this value changed and
 * the callers rebuilt.
 */
namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Report layouts (XtraReport files) of the blanks printed through the reporting engine: file
    /// names under the reporting templates folder (ReportingHelper.PathReportingTemplates).
    /// </summary>
    public static class ReportingPrintTypeConsts
    {
        public const string PrintSVR = "Свидетельство о регистрации.repx";
        /// <summary>
        /// The check-up certificate prints as two layouts, front and back, each a file of its own;
        /// the group pledge certificate below is split the same way.
        /// </summary>
        public const string PrintTOFront = "Свидетельство о прохождении ТО (лицевая сторона).repx";
        public const string PrintTOBack = "Свидетельство о прохождении ТО (оборотная сторона).repx";
        public const string PrintAggregate = "Свидетельство на номерной агрегат.repx";
        public const string PrintPSM = "Паспорт самоходной машины.repx";
        public const string PrintPSM1 = "Паспорт самоходной машины - позиция 1.repx";
        public const string PrintPSM2 = "Паспорт самоходной машины - позиция 2.repx";
        public const string PrintPSM3 = "Паспорт самоходной машины - позиция 3.repx";
        public const string PrintPSM4 = "Паспорт самоходной машины - позиция 4.repx";
        public const string PrintPSM5 = "Паспорт самоходной машины - позиция 5.repx";
        public const string PrintPSM6 = "Паспорт самоходной машины - позиция 6.repx";
        public const string PrintMortgageeOneCar = "Свидетельство о залоге на одну машину.repx";
        public const string PrintMortgageeMoreCarFront = "Свидетельство о залоге на группу машин (лицевая сторона).repx";
        public const string PrintMortgageeMoreCarBack = "Свидетельство о залоге на группу машин (оборотная сторона).repx";
        public const string PrintTransit = "Знак транзит.repx";
    }
}
