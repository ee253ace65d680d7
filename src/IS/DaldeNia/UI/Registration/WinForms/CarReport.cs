using System;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// A report of the "Отчеты" menu: its caption, the parameters it asks for in the report
    /// parameter window, and the print that it runs with them.
    /// </summary>
    public class CarReport
    {
        public CarReport(string caption, ReportParameterFields fields, Action<ReportParameters> print)
        {
            Caption = caption;
            Fields = fields;
            Print = print;
        }

        /// <summary>The menu entry's text and the parameter window's title.</summary>
        public string Caption { get; private set; }

        /// <summary>The parameters the report asks for.</summary>
        public ReportParameterFields Fields { get; private set; }

        /// <summary>Prints the report with the values asked.</summary>
        public Action<ReportParameters> Print { get; private set; }

        /// <summary>Whether the report asks for the given parameter.</summary>
        public bool Asks(ReportParameterFields field)
        {
            return (Fields & field) == field;
        }
    }
}
