/*
 * Wraps a parameterless action as an ICommand that can always execute and ignores its parameter.
 */
using System;
using System.Windows.Input;

namespace SilentWebsite.ViewModels.Commands
{
    public class SimpleCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        private readonly System.Action executeAction;


        public SimpleCommand(System.Action action)
        {
            this.executeAction = action;
        }


        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // A null action is stored unchecked and fails here.
            this.executeAction();
        }
    }
}
