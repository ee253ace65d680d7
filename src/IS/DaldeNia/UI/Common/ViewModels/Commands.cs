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

        public MyCommand(Action execute, bool isEnabled)
        {
            _execute = execute;
            _isEnabled = isEnabled;
        }

        public string Caption { get; set; }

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
