// Stand-in for Microsoft Word's Document with its ranges, find and replace, paragraphs and inline pictures
// (Microsoft.Office.Interop.Word; Office is not available here). A document is plain text: its template
// file (UTF-8) read whole, paragraphs being lines, '\f' a page break, {NAME} a field to be filled and a run
// of lines starting with '|' a table (see Tables.cs). A range is a stretch of that text. Formatting (fonts,
// spacing) is accepted and changes no text. Shown, the document is written into the output folder as a
// .txt file, the fields left unfilled made empty; a picture put into it is written beside it as a .png file.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        private readonly bool visible;
        private bool shown;

        internal Document(string template, bool visible)
        {
            Name = template == null ? null : Path.GetFileNameWithoutExtension(template);
            Text = template == null ? string.Empty : File.ReadAllText(template).Replace("\r\n", "\n");
            this.visible = visible;
        }

        /// <summary>The whole text, its lines separated by '\n'.</summary>
        internal string Text { get; set; }

        internal string[] Lines
        {
            get { return Text.Split('\n'); }
        }

        /// <summary>The name: that of its template file, without the extension.</summary>
        public string Name { get; }

        public Range Content
        {
            get { return new Range(this, 0, Text.Length); }
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(this); }
        }

        public Tables Tables
        {
            get { return new Tables(this); }
        }

        /// <summary>The range of the text from Start to End (character positions).</summary>
        public Range Range(int Start, int End)
        {
            return new Range(this, Start, End);
        }

        /// <summary>The number of pages: the page breaks plus one.</summary>
        public int ComputeStatistics(WdStatistic Statistic)
        {
            return Text.Count(x => x == '\f') + 1;
        }

        /// <summary>Where the line (0-based) starts in the text.</summary>
        internal int LineStart(int line)
        {
            return Lines.Take(line).Sum(x => x.Length + 1);
        }

        internal void Show()
        {
            if (visible && !shown)
            {
                File.WriteAllText(PrintOutput.NewFile(Name, ".txt"), Regex.Replace(Text, @"\{\w+\}", string.Empty));
                shown = true;
            }
        }
    }

    public class Range
    {
        private readonly Document document;
        private readonly int start;
        private int end;

        internal Range(Document document, int start, int end)
        {
            this.document = document;
            this.start = start;
            this.end = end;
        }

        /// <summary>A table cell's range: a line break in it stays in the cell ('\v') and does not end the row.</summary>
        internal bool InCell { get; set; }

        /// <summary>The text of the range; set, it replaces it ("\r\n" taken as a line break).</summary>
        public string Text
        {
            get { return document.Text.Substring(start, end - start).Replace('\v', '\n'); }
            set
            {
                value = (value ?? string.Empty).Replace("\r\n", "\n");
                if (InCell)
                {
                    value = value.Replace('\n', '\v');
                }
                document.Text = document.Text.Remove(start, end - start).Insert(start, value);
                end = start + value.Length;
            }
        }

        public Font Font { get; } = new Font();

        public Find Find
        {
            get { return new Find(this); }
        }

        public InlineShapes InlineShapes
        {
            get { return new InlineShapes(this); }
        }

        public void Delete()
        {
            Text = string.Empty;
        }

        /// <summary>Replaces the range with what the clipboard holds: a picture, else its text (nothing when it holds neither).</summary>
        public void Paste()
        {
            Image image = Clipboard.ContainsImage() ? Clipboard.GetImage() ?? MonoClipboardImage() : null;
            if (image != null)
            {
                using (image)
                {
                    Text = PictureText(image);
                }
            }
            else
            {
                Text = Clipboard.GetText();
            }
        }

        /// <summary>
        /// A copy of the picture that this program put on the clipboard, read where Mono keeps it: Mono's X11
        /// clipboard tells that it holds the picture (ContainsImage) but gives none back (GetImage is null).
        /// </summary>
        private static Image MonoClipboardImage()
        {
            object clipboard = typeof(Clipboard).Assembly.GetType("System.Windows.Forms.XplatUIX11")?.GetField("Clipboard", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            var image = clipboard?.GetType().GetField("image_source", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(clipboard) as Image;
            return (Image)image?.Clone();
        }

        /// <summary>Writes the picture as a PNG file into the output folder, named after the document; gives the text that names that file.</summary>
        internal string PictureText(Image image)
        {
            string path = PrintOutput.NewFile(document.Name, ".png");
            image.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            return string.Format("[Рисунок {0}]", Path.GetFileName(path));
        }
    }

    public class Find
    {
        private readonly Range range;

        internal Find(Range range)
        {
            this.range = range;
        }

        /// <summary>The formatting of replaced text (used with Format true).</summary>
        public Replacement Replacement { get; } = new Replacement();

        /// <summary>
        /// Whether the range holds FindText (matched regardless of case, as Word's Find does by default);
        /// with Replace wdReplaceAll every occurrence is replaced by ReplaceWith. Format (apply
        /// Replacement's formatting) changes no text.
        /// </summary>
        public bool Execute(object FindText, object Format = null, object ReplaceWith = null, object Replace = null)
        {
            string text = range.Text, find = (string)FindText;
            bool found = text.IndexOf(find, StringComparison.OrdinalIgnoreCase) >= 0;
            if (found && Equals(Replace, WdReplace.wdReplaceAll))
            {
                range.Text = Regex.Replace(text, Regex.Escape(find), ((string)ReplaceWith ?? string.Empty).Replace("$", "$$"), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }
            return found;
        }
    }

    public class Replacement
    {
        public Font Font { get; } = new Font();
    }

    public class Font
    {
        public string Name { get; set; }

        public float Size { get; set; }

        public int Hidden { get; set; }
    }

    public class Paragraphs
    {
        private readonly Document document;

        internal Paragraphs(Document document)
        {
            this.document = document;
        }

        /// <summary>The paragraph (line) by its 1-based number.</summary>
        public Paragraph this[int Index]
        {
            get
            {
                int start = document.LineStart(Index - 1);
                return new Paragraph(new Range(document, start, start + document.Lines[Index - 1].Length));
            }
        }

        /// <summary>Adds an empty paragraph at the end of the document (Range: where; the callers pass none).</summary>
        public Paragraph Add(ref object Range)
        {
            document.Text += "\n";
            return this[document.Lines.Length];
        }
    }

    public class Paragraph
    {
        internal Paragraph(Range range)
        {
            Range = range;
        }

        public Range Range { get; }

        public ParagraphFormat Format { get; } = new ParagraphFormat();
    }

    public class ParagraphFormat
    {
        public float SpaceAfter { get; set; }
    }

    public class InlineShapes
    {
        private readonly Range range;

        internal InlineShapes(Range range)
        {
            this.range = range;
        }

        /// <summary>
        /// Puts the picture from the file at the end of the range, written as a PNG file beside the document
        /// and named in the text; the file is read at once and not needed afterwards. LinkToFile,
        /// SaveWithDocument and Range (where) are passed as missing by the callers.
        /// </summary>
        public void AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            using (var image = Image.FromFile(FileName))
            {
                range.Text += range.PictureText(image);
            }
        }
    }
}
