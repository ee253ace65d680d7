// Stand-in for Microsoft Word's tables (Microsoft.Office.Interop.Word; Office is not available here), on the
// text of a Document: a table is a run of consecutive lines starting with '|', each line a row, its cells
// separated by '|' and the line ending with '|'; a line break in a cell is kept as Word's in-cell break '\v'. Tables are numbered 1, 2, ... in order of appearance,
// rows and cells from 1.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    public class Tables
    {
        private readonly Document document;

        internal Tables(Document document)
        {
            this.document = document;
        }

        public Table this[int Index]
        {
            get { return new Table(document, Index); }
        }
    }

    public class Table
    {
        private readonly Document document;
        private readonly int index;

        internal Table(Document document, int index)
        {
            this.document = document;
            this.index = index;
        }

        public Rows Rows
        {
            get { return new Rows(this); }
        }

        internal Document Document
        {
            get { return document; }
        }

        /// <summary>The first line (0-based) of the table and its number of rows, found anew in the text.</summary>
        internal void Locate(out int first, out int count)
        {
            string[] lines = document.Lines;
            for (int i = 0, n = 0; i < lines.Length; i++)
            {
                if (lines[i].StartsWith("|") && (i == 0 || !lines[i - 1].StartsWith("|")) && ++n == index)
                {
                    first = i;
                    count = lines.Skip(i).TakeWhile(x => x.StartsWith("|")).Count();
                    return;
                }
            }
            throw new ArgumentOutOfRangeException(nameof(index), index, "Запрашиваемый элемент коллекции не существует.");
        }

        /// <summary>The cell in the row and column; its range is the text between its two '|'.</summary>
        public Cell Cell(int Row, int Column)
        {
            Locate(out int first, out int count);
            if (Row < 1 || Row > count)
            {
                throw new ArgumentOutOfRangeException(nameof(Row), Row, "Запрашиваемый элемент коллекции не существует.");
            }
            string line = document.Lines[first + Row - 1];
            List<int> bars = Enumerable.Range(0, line.Length).Where(x => line[x] == '|').ToList();
            if (Column < 1 || Column >= bars.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(Column), Column, "Запрашиваемый элемент коллекции не существует.");
            }
            int lineStart = document.LineStart(first + Row - 1);
            return new Cell(new Range(document, lineStart + bars[Column - 1] + 1, lineStart + bars[Column]) { InCell = true });
        }

        /// <summary>Removes the table's lines from the document.</summary>
        public void Delete()
        {
            Locate(out int first, out int count);
            int start = document.LineStart(first);
            int end = first + count < document.Lines.Length ? document.LineStart(first + count) : document.Text.Length;
            if (end == document.Text.Length && start > 0)
            {
                start--;
            }
            document.Text = document.Text.Remove(start, end - start);
        }
    }

    public class Rows
    {
        private readonly Table table;

        internal Rows(Table table)
        {
            this.table = table;
        }

        /// <summary>
        /// Adds a row at the end of the table, of the last row's shape (its cells, their widths kept in
        /// spaces) with empty cells. BeforeRow (a row to add before) is passed as missing by the callers.
        /// </summary>
        public void Add(object BeforeRow)
        {
            table.Locate(out int first, out int count);
            Document document = table.Document;
            string last = document.Lines[first + count - 1];
            int end = document.LineStart(first + count - 1) + last.Length;
            document.Text = document.Text.Insert(end, "\n" + Regex.Replace(last, "[^|]", " "));
        }
    }

    public class Cell
    {
        internal Cell(Range range)
        {
            Range = range;
        }

        public Range Range { get; }
    }
}
