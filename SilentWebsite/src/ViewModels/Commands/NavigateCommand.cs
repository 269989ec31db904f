/*
 * Navigates by name: the parameter's text is looked up through NavigationService as a frame page
 * or a browser link, as Type chooses.
 */
using System;
using System.Windows.Input;
using SilentWebsite.ViewModels.Helpers;

namespace SilentWebsite.ViewModels.Commands
{
    public class NavigateCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public NavigationPageType Type
        {
            get; set;
        }


        public bool CanExecute(object parameter)
        {
            // A null parameter disables the command, since Execute calls ToString on it.
            return (parameter != null);
        }

        public void Execute(object parameter)
        {
            NavigationService.Navigate(parameter.ToString(), Type);
        }
    }
}
