using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>The settings of the export to the tax service (IMNS).</summary>
    public static partial class ClientOptionManager
    {
        private static int Number(string key, int defaultValue)
        {
            int number;
            return int.TryParse(Setting(key, null), out number) ? number : defaultValue;
        }

        /// <summary>
        /// The tax offices the data is sent to (setting Imnss: "code|subdivision code|name" entries
        /// separated by ";"); by default the region's tax administration (code region + "00").
        /// </summary>
        public static List<Imns> ListImnss
        {
            get
            {
                var setting = Setting("Imnss", null);
                if (setting == null)
                {
                    var code = IS.DaldeNia.Platform.DAL.Common.Current.RegionCode.ToString("00") + "00";
                    setting = code + "||УФНС по региону " + code.Substring(0, 2);
                }
                return setting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                              .Select(x => x.Split('|'))
                              .Select(x => new Imns
                              {
                                  ImnsCode = x[0].Trim(),
                                  ImnsSubdivisionCode = x.Length > 1 && !string.IsNullOrWhiteSpace(x[1]) ? x[1].Trim() : null,
                                  ImnsName = x.Length > 2 ? x[2].Trim() : x[0].Trim()
                              })
                              .ToList();
            }
            set
            {
                UserSettings["Imnss"] = string.Join(";", value.Select(x => x.ImnsCode + "|" + x.ImnsSubdivisionCode + "|" + x.ImnsName));
            }
        }

        /// <summary>The number of the next file sent to the tax service.</summary>
        public static int ImnsFileNumber
        {
            get { return Number("ImnsFileNumber", 1); }
            set { UserSettings["ImnsFileNumber"] = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>The number of the next exchange file with the traffic police.</summary>
        public static int ImnsGIBDDFileNumber
        {
            get { return Number("ImnsGIBDDFileNumber", 1); }
            set { UserSettings["ImnsGIBDDFileNumber"] = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>The folder the files for the tax service are written into (by default the print output folder).</summary>
        public static string PathToExportImns
        {
            get { return Setting("PathToExportImns", Microsoft.Office.PrintOutput.Folder); }
            set { UserSettings["PathToExportImns"] = value; }
        }

        /// <summary>The text files for the tax service are archived.</summary>
        public static bool ArchiveImns
        {
            get { return Flag("ArchiveImns", false); }
            set { UserSettings["ArchiveImns"] = value.ToString(); }
        }

        /// <summary>The XML files for the tax service get a unique id (a GUID) instead of the file number.</summary>
        public static bool UseUniqueFileNumberImns
        {
            get { return Flag("UseUniqueFileNumberImns", false); }
            set { UserSettings["UseUniqueFileNumberImns"] = value.ToString(); }
        }

        /// <summary>Data errors of an XML export are written into a text file beside it instead of stopping it.</summary>
        public static bool LogErrorsImns
        {
            get { return Flag("LogErrorsImns", true); }
            set { UserSettings["LogErrorsImns"] = value.ToString(); }
        }

        /// <summary>The list of the export shows all operations, not only those that changed what the tax service gets.</summary>
        public static bool IsAllOperation
        {
            get { return Flag("IsAllOperation", false); }
            set { UserSettings["IsAllOperation"] = value.ToString(); }
        }

        /// <summary>The plates are sent without spaces.</summary>
        public static bool DeleteSpaceGRZ
        {
            get { return Flag("DeleteSpaceGRZ", false); }
        }

        /// <summary>The text files for the tax service are named by ImnsFileName.</summary>
        public static bool ChangeFns
        {
            get { return Flag("ChangeFns", false); }
        }

        /// <summary>The name of the text files ({НОМЕР} the file number, {ГОД} the last digit of the year).</summary>
        public static string ImnsFileName
        {
            get { return Setting("ImnsFileName", string.Empty); }
        }

        /// <summary>The XML files of the 2016 and 2017 formats are named by ImnsFileName_2016.</summary>
        public static bool ChangeFns2016
        {
            get { return Flag("ChangeFns2016", false); }
        }

        /// <summary>The name of the XML files of the 2016 and 2017 formats.</summary>
        public static string ImnsFileName_2016
        {
            get { return Setting("ImnsFileName_2016", string.Empty); }
        }

        /// <summary>The text files give the mover type of the car.</summary>
        public static bool ImnsMoverType
        {
            get { return Flag("ImnsMoverType", false); }
        }
    }
}
