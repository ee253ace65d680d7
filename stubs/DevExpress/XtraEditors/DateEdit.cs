// Stand-in for DevExpress.XtraEditors.DateEdit (DevExpress WinForms, not served here): a ButtonEdit whose
// text is parsed as a date (EditValue a DateTime, or null when emptied) and whose Combo button drops
// down a Windows Forms MonthCalendar to pick one. Dates before Properties.MinValue are refused.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : ButtonEdit
    {
        public DateEdit()
            : base(new RepositoryItemDateEdit())
        {
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        /// <summary>The width of a date with two-digit day, month and time parts, as the editor shows dates.</summary>
        internal override int ContentWidth
        {
            get { return WidthFor(GetDisplayText(new DateTime(2000, 12, 28, 23, 58, 58))); }
        }

        internal override bool FixedContentWidth
        {
            get { return true; }
        }

        internal override DateTime MinDate
        {
            get { return Properties.MinValue; }
        }

        internal override bool TryParseText(string text, bool final, out object value)
        {
            return TryParseDate(text, final, out value);
        }

        internal override Control CreatePopupControl()
        {
            // Mono's MonthCalendar leaves out the days when its font is small, so it gets a larger one.
            var calendar = new MonthCalendar
            {
                MaxSelectionCount = 1,
                Font = new Font(Font.FontFamily, Math.Max(Font.SizeInPoints, 12f))
            };
            calendar.Disposed += (sender, e) => calendar.Font.Dispose();
            if (Properties.MinValue > calendar.MinDate)
            {
                calendar.MinDate = Properties.MinValue;
            }
            DateTime current = EditValue is DateTime date ? date : DateTime.Today;
            if (current >= calendar.MinDate && current <= calendar.MaxDate)
            {
                calendar.SetDate(current);
            }
            calendar.DateSelected += (sender, e) => PickValue(e.Start.Date);
            calendar.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    PickValue(calendar.SelectionStart.Date);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    ClosePopup();
                }
            };
            return calendar;
        }
    }
}
