/*
 * A command that runs a given action whenever it is executed. It can always execute, so it never
 * raises CanExecuteChanged.
 */
using System;
using System.Windows.Input;

namespace HolyWing.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;

        public DelegateCommand(Action execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }
    }
}
