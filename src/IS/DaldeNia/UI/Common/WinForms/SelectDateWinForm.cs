using System;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// The period of a per-person printout: the start and end dates (either may be left empty)
    /// and, where asked for, whether every car on the register at the end date is printed. On OK
    /// the window hands its values back through the callbacks the caller set.
    /// </summary>
    public partial class SelectDateWinForm : Form
    {
        public SelectDateWinForm()
        {
            InitializeComponent();
            dateTo.Value = DateTime.Today;
            dateTo.Checked = true;
            dateFrom.Checked = false;
        }

        /// <summary>Called on OK so the caller reads DateFrom.</summary>
        public Action GetDateFromMethod { get; set; }

        /// <summary>Called on OK so the caller reads DateTo.</summary>
        public Action GetDateToMethod { get; set; }

        /// <summary>Called on OK so the caller reads ForAllCarActualyForDate.</summary>
        public Action GetBoolActualyDateMethod { get; set; }

        /// <summary>The start date; null when it is left empty.</summary>
        public DateTime? DateFrom
        {
            get { return dateFrom.Visible && dateFrom.Checked ? dateFrom.Value.Date : (DateTime?)null; }
            set
            {
                dateFrom.Checked = value.HasValue;
                if (value.HasValue)
                    dateFrom.Value = value.Value;
            }
        }

        /// <summary>The end date; null when it is left empty.</summary>
        public DateTime? DateTo
        {
            get { return dateTo.Checked ? dateTo.Value.Date : (DateTime?)null; }
            set
            {
                dateTo.Checked = value.HasValue;
                if (value.HasValue)
                    dateTo.Value = value.Value;
            }
        }

        /// <summary>Whether every car on the register at the end date is printed (not only those the list shows).</summary>
        public bool ForAllCarActualyForDate
        {
            get { return checkActual.Visible && checkActual.Checked; }
            set { checkActual.Checked = value; }
        }

        /// <summary>Whether the "every car on the register at the end date" box is shown.</summary>
        public bool IsVisibleChecked
        {
            get { return checkActual.Visible; }
            set { checkActual.Visible = value; }
        }

        /// <summary>Leaves the start date out (the printout is as of the end date).</summary>
        public void HideDateFrom()
        {
            dateFrom.Visible = false;
            labelFrom.Visible = false;
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            GetDateFromMethod?.Invoke();
            GetDateToMethod?.Invoke();
            GetBoolActualyDateMethod?.Invoke();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
