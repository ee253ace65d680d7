using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The values asked for a report in the report parameter window. At the start: the current
    /// inspectorate, the period from 1 January of this year to today, today as the report date and
    /// this year.
    /// </summary>
    public class ReportParameters
    {
        public ReportParameters()
        {
            BeginDate = new DateTime(DateTime.Today.Year, 1, 1);
            EndDate = DateTime.Today;
            ReportDate = DateTime.Today;
            Year = DateTime.Today.Year;
            OkatoCode = string.Empty;
        }

        /// <summary>The inspectorate the report is made for; null for all inspectorates.</summary>
        public Inspectorate Inspectorate { get; set; }

        /// <summary>The id of the inspectorate, null for all.</summary>
        public long? Inspectorate_Id
        {
            get { return Inspectorate != null ? Inspectorate.Id : (long?)null; }
        }

        public DateTime? BeginDate { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime? ReportDate { get; set; }

        public int Year { get; set; }

        /// <summary>The owner group; null for all groups.</summary>
        public PersonGroup PersonGroup { get; set; }

        /// <summary>The owners' activity type; empty or null for all.</summary>
        public string ActivityTypeName { get; set; }

        /// <summary>The OKTMO code; empty for all.</summary>
        public string OkatoCode { get; set; }

        public bool RemoveCommas { get; set; }

        public bool IsApk { get; set; }

        public bool IsFL { get; set; }

        public bool WithDetails { get; set; }
    }
}
