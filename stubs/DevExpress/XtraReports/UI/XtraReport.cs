// Stand-in for DevExpress.XtraReports.UI.XtraReport (DevExpress XtraReports, not served here): a layout read
// from a plain UTF-8 text file. A {Name} mark is a report parameter; a line that starts with '|' and holds
// {Column} marks is the detail row, printed once per row of the data (the table DataMember of the DataSet
// DataSource). ShowPreview writes the filled report as a text file into the print output folder.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.XtraReports.Parameters;
using Microsoft.Office;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport
    {
        private static readonly Regex Mark = new Regex(@"\{(\w+)\}");

        private string name;
        private string[] lines;

        public ParameterCollection Parameters { get; } = new ParameterCollection();

        public object DataSource { get; set; }

        public string DataMember { get; set; }

        /// <summary>Reads the layout; its parameters are its distinct marks outside detail rows, in order
        /// (the layout holds no saved state, so loadState changes nothing).</summary>
        public static XtraReport FromFile(string path, bool loadState)
        {
            var report = new XtraReport
            {
                name = Path.GetFileNameWithoutExtension(path),
                lines = File.ReadAllLines(path, Encoding.UTF8)
            };
            foreach (Match mark in report.lines.Where(l => !IsDetail(l)).SelectMany(l => Mark.Matches(l).Cast<Match>()))
            {
                if (report.Parameters.All(p => p.Name != mark.Groups[1].Value))
                    report.Parameters.Add(new Parameter { Name = mark.Groups[1].Value });
            }
            return report;
        }

        /// <summary>Writes the filled report to a new text file in the print output folder.</summary>
        public void ShowPreview()
        {
            File.WriteAllLines(PrintOutput.NewFile(name, ".txt"), Fill(), Encoding.UTF8);
        }

        private static bool IsDetail(string line)
        {
            return line.StartsWith("|") && Mark.IsMatch(line);
        }

        private IEnumerable<string> Fill()
        {
            foreach (string line in lines)
            {
                if (!IsDetail(line))
                {
                    yield return Mark.Replace(line, m => string.Concat(Parameters.First(p => p.Name == m.Groups[1].Value).Value));
                }
                else if (DataSource != null)
                {
                    foreach (DataRow row in ((DataSet)DataSource).Tables[DataMember].Rows)
                        yield return Mark.Replace(line, m => string.Concat(row[m.Groups[1].Value]));
                }
            }
        }
    }
}
