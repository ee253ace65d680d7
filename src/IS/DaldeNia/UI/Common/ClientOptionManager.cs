using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>
    /// The client's settings, read from the config file's appSettings. The settings that the
    /// program changes are kept in the user settings file beside the program (one "key=value" a
    /// line, written by Save), which goes before the config file.
    /// </summary>
    public static partial class ClientOptionManager
    {
        private static Dictionary<string, string> _userSettings;

        private static string UserSettingsPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user.settings"); }
        }

        /// <summary>The user settings, read from their file at the first use.</summary>
        private static Dictionary<string, string> UserSettings
        {
            get
            {
                if (_userSettings == null)
                {
                    _userSettings = new Dictionary<string, string>();
                    if (File.Exists(UserSettingsPath))
                    {
                        foreach (var line in File.ReadAllLines(UserSettingsPath).Where(x => x.Contains("=")))
                            _userSettings[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                    }
                }
                return _userSettings;
            }
        }

        private static string Setting(string key, string defaultValue)
        {
            string value;
            if (!UserSettings.TryGetValue(key, out value))
                value = ConfigurationManager.AppSettings[key];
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

        /// <summary>Whether the old (before 2014) checkup act templates are left out of the print menus.</summary>
        public static bool HideOldActTOTemplates
        {
            get { return Flag("HideOldActTOTemplates", false); }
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

        /// <summary>The utilization tax is added to the special marks of the PSM (by default it is).</summary>
        public static bool AddUtilizationTaxToSpecialMarks
        {
            get { return Flag("AddUtilizationTaxToSpecialMarks", true); }
            set { UserSettings["AddUtilizationTaxToSpecialMarks"] = value.ToString(); }
        }

        /// <summary>Microsoft Office is 2007 or later (Excel templates .xltx without the 65536 rows limit).</summary>
        public static bool IsMsOfficeVersionEquealOrMore2007
        {
            get { return Flag("IsMsOfficeVersionEquealOrMore2007", true); }
        }
    
        /// <summary>Photocopies (scanned images) of the documents are kept with the operations.</summary>
        public static bool UsePhotocopy
        {
            get { return Flag("UsePhotocopy", true); }
        }

        /// <summary>The autocomplete lists of the editors are kept for each inspector (not shared by the office).</summary>
        public static bool UseAutoCompleteInspector
        {
            get { return Flag("UseAutoCompleteInspector", false); }
        }

        /// <summary>A check-up writes the owner's name into its special marks.</summary>
        public static bool NameToSpecialNotes
        {
            get { return Flag("NameToSpecialNotes", false); }
        }

        /// <summary>A new registration or change issues a laminating bag.</summary>
        public static bool IsIssueLamBag
        {
            get { return Flag("IsIssueLamBag", false); }
        }

        /// <summary>The director's name is printed on the PSM in place of the inspector's.</summary>
        public static bool IsPrintFIODirectorInPSM
        {
            get { return Flag("IsPrintFIODirectorInPSM", false); }
        }

        /// <summary>The director's name is printed on the SVR in place of the inspector's.</summary>
        public static bool IsPrintFIODirectorInSVR
        {
            get { return Flag("IsPrintFIODirectorInSVR", false); }
        }

        /// <summary>The SVR gets the short reason of its issue.</summary>
        public static bool IsShortReasonIssueInPrintSVR
        {
            get { return Flag("IsShortReasonIssueInPrintSVR", false); }
        }

        /// <summary>A new registration fills the gearbox and axle numbers with "Не учитывается".</summary>
        public static bool FillKppAndBridgeNotConsider
        {
            get { return Flag("FillKppAndBridgeNotConsider", false); }
        }

        /// <summary>A registration cannot be saved without the car's issue year.</summary>
        public static bool IsCarIssueYearRequired
        {
            get { return Flag("IsCarIssueYearRequired", false); }
        }

        /// <summary>The leasing notes are written in the old form (the same text in the special notes and the SVR notes).</summary>
        public static bool UseOldLeasingInfo
        {
            get { return Flag("UseOldLeasingInfo", false); }
        }

        /// <summary>The words before the lessee in the leasing notes.</summary>
        public static string SvrNotes
        {
            get { return Setting("SvrNotes", "ЛИЗИНГОПОЛУЧАТЕЛЬ"); }
        }

        /// <summary>The words before the lessor in the leasing notes.</summary>
        public static string SvrNotesLeasingGiver
        {
            get { return Setting("SvrNotesLeasingGiver", "ЛИЗИНГОДАТЕЛЬ"); }
        }

        /// <summary>The last SVR issued ("series number"), offered to the next operation.</summary>
        public static string LastSvr
        {
            get { return Setting("LastSvr", null); }
            set { UserSettings["LastSvr"] = value; }
        }

        /// <summary>The last PSM issued ("series number").</summary>
        public static string LastPsm
        {
            get { return Setting("LastPsm", null); }
            set { UserSettings["LastPsm"] = value; }
        }

        /// <summary>The last plate issued ("series number").</summary>
        public static string LastGrz
        {
            get { return Setting("LastGrz", null); }
            set { UserSettings["LastGrz"] = value; }
        }

        /// <summary>The last check-up coupon issued ("series number").</summary>
        public static string LastCheckup
        {
            get { return Setting("LastCheckup", null); }
            set { UserSettings["LastCheckup"] = value; }
        }

        /// <summary>The number of the next check-up act (none until the first act is saved).</summary>
        public static int? NextCheckupNumber
        {
            get
            {
                int number;
                return int.TryParse(Setting("NextCheckupNumber", null), out number) ? number : (int?)null;
            }
            set { UserSettings["NextCheckupNumber"] = value.HasValue ? value.Value.ToString() : string.Empty; }
        }

        /// <summary>Writes the settings the program changed into the user settings file.</summary>
        public static void Save()
        {
            File.WriteAllLines(UserSettingsPath, UserSettings.Select(x => x.Key + "=" + x.Value));
        }

        /// <summary>The check-up coupon (TD) may be printed.</summary>
        public static bool IsAllowPrintTD
        {
            get { return Flag("IsAllowPrintTD", true); }
        }

        /// <summary>A check-up of a temporarily registered car writes the temporary registration into its special marks.</summary>
        public static bool AddSpecialMarkInTempRegistration
        {
            get { return Flag("AddSpecialMarkInTempRegistration", false); }
        }

        /// <summary>The inspector who performed the check-up is printed on the check-up act.</summary>
        public static bool IsPrintInspectorCheckupDo
        {
            get { return Flag("IsPrintInspectorCheckupDo", false); }
        }
    

        /// <summary>The owner's cars list only their first 100 rows (the rest on request).</summary>
        public static bool IsSelectTopInRegistrationTab
        {
            get { return Flag("IsSelectTopInRegistrationTab", false); }
        }

        /// <summary>After a registration is saved the registration window opens again for the next car.</summary>
        public static bool OpenRegistrationFormAfterRegistration
        {
            get { return Flag("OpenRegistrationFormAfterRegistration", false); }
        }

        /// <summary>A checkup of a car whose last checkup is overdue tells the user so.</summary>
        public static bool MessageOverdueTO
        {
            get { return Flag("MessageOverdueTO", false); }
        }
}
}
