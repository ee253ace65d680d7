/*
 * Wraps a parameterless action as an ICommand that can always run.
 */
using System;
using System.Windows.Input;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A command that runs the given action; it can always run.</summary>
    public class RelayCommand : ICommand
    {
        private readonly Action _execute;

        public RelayCommand(Action execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            // CanExecute never changes, so handlers are dropped rather than kept.
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// The parameter is ignored, and a null action throws here rather than in the constructor.
        /// </summary>
        public void Execute(object parameter)
        {
            _execute();
        }
    }
}
