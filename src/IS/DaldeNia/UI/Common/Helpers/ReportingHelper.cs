using System.IO;
using DevExpress.XtraReports.UI;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>
    /// The report layouts (XtraReport files) of the blanks printed through the reporting engine, and
    /// their preview.
    /// </summary>
    public static class ReportingHelper
    {
        /// <summary>
        /// The folder of the report layouts, relative to the program's folder: it starts and ends with a
        /// directory separator, so that Application.StartupPath + PathReportingTemplates + file name is
        /// the layout's path.
        /// </summary>
        public static string PathReportingTemplates
        {
            get { return Path.DirectorySeparatorChar + Path.Combine("Templates", "Отчеты") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// Shows the filled report.
        /// </summary>
        public static void ShowPreview(XtraReport report)
        {
            report.ShowPreview();
        }

        /// <summary>
        /// Shows the filled reports in their order (the pages of one blank); a page that could not be
        /// made (null) is left out.
        /// </summary>
        public static void ShowPreview(XtraReport[] reports)
        {
            foreach (XtraReport report in reports)
            {
                if (report != null)
                    report.ShowPreview();
            }
        }
    }
}
