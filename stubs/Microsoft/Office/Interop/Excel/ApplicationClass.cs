// Stand-in for Microsoft Excel behind Microsoft.Office.Interop.Excel (ApplicationClass, WorkbookClass,
// ChartClass): an Excel session as plain objects. A workbook file is UTF-8 text, one line per row,
// cells separated by TAB; a line "#sheet <name>" starts a sheet and "#chart <name>" adds a chart
// (without any, the file is one sheet "Лист1"). Showing the session (Visible = true) writes each
// sheet of its workbooks as a .tsv file and each chart (title and source data) as a .txt file into
// the output folder; SaveAs and SaveCopyAs write the workbook in the file format at the given name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class ApplicationClass : Application
    {
        private readonly WorkbooksClass workbooks;
        private bool visible;

        public ApplicationClass()
        {
            workbooks = new WorkbooksClass(this);
        }

        public string _Default { get { return "Microsoft Excel"; } }
        public XlReferenceStyle ReferenceStyle { get; set; } = XlReferenceStyle.xlA1;
        public bool DisplayAlerts { get; set; } = true;
        public Workbooks Workbooks { get { return workbooks; } }
        /// <summary>The charts of the workbook opened last.</summary>
        public Sheets Charts { get { return workbooks.Items.Last().Charts; } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (value && !visible)
                    foreach (WorkbookClass book in workbooks.Items)
                        book.Show();
                visible = value;
            }
        }

        public void Quit()
        {
            workbooks.Items.Clear();
        }

        /// <summary>The range copied last, pasted by Worksheet.Paste.</summary>
        internal RangeClass Clipboard { get; set; }

        /// <summary>The range selected last, where Worksheet.Paste puts the copy.</summary>
        internal RangeClass Selection { get; set; }
    }

    public class WorkbooksClass : Workbooks
    {
        private readonly ApplicationClass application;
        internal readonly List<WorkbookClass> Items = new List<WorkbookClass>();

        internal WorkbooksClass(ApplicationClass application)
        {
            this.application = application;
        }

        public Workbook Add(object Template)
        {
            string template = Template as string;
            string name = template == null ? "Книга" : Path.GetFileNameWithoutExtension(template);
            return Opened(new WorkbookClass(application, name + "1", template));
        }

        public Workbook Open(string Filename)
        {
            return Opened(new WorkbookClass(application, Path.GetFileName(Filename), Filename));
        }

        private Workbook Opened(WorkbookClass book)
        {
            Items.Add(book);
            return book;
        }
    }

    public class WorkbookClass : Workbook
    {
        private readonly List<WorksheetClass> sheets = new List<WorksheetClass>();
        private readonly List<ChartClass> charts = new List<ChartClass>();

        internal WorkbookClass(ApplicationClass application, string name, string file)
        {
            Application = application;
            Name = name;
            foreach (string line in file == null ? new string[0] : File.ReadAllLines(file))
            {
                if (line.StartsWith("#sheet "))
                    sheets.Add(new WorksheetClass(this, line.Substring(7).Trim()));
                else if (line.StartsWith("#chart "))
                    charts.Add(new ChartClass(line.Substring(7).Trim()));
                else
                {
                    if (sheets.Count == 0)
                        sheets.Add(new WorksheetClass(this, "Лист1"));
                    sheets.Last().AddRow(line.TrimEnd('\r').Split('\t'));
                }
            }
            if (sheets.Count == 0)
                sheets.Add(new WorksheetClass(this, "Лист1"));
        }

        internal ApplicationClass Application { get; }
        public string Name { get; private set; }
        public Sheets Worksheets { get { return new SheetsClass(sheets); } }
        public Sheets Charts { get { return new SheetsClass(charts); } }

        public void SaveAs(object Filename)
        {
            SaveCopyAs(Filename);
            Name = Path.GetFileName((string)Filename);
        }

        public void SaveCopyAs(object Filename)
        {
            var lines = new List<string>();
            foreach (WorksheetClass sheet in sheets)
            {
                if (sheets.Count > 1)
                    lines.Add("#sheet " + sheet.Name);
                lines.AddRange(sheet.Lines());
            }
            File.WriteAllLines((string)Filename, lines);
        }

        public void Close(object SaveChanges)
        {
            ((WorkbooksClass)Application.Workbooks).Items.Remove(this);
        }

        /// <summary>Writes the sheets and charts into the output folder.</summary>
        internal void Show()
        {
            string name = Path.GetFileNameWithoutExtension(Name);
            foreach (WorksheetClass sheet in sheets)
                File.WriteAllLines(OutputFile(sheets.Count > 1 ? name + " - " + sheet.Name : name, ".tsv"), sheet.Lines());
            foreach (ChartClass chart in charts)
                File.WriteAllLines(OutputFile(name + " - " + chart.Name, ".txt"), chart.Lines());
        }

        /// <summary>NewFile takes what follows a dot for an extension, so the name goes in with its own.</summary>
        private static string OutputFile(string name, string extension)
        {
            return PrintOutput.NewFile(name + extension, extension);
        }
    }

    public class SheetsClass : Sheets
    {
        private readonly IList items;

        internal SheetsClass(IList items)
        {
            this.items = items;
        }

        /// <summary>The sheet at the 1-based position.</summary>
        public object this[object Index] { get { return items[Convert.ToInt32(Index) - 1]; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ChartClass : Chart
    {
        private RangeClass source;

        internal ChartClass(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public ChartTitle ChartTitle { get; } = new ChartTitleClass();

        public void SetSourceData(Range Source)
        {
            source = (RangeClass)Source;
        }

        /// <summary>The title, then the rows of the source data.</summary>
        internal IEnumerable<string> Lines()
        {
            yield return ChartTitle.Caption;
            if (source != null)
                for (int row = source.Top; row <= source.Bottom; row++)
                    yield return string.Join("\t", Enumerable.Range(source.Left, source.Right - source.Left + 1).Select(column => WorksheetClass.Text(source.Sheet.Get(row, column))));
        }
    }

    public class ChartTitleClass : ChartTitle
    {
        public string Caption { get; set; }
    }
}
