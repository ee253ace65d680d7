using System;
using System.Configuration;
using System.IO;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>
    /// The client's settings, read from the config file's appSettings.
    /// </summary>
    public static class ClientOptionManager
    {
        private static string Setting(string key, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrWhiteSpace(value) ? defaultValue : value;
        }

        private static bool Flag(string key, bool defaultValue)
        {
            return bool.Parse(Setting(key, defaultValue.ToString()));
        }

        /// <summary>Blank templates: "0" built-in reports, "1" Microsoft Office, "2" OpenOffice.</summary>
        public static string TemplatesType
        {
            get { return Setting("TemplatesType", "1"); }
        }

        /// <summary>The folder of the blank templates (setting TemplatesFolder, relative to the program's folder).</summary>
        public static string TemplatesFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting("TemplatesFolder", "Templates")); }
        }

        /// <summary>Addresses on the blanks are written without commas.</summary>
        public static bool RemoveCommas
        {
            get { return Flag("RemoveCommas", false); }
        }

        /// <summary>The PSM gets the date of the operation instead of the registration date.</summary>
        public static bool IsPrintChangeDateInPsm
        {
            get { return Flag("IsPrintChangeDateInPsm", false); }
        }

        /// <summary>The utilization tax is added to the special marks of the PSM.</summary>
        public static bool AddUtilizationTaxToSpecialMarks
        {
            get { return Flag("AddUtilizationTaxToSpecialMarks", false); }
        }

        /// <summary>Microsoft Office is 2007 or later (Excel templates .xltx without the 65536 rows limit).</summary>
        public static bool IsMsOfficeVersionEquealOrMore2007
        {
            get { return Flag("IsMsOfficeVersionEquealOrMore2007", true); }
        }
    }
}
