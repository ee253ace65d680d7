using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>The OK and Cancel buttons of an edit window, running its view model's commands.</summary>
    public class EditFormButtonsControl : UserControl
    {
        private readonly Button _ok = new Button { Text = "OK", Width = 90 };
        private readonly Button _cancel = new Button { Text = "Отмена", Width = 90 };
        private IAbstractEditViewModel _viewModel;

        public EditFormButtonsControl()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            panel.Controls.Add(_cancel);
            panel.Controls.Add(_ok);
            Controls.Add(panel);
            _ok.Click += (s, e) =>
            {
                ViewModelBindingSource?.EndEdit();
                _viewModel.SaveAndExitCommand.Execute(null);
            };
            _cancel.Click += (s, e) => _viewModel.CancelCommand.Execute(null);
        }

        /// <summary>The window's binding source of the view model: its pending edit is ended before OK saves.</summary>
        public BindingSource ViewModelBindingSource { get; set; }

        public IAbstractEditViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                _ok.Enabled = value.SaveAndExitCommand.CanExecute(null);
                var form = FindForm();
                if (form != null)
                {
                    form.AcceptButton = _ok;
                    form.CancelButton = _cancel;
                }
            }
        }
    }
}
