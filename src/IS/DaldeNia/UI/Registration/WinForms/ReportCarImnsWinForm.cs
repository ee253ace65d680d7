/*
 * Shows three lists of one export window, each bound to a collection and a toolbar of
 * ReportCarImnsViewModel: the operations to send, the exchange with the traffic police, and the
 * protocol errors. FillEditors copies the view model's filters and settings into the editors.
 * Editor_Changed writes every later edit back. The _filling flag is shared by both paths, so the
 * change events that one side's writes raise are ignored rather than echoed back. The view model
 * gets this form as its view and calls the interface members at the end to redraw the grids, read
 * rows, take a table of checked errors and show a progress window with lines of text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The export to the tax service (IMNS): the operations of the period to send with their check
    /// marks and the forms T and KND, the text file and the XML files; the exchange file with the
    /// traffic police (GIBDD); the errors of the tax service's protocols (import, corrected, print).
    /// </summary>
    public partial class ReportCarImnsWinForm : AbstractDataWinForm<CarImnsView>, IReportCarImnsView
    {
        /// <summary>
        /// Made in CreateDataViewModel and null before it, which Editor_Changed checks for.
        /// </summary>
        private ReportCarImnsViewModel _viewModel;
        /// <summary>
        /// The progress window now open, or null; VisibleLoadForm closes the old one before opening
        /// another, so at most one is kept.
        /// </summary>
        private LoadWinForm _loadForm;
        /// <summary>
        /// True while editors and view model are being put in step, so the change events raised by
        /// those writes return early in Editor_Changed.
        /// </summary>
        private bool _filling;

        public ReportCarImnsWinForm()
        {
            InitializeComponent();
            // The item's index is what is read from and written to PersonType (0 all, 1 natural, 2
            // legal persons), so reordering these items changes which value is stored.
            cbPersonType.Properties.Items.AddRange(new object[] { "Все", "Физические лица", "Юридические лица" });
            cbPersonTypeGibdd.Properties.Items.AddRange(new object[] { "Все", "Физические лица", "Юридические лица" });
        }

        /// <summary>The view model of the window (made when it opens).</summary>
        public ReportCarImnsViewModel ReportViewModel
        {
            get { return _viewModel; }
        }

        /// <summary>Builds the view model, hands its lists and toolbars to the tabs and lists the three tabs.</summary>
        protected override IAbstractDataViewModel<CarImnsView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            // The view model takes this form as its view, so it can call back the interface
            // members below.
            _viewModel = new ReportCarImnsViewModel(this);
            // The toolbars are built before the bar managers below are given their Bars
            // collections.
            _viewModel.EnsureToolBar();
            gcData.DataCollection = _viewModel.DataCollection;
            gcGibdd.DataCollection = _viewModel.DataCollectionGIBDD;
            gcError.DataCollection = _viewModel.DataCollectionError;
            bmData.BarsCollection = _viewModel.Bars;
            bmGibdd.BarsCollection = _viewModel.BarsGIBDD;
            bmError.BarsCollection = _viewModel.BarsError;
            // The editors are filled before the first three loads, and while _viewModel is already
            // set, so they show the same filters the loads use.
            FillEditors();
            _viewModel.Refresh();
            _viewModel.RefreshCollectionGIBDD();
            _viewModel.RefreshCollectionErrors();
            return _viewModel;
        }

        /// <summary>Shows the view model's filters and settings in the editors.</summary>
        private void FillEditors()
        {
            // Every write below raises a change event; with the flag set, Editor_Changed returns
            // at once instead of writing the same values back.
            _filling = true;
            // One list of inspectorates is shared by the three look-ups, all enabled or disabled
            // together by InspectorateEnabled.
            var inspectorates = _viewModel.InspectorateList.SourceCollection.Cast<Inspectorate>().ToList();
            foreach (var edit in new[] { leInspectorate, leInspectorateGibdd, leInspectorateError })
            {
                edit.Properties.DataSource = inspectorates;
                edit.Properties.DisplayMember = "Name";
                edit.Enabled = _viewModel.InspectorateEnabled;
            }
            // The edit value is the Inspectorate object itself (no value member is set), which is
            // why Editor_Changed casts it back with as.
            leInspectorate.EditValue = _viewModel.Inspectorate;
            leInspectorateGibdd.EditValue = _viewModel.InspectorateGIBDD;
            leInspectorateError.EditValue = _viewModel.InspectorateError;

            var imnss = _viewModel.ImnsList.SourceCollection.Cast<Imns>().ToList();
            foreach (var edit in new[] { leImns, leImnsGibdd })
            {
                edit.Properties.DataSource = imnss;
                edit.Properties.DisplayMember = "ImnsName";
            }
            leImns.EditValue = _viewModel.Imns2005;
            leImnsGibdd.EditValue = _viewModel.ImnsGibdd;

            // Cleared first, so filling again does not add the file types twice.
            cbInformationType.Properties.Items.Clear();
            cbInformationType.Properties.Items.AddRange(_viewModel.FileTypes);
            cbInformationType.EditValue = _viewModel.InformationType;

            deBegin.EditValue = _viewModel.BeginDate;
            deEnd.EditValue = _viewModel.EndDate;
            deBeginGibdd.EditValue = _viewModel.BeginDateGIBDD;
            deEndGibdd.EditValue = _viewModel.EndDateGIBDD;
            deBeginError.EditValue = _viewModel.BeginDateError;
            deEndError.EditValue = _viewModel.EndDateError;
            // SelectedIndex is the position among the three items added in the constructor.
            cbPersonType.SelectedIndex = _viewModel.PersonType;
            cbPersonTypeGibdd.SelectedIndex = _viewModel.PersonTypeGibdd;

            ceIsPowerNotEmpty.Checked = _viewModel.IsPowerNotEmpty;
            ceIsOnlyChangedPower.Checked = _viewModel.IsOnlyChangedPower;
            ceIsOnlyRegistered.Checked = _viewModel.IsOnlyRegistered;
            ceIsAllOperation.Checked = _viewModel.IsAllOperation;
            ceWithStealing.Checked = _viewModel.WithStealing;
            ceCalculateEnginePower.Checked = _viewModel.CalculateEnginePower;
            teCityDistrict.EditValue = _viewModel.CityDistrict;
            teExportPath.EditValue = _viewModel.ExportPath;
            ceArchive.Checked = _viewModel.Archive;
            ceVolume.Checked = _viewModel.Volume;
            ceTrailers.Checked = _viewModel.Trailers;
            ceUseUniqueFileNumber.Checked = _viewModel.UseUniqueFileNumber;
            ceLogErrors.Checked = _viewModel.LogErrors;
            ceIsCorrecting.Checked = _viewModel.IsCorrecting;
            ceIsCorrectingPower.Checked = _viewModel.IsCorrectingPower;

            ceIsPowerNotEmptyGibdd.Checked = _viewModel.IsPowerNotEmptyGibdd;
            ceIsOnlyRegisteredGibdd.Checked = _viewModel.IsOnlyRegisteredGibdd;
            teCityDistrictGibdd.EditValue = _viewModel.CityDistrictGibdd;
            teExportPathGibdd.EditValue = _viewModel.ExportPathGIBDD;

            ceIsAllOperationError.Checked = _viewModel.IsAllOperationError;
            ceWithStealingError.Checked = _viewModel.WithStealingError;
            _filling = false;
        }

        /// <summary>Hands an editor's value to the view model (not while the editors are filled from it).</summary>
        private void Editor_Changed(object sender, EventArgs e)
        {
            // Skips writes while FillEditors runs and before the view model exists, for example
            // events raised during InitializeComponent.
            if (_filling || _viewModel == null)
                return;
            // Set during the write so a change in an editor caused by the view model's setter is
            // ignored. The finally clears it even if a setter throws.
            _filling = true;
            try
            {
                // Dispatches on the sender. The as casts give null for an emptied editor, so
                // clearing a look-up or a date sets the view model's value to null. A person type
                // with no selection (index -1) is raised by Math.Max to 0, the first item.
                if (sender == leInspectorate) _viewModel.Inspectorate = leInspectorate.EditValue as Inspectorate;
                else if (sender == leInspectorateGibdd) _viewModel.InspectorateGIBDD = leInspectorateGibdd.EditValue as Inspectorate;
                else if (sender == leInspectorateError) _viewModel.InspectorateError = leInspectorateError.EditValue as Inspectorate;
                else if (sender == leImns) _viewModel.Imns2005 = leImns.EditValue as Imns;
                else if (sender == leImnsGibdd) _viewModel.ImnsGibdd = leImnsGibdd.EditValue as Imns;
                else if (sender == cbInformationType) _viewModel.InformationType = cbInformationType.EditValue as string;
                else if (sender == deBegin) _viewModel.BeginDate = deBegin.EditValue as DateTime?;
                else if (sender == deEnd) _viewModel.EndDate = deEnd.EditValue as DateTime?;
                else if (sender == deBeginGibdd) _viewModel.BeginDateGIBDD = deBeginGibdd.EditValue as DateTime?;
                else if (sender == deEndGibdd) _viewModel.EndDateGIBDD = deEndGibdd.EditValue as DateTime?;
                else if (sender == deBeginError) _viewModel.BeginDateError = deBeginError.EditValue as DateTime?;
                else if (sender == deEndError) _viewModel.EndDateError = deEndError.EditValue as DateTime?;
                else if (sender == cbPersonType) _viewModel.PersonType = Math.Max(0, cbPersonType.SelectedIndex);
                else if (sender == cbPersonTypeGibdd) _viewModel.PersonTypeGibdd = Math.Max(0, cbPersonTypeGibdd.SelectedIndex);
                else if (sender == ceIsPowerNotEmpty) _viewModel.IsPowerNotEmpty = ceIsPowerNotEmpty.Checked;
                else if (sender == ceIsOnlyChangedPower) _viewModel.IsOnlyChangedPower = ceIsOnlyChangedPower.Checked;
                else if (sender == ceIsOnlyRegistered) _viewModel.IsOnlyRegistered = ceIsOnlyRegistered.Checked;
                else if (sender == ceIsAllOperation) _viewModel.IsAllOperation = ceIsAllOperation.Checked;
                else if (sender == ceWithStealing) _viewModel.WithStealing = ceWithStealing.Checked;
                else if (sender == ceCalculateEnginePower) _viewModel.CalculateEnginePower = ceCalculateEnginePower.Checked;
                else if (sender == teCityDistrict) _viewModel.CityDistrict = teCityDistrict.EditValue as string;
                else if (sender == teExportPath) _viewModel.ExportPath = teExportPath.EditValue as string;
                else if (sender == ceArchive) _viewModel.Archive = ceArchive.Checked;
                else if (sender == ceVolume) _viewModel.Volume = ceVolume.Checked;
                else if (sender == ceTrailers) _viewModel.Trailers = ceTrailers.Checked;
                else if (sender == ceUseUniqueFileNumber) _viewModel.UseUniqueFileNumber = ceUseUniqueFileNumber.Checked;
                else if (sender == ceLogErrors) _viewModel.LogErrors = ceLogErrors.Checked;
                else if (sender == ceIsCorrecting) _viewModel.IsCorrecting = ceIsCorrecting.Checked;
                else if (sender == ceIsCorrectingPower) _viewModel.IsCorrectingPower = ceIsCorrectingPower.Checked;
                else if (sender == ceIsPowerNotEmptyGibdd) _viewModel.IsPowerNotEmptyGibdd = ceIsPowerNotEmptyGibdd.Checked;
                else if (sender == ceIsOnlyRegisteredGibdd) _viewModel.IsOnlyRegisteredGibdd = ceIsOnlyRegisteredGibdd.Checked;
                else if (sender == teCityDistrictGibdd) _viewModel.CityDistrictGibdd = teCityDistrictGibdd.EditValue as string;
                else if (sender == teExportPathGibdd) _viewModel.ExportPathGIBDD = teExportPathGibdd.EditValue as string;
                else if (sender == ceIsAllOperationError) _viewModel.IsAllOperationError = ceIsAllOperationError.Checked;
                else if (sender == ceWithStealingError) _viewModel.WithStealingError = ceWithStealingError.Checked;
            }
            finally
            {
                _filling = false;
            }
        }

        /// <summary>Lists the operations to send of the filters given.</summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            // Reloads with the filters the view model already holds, since Editor_Changed keeps it
            // in step with the editors.
            _viewModel.Refresh();
        }

        /// <summary>Lists the operations of the exchange file with the traffic police.</summary>
        private void btnFindGibdd_Click(object sender, EventArgs e)
        {
            // Reloads the collection, then redraws the grid so it shows the new rows.
            _viewModel.RefreshCollectionGIBDD();
            gcGibdd.RefreshDataSource();
        }

        /// <summary>Lists the operations that came back with errors.</summary>
        private void btnFindError_Click(object sender, EventArgs e)
        {
            _viewModel.RefreshCollectionErrors();
            gcError.RefreshDataSource();
        }

        /// <summary>The export's rows: grey sent, yellow sent with an error not corrected, green corrected.</summary>
        private void gvData_RowStyle(object sender, RowStyleEventArgs e)
        {
            // The cast gives null where the handle has no CarImnsView row, and that row keeps its
            // default look.
            var row = gvData.GetRow(e.RowHandle) as CarImnsView;
            if (row == null)
                return;
            // IsErrorCorrected is tested before IsExported, so a sent row with an error shows
            // yellow or green, not grey. Only a null error state falls through to grey. For
            // example, null with IsExported true gives grey, and null with IsExported false keeps
            // the default colour.
            if (row.IsErrorCorrected == false)
                e.Appearance.BackColor = Color.Yellow;
            else if (row.IsErrorCorrected == true)
                e.Appearance.BackColor = Color.LightGreen;
            else if (row.IsExported)
                e.Appearance.BackColor = Color.LightGray;
        }

        /// <summary>The errors: green corrected, yellow new with the protocol just imported, white not corrected.</summary>
        private void gvError_RowStyle(object sender, RowStyleEventArgs e)
        {
            var row = gvError.GetRow(e.RowHandle) as CarImnsViewError;
            if (row == null)
                return;
            // Corrected is tested first, so a row that is both corrected and newly imported is
            // green. Other rows keep the default colour.
            if (row.IsErrorCorrected == true)
                e.Appearance.BackColor = Color.LightGreen;
            else if (row.IsNewImport)
                e.Appearance.BackColor = Color.Yellow;
        }

        #region IReportCarImnsView

        /// <summary>
        /// This window has no edit form, so the interface gets null.
        /// </summary>
        IExecutableForm<CarImnsView> IDataView<CarImnsView>.EditForm
        {
            get { return null; }
        }

        /// <summary>Shows the check marks changed in the lists.</summary>
        public void UpdateDataTable()
        {
            // All three grids are redrawn, since the view model may change check marks in any of
            // them.
            gcData.RefreshDataSource();
            gcGibdd.RefreshDataSource();
            gcError.RefreshDataSource();
        }

        /// <summary>The rows of the export's list as it shows them (filtered).</summary>
        public List<CarImnsView> VisibleRows
        {
            // Built from the view model's DataCollection in its order. It is a new list, so a
            // caller can change it without changing the collection.
            get { return _viewModel.DataCollection.Cast<CarImnsView>().ToList(); }
        }

        /// <summary>
        /// The checked rows of the errors' list in its shown columns: the first row the columns'
        /// captions, then one row a checked error.
        /// </summary>
        public object[,] GetGridColumns()
        {
            // The shown columns in their on-screen order (VisibleIndex), without the check-mark
            // column itself.
            var columns = gvError.Columns.Cast<GridColumn>().Where(x => x.Visible && x != colErrorIsChecked).OrderBy(x => x.VisibleIndex).ToList();
            // Only errors with the check mark set become rows.
            var rows = _viewModel.DataCollectionError.Cast<CarImnsViewError>().Where(x => x.IsChecked).ToList();
            // One extra row holds the captions. For example, 3 shown columns and 2 checked errors
            // give a 3 by 3 array. With no checked errors, only the caption row is left.
            var values = new object[rows.Count + 1, columns.Count];
            for (int c = 0; c < columns.Count; c++)
            {
                values[0, c] = columns[c].Caption;
                for (int r = 0; r < rows.Count; r++)
                {
                    // The value is read by reflection from the property named by the column's
                    // FieldName. A column with no such public property on CarImnsViewError gets
                    // null through the ?. operator.
                    var value = typeof(CarImnsViewError).GetProperty(columns[c].FieldName)?.GetValue(rows[r], null);
                    // Dates become text as day, month and four-digit year joined by dots, with
                    // leading zeros kept. Other values are stored as they are.
                    values[r + 1, c] = value is DateTime ? ((DateTime)value).ToString("dd.MM.yyyy") : value;
                }
            }
            return values;
        }

        public void VisibleLoadForm(bool visible)
        {
            // Any open window is closed first. Passing false only closes it and clears the field.
            _loadForm?.Close();
            _loadForm = visible ? LoadWinForm.Open() : null;
        }

        public void SetLoadTexttWithNewLine(string text)
        {
            // Does nothing when no progress window is open.
            _loadForm?.AddLine(text);
        }

        #endregion
    }
}
