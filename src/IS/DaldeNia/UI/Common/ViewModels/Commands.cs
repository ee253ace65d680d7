using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A toolbar or button command of a view model.</summary>
    public class MyCommand : ICommand
    {
        private readonly Action _execute;
        private bool _isEnabled;
        private bool _isVisible = true;

        public MyCommand(Action execute, bool isEnabled)
        {
            _execute = execute;
            _isEnabled = isEnabled;
        }

        public string Caption { get; set; }

        /// <summary>The large (32 px) picture of the command's bar item; null for none.</summary>
        public System.Drawing.Image LargeGlyph { get; set; }

        /// <summary>The small (16 px) picture of the command's bar item; null for none.</summary>
        public System.Drawing.Image SmallGlyph { get; set; }

        /// <summary>Whether the command's bar item is shown (a hidden command stays in its bar).</summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Raised when IsVisible changes.</summary>
        public event EventHandler VisibleChanged;

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _isEnabled;
        }

        public void Execute(object parameter)
        {
            if (_isEnabled && _execute != null)
                _execute();
        }
    }

    /// <summary>A group of commands shown as one drop-down item.</summary>
    public class MyGroupCommand : MyCommand
    {
        public MyGroupCommand()
            : base(null, true)
        {
        }

        public ObservableCollection<ICommand> Commands { get; } = new ObservableCollection<ICommand>();
    }

    /// <summary>One toolbar of a view model: its commands in order.</summary>
    public class BarModel
    {
        public ObservableCollection<ICommand> Commands { get; } = new ObservableCollection<ICommand>();
    }
}
