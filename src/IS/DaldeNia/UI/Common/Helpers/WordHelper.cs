using System;
using System.Drawing;
using System.IO;
using Microsoft.Office.Interop.Word;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>
    /// Fills the Word blanks: opens a template in a Word session, puts values into its fields
    /// ({NAME} marks) and table cells, and shows the filled document to the user.
    /// </summary>
    public static class WordHelper
    {
        /// <summary>Whether the program runs as a service without a user: false in this desktop program.</summary>
        public static bool IsService
        {
            get { return false; }
        }

        /// <summary>Starts a Word session, not visible until the document is filled.</summary>
        public static object OpenWorkbook()
        {
            return new Application();
        }

        /// <summary>
        /// A new document from the template (a path relative to the templates folder), in the session
        /// (started here when null); null when the template cannot be opened. newTemplate and visible
        /// are passed on to Word's Documents.Add (a document whose window is not visible is not shown).
        /// </summary>
        public static object GetDoc(string path, ref object app, object newTemplate = null, bool visible = true)
        {
            if (app == null)
            {
                app = OpenWorkbook();
            }
            object template = Path.Combine(ClientOptionManager.TemplatesFolder, path.Replace('\\', Path.DirectorySeparatorChar));
            object asTemplate = newTemplate ?? false, documentType = Type.Missing, isVisible = visible;
            try
            {
                return ((Application)app).Documents.Add(ref template, ref asTemplate, ref documentType, ref isVisible);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Puts the value (null: empty) into every {name} field of the document. With a length (greater
        /// than 0) a longer value is cut to it, unless wrap lets it run on over the field's lines; a font
        /// size (greater than 0) is given to the filled text, -1 keeps the template's.
        /// </summary>
        public static void SetTemplate(this object doc, object app, string name, object value, int length = 0, float fontSize = -1, bool wrap = false)
        {
            string text = value == null ? string.Empty : value.ToString();
            if (length > 0 && !wrap && text.Length > length)
            {
                text = text.Substring(0, length);
            }
            Find find = ((Document)doc).Content.Find;
            if (fontSize > 0)
            {
                find.Replacement.Font.Size = fontSize;
            }
            find.Execute(FindText: "{" + name + "}", Format: fontSize > 0, ReplaceWith: text, Replace: WdReplace.wdReplaceAll);
        }

        /// <summary>
        /// Fills a field of a template kept in the Word 97-2003 format, whose text is filled the same
        /// way: as SetTemplate.
        /// </summary>
        public static void SetTemplateExcel2003Compatibility(object doc, object app, string name, string value, int length = 0, float fontSize = -1, bool wrap = false)
        {
            SetTemplate(doc, app, name, value, length, fontSize, wrap);
        }

        /// <summary>
        /// Shows the blank template (a path relative to the templates folder) unfilled, for filling
        /// by hand; newTemplate is passed on as in GetDoc. A template that cannot be opened shows nothing.
        /// </summary>
        public static void PrintEmptyTemplate(string path, object newTemplate)
        {
            object app = null;
            var doc = GetDoc(path, ref app, newTemplate);
            ReleaseWord(app, doc);
        }

        /// <summary>Writes the value into the cell (table, row and column from 1); a font size greater than 0 is given to it.</summary>
        public static void SetCell(object doc, int table, int row, int column, string value, float fontSize = -1)
        {
            var range = ((Document)doc).Tables[table].Cell(row, column).Range;
            range.Text = value;
            if (fontSize > 0)
            {
                range.Font.Size = fontSize;
            }
        }

        /// <summary>Crosses the cell out: writes "X" into it.</summary>
        public static void SetCellCross(object doc, int table, int row, int column)
        {
            SetCell(doc, table, row, column, "X");
        }

        /// <summary>Adds a row of empty cells to the end of the table (beforeRow passed on to Word's Rows.Add).</summary>
        public static void AddRowTable(object doc, int table, object beforeRow = null)
        {
            ((Document)doc).Tables[table].Rows.Add(beforeRow ?? Type.Missing);
        }

        /// <summary>Removes the table (numbered from 1) from the document.</summary>
        public static void RemoveTable(object doc, int table)
        {
            ((Document)doc).Tables[table].Delete();
        }

        /// <summary>
        /// Removes (delete) or hides the page (from 1) of the session's active document, with the page
        /// break that ends it (the last page: the one before it).
        /// </summary>
        public static void DeleteOrHidePage(object app, int page, bool delete)
        {
            Document document = ((Application)app).ActiveDocument;
            string text = document.Content.Text;
            int start = 0;
            for (int i = 1; i < page; i++)
            {
                start = text.IndexOf('\f', start) + 1;
            }
            int end = text.IndexOf('\f', start);
            var range = end < 0 ? document.Range(Math.Max(start - 1, 0), text.Length) : document.Range(start, end + 1);
            if (delete)
            {
                range.Delete();
            }
            else
            {
                range.Font.Hidden = -1;
            }
        }

        /// <summary>The number of pages of the document.</summary>
        public static int GetPageCount(object doc)
        {
            return ((Document)doc).ComputeStatistics(WdStatistic.wdStatisticPages);
        }

        /// <summary>
        /// The largest font size, from maxSize down to minSize by half points, at which the text in the
        /// font is no wider than width (in points); minSize when none is.
        /// </summary>
        public static float GetFont(string fontName, string text, int width, float maxSize, float minSize)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.PageUnit = GraphicsUnit.Point;
                for (float size = maxSize; size > minSize; size -= 0.5f)
                {
                    using (var font = new System.Drawing.Font(fontName, size))
                    {
                        if (graphics.MeasureString(text, font).Width <= width)
                        {
                            return size;
                        }
                    }
                }
            }
            return minSize;
        }

        /// <summary>
        /// Hands the filled document to the user: the Word session (when there is one) is made visible
        /// with its documents. Nothing else is held to be released.
        /// </summary>
        public static void ReleaseWord(object app, object doc = null)
        {
            var word = app as Application;
            if (word != null)
            {
                word.Visible = true;
            }
        }
    }
}
