/*
 * Gives the start page three commands: page navigation in the frame, opening an external link in
 * the browser, and showing a new About window.
 */
using System;
using System.Windows.Input;
using SilentWebsite.Model;
using SilentWebsite.ViewModels.Commands;
using SilentWebsite.ViewModels.Helpers;
using SilentWebsite.Views.Windows;

namespace SilentWebsite.ViewModels
{
    public class StartPageViewModel : ViewModelBase
    {
        public ICommand NavigateToPage { get; set; }
        public ICommand NavigateToWebsite { get; set; }
        public ICommand ShowAboutWindow { get; set; }

        public StartPageViewModel()
            : base("Start")
        {
            NavigateToPage = new NavigateCommand() { Type = NavigationPageType.SilverlightPage };
            // Here the command parameter names a key in NavigationService.Links.
            NavigateToWebsite = new NavigateCommand() { Type = NavigationPageType.HttpLink };
            ShowAboutWindow = new SimpleCommand(() => new AboutChild().Show());
        }
    }
}
