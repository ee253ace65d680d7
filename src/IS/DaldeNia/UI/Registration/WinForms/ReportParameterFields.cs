using System;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>The parameters that a report asks for in the report parameter window.</summary>
    [Flags]
    public enum ReportParameterFields
    {
        /// <summary>No parameter.</summary>
        None = 0,

        /// <summary>The inspectorate (empty: all inspectorates).</summary>
        Inspectorate = 1,

        /// <summary>The period: its first and last day.</summary>
        Period = 2,

        /// <summary>The date the report is made on.</summary>
        ReportDate = 4,

        /// <summary>The year.</summary>
        Year = 8,

        /// <summary>The owner group (empty: all groups).</summary>
        PersonGroup = 16,

        /// <summary>The owners' activity type (empty: all).</summary>
        ActivityType = 32,

        /// <summary>The OKTMO code (empty: all) and whether commas are removed from the addresses.</summary>
        Okato = 64,

        /// <summary>The options of the consolidated KCH-1 reports: agro-industrial owners, physical persons, details.</summary>
        Kch1Options = 128
    }
}
