using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using Microsoft.Office.Interop.Excel;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A tag found in a template sheet, with its cell.</summary>
    public class TagCell
    {
        public string Tag { get; set; }
        public TagType TagType { get; set; }
        public int Row { get; set; }
        public int Column { get; set; }

        /// <summary>A tag ending in "&gt;&gt;" takes its value one character per form box, every second column.</summary>
        public bool Long
        {
            get { return Tag.EndsWith(">>"); }
        }
    }

    /// <summary>
    /// The tags of a template block and the cells they stand in: values are written at a tag's
    /// place in the Worksheet, moved down by the line shift (the block's first row).
    /// </summary>
    public class TagCellList
    {
        private readonly List<TagCell> constantTags = new List<TagCell>();
        private int lineShift = 1;

        public TagCellList(Worksheet worksheet)
        {
            Worksheet = worksheet;
            TagList = new List<TagCell>();
        }

        /// <summary>The sheet the values are written to.</summary>
        public Worksheet Worksheet { get; set; }

        /// <summary>The variable tags, filled by the caller from the properties of a row.</summary>
        public List<TagCell> TagList { get; private set; }

        /// <summary>
        /// Collects the tags of the Worksheet above the end tag: the constant tags "&lt;#name&gt;",
        /// written by WriteAtTagFromList, and the variable tags that start with the prefix
        /// ("&lt;F#Property#&gt;"). Variable tags of another kind ("&lt;X#" with another X) are
        /// cleared, so they do not show in the filled blocks.
        /// </summary>
        public void FillTagList(string endTag, string variablePrefix)
        {
            foreach (Range cell in Worksheet.UsedRange)
            {
                string text = Convert.ToString(cell.Value2);
                if (text == endTag)
                    break;
                if (text.StartsWith("<#") && text.EndsWith(">"))
                    constantTags.Add(new TagCell { Tag = text, Row = cell.Row, Column = cell.Column });
                else if (text.StartsWith(variablePrefix) && text.EndsWith(">"))
                    TagList.Add(new TagCell { Tag = text, TagType = TagType.Variable, Row = cell.Row, Column = cell.Column });
                else if (text.StartsWith("<") && text.IndexOf('#') == 2 && text.EndsWith(">"))
                    cell.Value2 = null;
            }
        }

        /// <summary>Sets the row of the Worksheet where the block's first row is.</summary>
        public void SetLineShift(int shift)
        {
            lineShift = shift;
        }

        /// <summary>Writes the value at the place of the constant tag in the current block.</summary>
        public void WriteAtTagFromList(string tag, string value)
        {
            foreach (TagCell tagCell in constantTags.FindAll(x => x.Tag == tag))
                if (tagCell.Long)
                    ExcelHelper.WriteByCells(Worksheet, lineShift - 1 + tagCell.Row, tagCell.Column, value, 2);
                else
                    Worksheet.Cells[lineShift - 1 + tagCell.Row, tagCell.Column] = value;
        }
    }
}
