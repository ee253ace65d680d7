using System.Windows.Forms;
using System.Windows.Input;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>The OK and Cancel buttons of an edit window, running its view model's commands.</summary>
    public class EditFormButtonsControl : UserControl
    {
        private readonly Button _ok = new Button { Text = "OK", Width = 75 };
        private readonly Button _cancel = new Button { Text = "Отмена", Width = 75 };
        private readonly FlowLayoutPanel _payments = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Padding = new Padding(4) };
        private IAbstractEditViewModel _viewModel;

        /// <summary>The fee and payment-document commands of an operation's view model (the operation edit base), with their buttons' captions.</summary>
        private static readonly string[][] PaymentCommands =
        {
            new[] { "ShowPaidActionsCommand", "Платежи..." },
            new[] { "SelectPaymentDocumentCommand", "Платёжный документ..." },
            new[] { "AddPaymentDocumentCommand", "Новый платёжный документ" }
        };

        public EditFormButtonsControl()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            panel.Controls.Add(_cancel);
            panel.Controls.Add(_ok);
            Controls.Add(_payments);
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
                // An operation's dialog offers its fees and payment documents at the left (the window's own buttons stand left of OK, which keeps its room).
                if (_payments.Controls.Count == 0)
                {
                    foreach (var command in PaymentCommands)
                    {
                        var property = value.GetType().GetProperty(command[0]);
                        if (property == null) continue;
                        var button = new Button { Text = command[1], AutoSize = true, Enabled = !value.IsReadOnly };
                        button.Click += (s, e) => ((ICommand)property.GetValue(_viewModel)).Execute(null);
                        _payments.Controls.Add(button);
                    }
                }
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
