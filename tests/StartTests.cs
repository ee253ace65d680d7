/*
 * Checks the program's main window and its designer-built windows without a user. The main form
 * must be an MDI container registered with MdiManager and must carry the expected menus. The
 * report menu must split into drop-downs that each fit the screen and together offer every report
 * caption. Every combo, look-up and date editor on the listed windows must have a drop-down
 * button. Window code runs inside Printing.Run, and the assertions on the collected captions and
 * names run after it returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>
    /// Shares the "Database" collection with the other test classes, so xUnit runs none of them in
    /// parallel with these.
    /// </summary>
    [Collection("Database")]
    public class StartTests
    {
        [Fact]
        public void Start_BuildsMdiMainWindowWithMenu()
        {
            // On the tests' window thread, as every window of the program runs on its one main thread.
            Printing.Run(() =>
            {
                using (var form = Program.CreateMainForm())
                {
                    Assert.True(form.IsMdiContainer);
                    Assert.Same(form, UI.Common.MdiManager.MainForm);
                    // Takes the first top-level item, so "Файл" must stay the leftmost menu for
                    // this check to hold.
                    var file = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First();
                    Assert.Equal("Файл", file.Text);
                    Assert.Contains(file.DropDownItems.OfType<ToolStripMenuItem>(), i => i.Text == "Выход");
                }
            });
        }

        [Fact]
        public void Reports_OnAScreenShorterThanTheirList_EachOpensFromAMenuThatFitsIt()
        {
            // Collects captions from every level of the report menu, so that all reports can be
            // compared at once after the window is gone.
            var captions = new List<string>();
            Printing.Run(() =>
            {
                using (var form = Program.CreateMainForm())
                {
                    form.Show();
                    var menu = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Отчеты");
                    menu.ShowDropDown();
                    int screen = Screen.FromControl(form).WorkingArea.Height;
                    // Walks the chain of "Ещё" sub-menus, checking each level and then moving to
                    // its single "Ещё" item. The loop ends when a level has none, since
                    // SingleOrDefault gives null, and two such items on one level would throw.
                    for (; menu != null; menu = menu.DropDownItems.OfType<ToolStripMenuItem>().SingleOrDefault(i => i.Text == "Ещё"))
                    {
                        // Each level must be at least 1 pixel tall and no taller than the working
                        // area; a 1040-pixel working area accepts a 900-pixel drop-down but not a
                        // 1200-pixel one.
                        Assert.InRange(menu.DropDown.GetPreferredSize(Size.Empty).Height, 1, screen);
                        captions.AddRange(menu.DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text));
                    }
                }
            });
            // The collected captions are the superset: every caption in CarReports.All must appear
            // at some level, and extra items such as "Ещё" are allowed.
            Assert.Subset(new HashSet<string>(captions), new HashSet<string>(CarReports.All.Select(r => r.Caption)));
        }

        /// <summary>The windows whose designers were written for the program, with a drop-down each.</summary>
        private static readonly string[] AddedDesigners =
        {
            "AdministrativeViolationEditWinForm", "CarConstraintRemovalEditWinForm", "CarConstraintRemovalItemEditWinForm", "CarInfoWinForm", "CertificateEditWinForm", "CheckupOtherInspectorateEditWinForm", "CheckupResultForNoteEditWinForm", "CheckupTempRegistrationCarOperationEditWinForm", "MortgageRemovalEditWinForm", "PaymentDocumentEditWinForm", "PersonEditWinForm", "RegisterAggregateDocumentDataWinForm", "RegisterCarDataWinForm", "RegisterCarDeregistrationOperationDataWinForm", "RegisterCarOperationDataWinForm", "RegisterCarTempRegistrationOperationDataWinForm", "RegisterCertificationDataWinForm", "RegisterCheckupOperationDataWinForm", "RegisterCheckupOtherInspectorateDataWinForm", "RegisterLeasingDataWinForm", "RegisterMortgageOperationDataWinForm", "RegisterPsmDataWinForm", "RegisterShownAggregateDocumentDataWinForm", "RegisterSvrDataWinForm", "RegisterTransitIssuanceDataWinForm", "ReportCarImnsWinForm", "SpecialProductionWritingOffForm", "TransitIssuanceEditWinForm"
        };

        [Fact]
        public void DropDowns_OfTheAddedWindows_OpenByTheirButton()
        {
            // Holds "Type.Editor" names, so one failure lists every editor without a button.
            var missing = new List<string>();
            Printing.Run(() =>
            {
                // Only types named in AddedDesigners are created, through their parameterless
                // constructors; a name with no matching type is skipped without a report.
                foreach (var type in typeof(Program).Assembly.GetTypes().Where(t => AddedDesigners.Contains(t.Name)))
                {
                    using (var form = (Form)Activator.CreateInstance(type))
                    {
                        // Each ComboBoxEdit, LookUpEdit or DateEdit found must have at least one
                        // button of kind Combo; otherwise its window-qualified name is listed.
                        missing.AddRange(Editors(form).Where(x => (x is ComboBoxEdit || x is LookUpEdit || x is DateEdit)
                            && !x.Properties.Buttons.Cast<EditorButton>().Any(b => b.Kind == ButtonPredefines.Combo)).Select(x => type.Name + "." + x.Name));
                    }
                }
            });
            Assert.Empty(missing);
        }

        /// <summary>
        /// Depth-first search of the control tree: a ButtonEdit is returned without looking inside
        /// it, any other control is searched through its children, and a control with no children
        /// yields nothing.
        /// </summary>
        private static IEnumerable<ButtonEdit> Editors(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(x => x is ButtonEdit editor ? new[] { editor } : Editors(x));
        }
    }
}
