/*
 * Shows one blank of a SpecialDocumentViewModel in a single row and passes the user's actions
 * back. The check box writes HasSpecialDocument, and the three buttons run the view model's
 * commands. RefreshFromViewModel alone copies the view model into the controls. It runs when the
 * view model is set, after each command and on every PropertyChanged, which is marshalled to the
 * UI thread. Setting ViewModel moves the PropertyChanged subscription, and disposing clears it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Input;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A blank (special document) issued by an operation, shown from its SpecialDocumentViewModel:
    /// the caption, a check box whether the blank is issued, the blank's subtype, series and
    /// number, and the buttons that run the view model's print, delete and refresh commands. The
    /// Hide* flags leave parts out; the Show* flags make the buttons small.
    /// </summary>
    public class IssuedSpecialDocumentControl : UserControl
    {
        private readonly Label _label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Margin = new Padding(0, 3, 3, 0), Height = 21 };
        private readonly CheckBox _check = new CheckBox { AutoSize = false, Width = 18, Height = 21, Margin = new Padding(0, 3, 3, 0) };
        /// <summary>
        /// The blank's fields are only shown: they are read-only and skipped by Tab.
        /// </summary>
        private readonly TextBox _subtype = new TextBox { ReadOnly = true, Width = 90, TabStop = false };
        private readonly TextBox _serie = new TextBox { ReadOnly = true, Width = 50, TabStop = false };
        private readonly TextBox _number = new TextBox { ReadOnly = true, Width = 70, TabStop = false };
        private readonly Button _print = new Button { Height = 23 };
        private readonly Button _delete = new Button { Height = 23 };
        private readonly Button _refresh = new Button { Text = "Обновить", Width = 75, Height = 23 };
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        private SpecialDocumentViewModel _viewModel;
        private bool _showSmallPrintButton;
        private bool _showSmallDeleteButton;
        /// <summary>
        /// True while RefreshFromViewModel sets the controls, so the CheckedChanged that the
        /// refresh raises is not taken as a user edit.
        /// </summary>
        private bool _refreshing;

        public IssuedSpecialDocumentControl()
        {
            // The flow panel lays these out left to right in this order, and hidden ones take no
            // space.
            _panel.Controls.AddRange(new Control[] { _label, _check, _subtype, _serie, _number, _print, _delete, _refresh });
            Controls.Add(_panel);
            _toolTip.SetToolTip(_print, "Печать");
            _toolTip.SetToolTip(_delete, "Удалить");
            // Running the setters gives the print and delete buttons the captions and widths that
            // the field initializers leave out. LabelWidth 0 hides the caption until a width is
            // set.
            ShowSmallPrintButton = false;
            ShowSmallDeleteButton = false;
            LabelWidth = 0;
            _check.CheckedChanged += (s, e) =>
            {
                // Ignores changes made by the refresh and changes made with no view model bound.
                if (!_refreshing && _viewModel != null)
                    _viewModel.HasSpecialDocument = _check.Checked;
            };
            // With no view model the command is null, so Run only refreshes, which empties the
            // controls.
            _print.Click += (s, e) => Run(_viewModel?.PrintCommand);
            _delete.Click += (s, e) => Run(_viewModel?.DeleteCommand);
            _refresh.Click += (s, e) => Run(_viewModel?.RefreshCommand);
        }

        /// <summary>The caption before the check box.</summary>
        public string Label
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        /// <summary>Width of the caption; 0 leaves it out.</summary>
        public int LabelWidth
        {
            get { return _label.Width; }
            set
            {
                _label.Width = value;
                _label.Visible = value > 0;
            }
        }

        public bool HideSubtype
        {
            get { return !_subtype.Visible; }
            set { _subtype.Visible = !value; }
        }

        public bool HideSerieAndNumberSpecialDocument
        {
            get { return !_serie.Visible; }
            // One flag hides both series and number, and the getter reads only the series.
            set { _serie.Visible = _number.Visible = !value; }
        }

        public bool HidePrintButton
        {
            get { return !_print.Visible; }
            set { _print.Visible = !value; }
        }

        public bool HideDeleteButton
        {
            get { return !_delete.Visible; }
            set { _delete.Visible = !value; }
        }

        public bool HideRefreshButton
        {
            get { return !_refresh.Visible; }
            set { _refresh.Visible = !value; }
        }

        /// <summary>A narrow print button with a sign instead of its caption.</summary>
        public bool ShowSmallPrintButton
        {
            get { return _showSmallPrintButton; }
            set
            {
                _showSmallPrintButton = value;
                _print.Text = value ? "П" : "Печать";
                _print.Width = value ? 24 : 75;
            }
        }

        /// <summary>A narrow delete button with a sign instead of its caption.</summary>
        public bool ShowSmallDeleteButton
        {
            get { return _showSmallDeleteButton; }
            set
            {
                _showSmallDeleteButton = value;
                _delete.Text = value ? "\u00d7" : "Удалить";
                _delete.Width = value ? 24 : 75;
            }
        }

        [Bindable(true)]
        public SpecialDocumentViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                // Assigning the same view model again does nothing, so the handler is never
                // subscribed twice.
                if (_viewModel == value) return;
                if (_viewModel != null)
                    _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
                _viewModel = value;
                if (_viewModel != null)
                    _viewModel.PropertyChanged += OnViewModelPropertyChanged;
                // This also runs for null, which empties the controls and disables the panel.
                RefreshFromViewModel();
            }
        }

        public void SetSpecialDocumentNumberControlWidth(int width)
        {
            _number.Width = width;
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // PropertyChanged may be raised on another thread. In that case the refresh is queued
            // to the control's thread with BeginInvoke instead of running in place.
            if (InvokeRequired)
                BeginInvoke(new Action(RefreshFromViewModel));
            else
                RefreshFromViewModel();
        }

        private void Run(ICommand command)
        {
            // A command that cannot run is skipped without notice. The refresh runs either way,
            // because a command may change HasSpecialDocument, the document or what the other
            // commands allow.
            if (command != null && command.CanExecute(null))
                command.Execute(null);
            RefreshFromViewModel();
        }

        private void RefreshFromViewModel()
        {
            _refreshing = true;
            try
            {
                // Series and number come from SpecialDocument only while HasSpecialDocument is
                // true. Otherwise they show empty, even if a document is still attached.
                var document = _viewModel?.HasSpecialDocument == true ? _viewModel.SpecialDocument : null;
                _check.Checked = _viewModel?.HasSpecialDocument == true;
                _subtype.Text = _viewModel?.Subtype?.Name ?? "";
                _serie.Text = document?.Serie ?? "";
                // The number is padded to six digits with zeros, so 4217 shows as 004217; a longer
                // number shows in full.
                _number.Text = document?.Number == null ? "" : document.Number.Value.ToString("000000");
                // Disabling the panel disables every control in it, so the button states below
                // matter only while the view model is enabled.
                _panel.Enabled = _viewModel != null && _viewModel.IsEnabled;
                // Each button follows its command's CanExecute, and a missing command disables the
                // button.
                _print.Enabled = _viewModel?.PrintCommand?.CanExecute(null) == true;
                _delete.Enabled = _viewModel?.DeleteCommand?.CanExecute(null) == true;
                _refresh.Enabled = _viewModel?.RefreshCommand?.CanExecute(null) == true;
            }
            finally
            {
                // Reset in finally, so an exception from a view model getter does not leave the
                // check box cut off from the view model.
                _refreshing = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Going through the setter unsubscribes from PropertyChanged, so a longer-lived
                // view model neither keeps this control alive nor calls it after disposal.
                ViewModel = null;
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
