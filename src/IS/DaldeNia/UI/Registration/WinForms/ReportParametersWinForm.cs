/*
 * Collects the parameters for one report and prints it. The constructor loads the lookups from one
 * unit of work, shows the defaults of a fresh ReportParameters in the editors, and hides every
 * panel the report does not ask for. Each editor's change handler writes its value straight into
 * Parameters, so Parameters always holds what is on screen. Print checks only the fields the
 * report asks for, then hands Parameters to Report.Print. The print button closes the window only
 * if Print succeeded.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The parameter window shared by the reports of the "Отчеты" menu: it shows only the fields
    /// that the chosen report asks for, and "Сформировать" prints the report with their values.
    /// The inspectorate can be changed (or cleared for all) only in the head office.
    /// </summary>
    public partial class ReportParametersWinForm : AbstractWinForm
    {
        public ReportParametersWinForm(CarReport report)
        {
            InitializeComponent();
            Report = report;
            Text = report.Caption;
            Parameters = new ReportParameters();

            var context = new UnitOfWork();
            var inspectorates = new InspectorateDAO(context).GetAllWithoutZeroInspectorate();
            // The default is the user's own inspectorate; if it is not in the list (the zero
            // inspectorate is excluded), FirstOrDefault leaves it null.
            Parameters.Inspectorate = inspectorates.FirstOrDefault(x => x.Id == Current.Inspectorate_Id);
            leInspectorate.Properties.DataSource = inspectorates;
            leInspectorate.Properties.DisplayMember = "Name";
            leInspectorate.EditValue = Parameters.Inspectorate;
            leInspectorate.Enabled = Current.IsMain;
            lePersonGroup.Properties.DataSource = context.DbSet<PersonGroup>().OrderBy(x => x.Id).ToList();
            lePersonGroup.Properties.DisplayMember = "Name";

            // The editors start from the ReportParameters defaults, so a report printed without
            // touching them uses exactly what is shown.
            deBeginDate.EditValue = Parameters.BeginDate;
            deEndDate.EditValue = Parameters.EndDate;
            deReportDate.EditValue = Parameters.ReportDate;
            // The cast to decimal matches the spin editor, whose handler converts the value back
            // with Convert.ToInt32.
            seYear.EditValue = (decimal)Parameters.Year;

            // Hiding a panel does not clear its value: Parameters still carries the default for
            // fields the report does not ask for.
            pnlInspectorate.Visible = report.Asks(ReportParameterFields.Inspectorate);
            pnlPeriod.Visible = report.Asks(ReportParameterFields.Period);
            pnlReportDate.Visible = report.Asks(ReportParameterFields.ReportDate);
            pnlYear.Visible = report.Asks(ReportParameterFields.Year);
            pnlPersonGroup.Visible = report.Asks(ReportParameterFields.PersonGroup);
            pnlActivityType.Visible = report.Asks(ReportParameterFields.ActivityType);
            pnlOkato.Visible = report.Asks(ReportParameterFields.Okato);
            pnlKch1.Visible = report.Asks(ReportParameterFields.Kch1Options);
        }

        /// <summary>The window as the view that tells the user (a test may answer its messages).</summary>
        private IView View
        {
            get { return this; }
        }

        /// <summary>The report the window asks for.</summary>
        public CarReport Report { get; private set; }

        /// <summary>The values entered (the editors write into them as they change).</summary>
        public ReportParameters Parameters { get; private set; }

        /// <summary>Opens the window as a child of the main window.</summary>
        public void Execute()
        {
            MdiParent = MdiManager.MainForm;
            Show();
        }

        /// <summary>
        /// Prints the report with the values entered; a period whose end comes before its start, or
        /// a missing date the report asks for, is told and nothing is printed.
        /// </summary>
        public bool Print()
        {
            // Both ends are checked for null first, because a lifted comparison with a null
            // operand is false and would let a half-empty period through the next check.
            if (Report.Asks(ReportParameterFields.Period) && (Parameters.BeginDate == null || Parameters.EndDate == null))
            {
                View.ShowMessage("Укажите период.");
                return false;
            }
            // The comparison is strict, so a one-day period (begin equals end) passes; begin 10
            // March with end 1 March is refused.
            if (Report.Asks(ReportParameterFields.Period) && Parameters.EndDate < Parameters.BeginDate)
            {
                View.ShowMessage("Дата окончания периода раньше даты его начала.");
                return false;
            }
            if (Report.Asks(ReportParameterFields.ReportDate) && Parameters.ReportDate == null)
            {
                View.ShowMessage("Укажите дату отчета.");
                return false;
            }
            // The finally block restores the cursor even if Report.Print throws; the exception
            // still propagates, so Print then returns nothing and the window stays open.
            MdiManager.SetWaitCursor();
            try
            {
                Report.Print(Parameters);
            }
            finally
            {
                MdiManager.SetDefaultCursor();
            }
            return true;
        }

        /// <summary>
        /// Turns an editor value into a date with the time cut off, e.g. 5 May 15:30 becomes 5 May
        /// 00:00; null, DBNull or anything else that is not a DateTime gives null.
        /// </summary>
        private static DateTime? AsDate(object value)
        {
            return value is DateTime date ? date.Date : (DateTime?)null;
        }

        private void leInspectorate_EditValueChanged(object sender, EventArgs e)
        {
            Parameters.Inspectorate = leInspectorate.EditValue as Inspectorate;
        }

        private void deBeginDate_EditValueChanged(object sender, EventArgs e)
        {
            Parameters.BeginDate = AsDate(deBeginDate.EditValue);
        }

        private void deEndDate_EditValueChanged(object sender, EventArgs e)
        {
            Parameters.EndDate = AsDate(deEndDate.EditValue);
        }

        private void deReportDate_EditValueChanged(object sender, EventArgs e)
        {
            Parameters.ReportDate = AsDate(deReportDate.EditValue);
        }

        private void seYear_EditValueChanged(object sender, EventArgs e)
        {
            // An emptied spin editor leaves the previous year in Parameters instead of setting it
            // to zero.
            if (seYear.EditValue != null && !(seYear.EditValue is DBNull))
                Parameters.Year = Convert.ToInt32(seYear.EditValue);
        }

        private void lePersonGroup_EditValueChanged(object sender, EventArgs e)
        {
            Parameters.PersonGroup = lePersonGroup.EditValue as PersonGroup;
        }

        private void teActivityType_EditValueChanged(object sender, EventArgs e)
        {
            Parameters.ActivityTypeName = teActivityType.EditValue as string;
        }

        private void teOkato_EditValueChanged(object sender, EventArgs e)
        {
            // A null editor value becomes an empty string, so OkatoCode is never null, and
            // surrounding spaces are dropped.
            Parameters.OkatoCode = (teOkato.EditValue as string ?? string.Empty).Trim();
        }

        private void ceRemoveCommas_CheckedChanged(object sender, EventArgs e)
        {
            Parameters.RemoveCommas = ceRemoveCommas.Checked;
        }

        private void ceIsApk_CheckedChanged(object sender, EventArgs e)
        {
            Parameters.IsApk = ceIsApk.Checked;
        }

        private void ceIsFL_CheckedChanged(object sender, EventArgs e)
        {
            Parameters.IsFL = ceIsFL.Checked;
        }

        private void ceWithDetails_CheckedChanged(object sender, EventArgs e)
        {
            Parameters.WithDetails = ceWithDetails.Checked;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // On a failed check the window stays open with its values, so the user can correct
            // them and try again.
            if (Print())
                Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
