/*
 * Drives the main shell page. It builds the navigation, sign-in, sign-out and register commands,
 * starts in the signed-out state, hands the page's Frame to NavigationService and listens to the
 * engine's authentication service. Each StatusChanged event stores the user on SilentEngine, moves
 * the frame to the start page or the where-to-start page, and flips the three visibility flags,
 * whose setters raise PropertyChanged so bound views follow. The frame must be registered before
 * any status event arrives, since the handler navigates through it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using SilentWebsite.Model;
using SilentWebsite.Model.Contracts;
using SilentWebsite.ViewModels.Commands;
using SilentWebsite.ViewModels.Helpers;
using SilentWebsite.Views.Windows;

namespace SilentWebsite.ViewModels
{
    public class MainPageViewModel : ViewModelBase
    {
        private bool signedOutVisibility;
        private bool signedInVisibility;
        private bool menuVisibility;
        private string username;


        public ICommand Navigate
        {
            get; set;
        }

        public ICommand NavigateToProfile
        {
            get; set;
        }

        public ICommand Back
        {
            get; set;
        }

        public ICommand SignIn
        {
            get; set;
        }

        public ICommand SignOut
        {
            get; set;
        }

        public ICommand Register
        {
            get; set;
        }


        /// <summary>
        /// Each read builds a new BitmapImage from the relative resource path.
        /// </summary>
        private BitmapImage DefaultAvatar
        {
            get
            {
                return new BitmapImage(new System.Uri("/Resources/user.png", System.UriKind.Relative));
            }
        }

        public ICollection<string> MenuItems
        {
            get;
            set;
        }
        
        public bool MenuVisibility
        {
            get { return menuVisibility; }
            set
            {
                menuVisibility = value;
                OnPropertyChanged("MenuVisibility");
            }
        }
        
        public bool SignedOutVisibility
        {
            get { return signedOutVisibility; }
            set
            {
                signedOutVisibility = value;
                OnPropertyChanged("SignedOutVisibility");
            }
        }
        
        public bool SignedInVisibility
        {
            get { return signedInVisibility; }
            set
            {
                signedInVisibility = value;
                OnPropertyChanged("SignedInVisibility");
            }
        }
        
        public string Username
        {
            get { return username; }
            set
            {
                username = value;
                OnPropertyChanged("Username");
            }
        }

        /// <summary>
        /// Avatar raises no change notification, so bindings only see the value it had when they
        /// read it.
        /// </summary>
        public BitmapImage Avatar
        {
            get;
            set;
        }


        public MainPageViewModel(System.Windows.Controls.Frame frame)
            : base("Main Page")
        {
            Navigate = new NavigateCommand() { Type = NavigationPageType.SilverlightPage };
            // NavigationService upper-cases "profile" to the PROFILE key that SilentEngine
            // registers.
            NavigateToProfile = new SimpleCommand(() => NavigationService.Navigate("profile", NavigationPageType.SilverlightPage));
            Back = new SimpleCommand(NavigationService.Back);
            
            SignIn = new SimpleCommand(() => new SignInChild().Show());
            SignOut = new SimpleCommand(() => SilentEngine.Instance.Authentication.SignOut());
            Register = new SimpleCommand(() => new RegisterChild().Show());

            // These names go through the Navigate command, which upper-cases them to match the
            // page keys; for example, "design" becomes DESIGN.
            MenuItems = new List<string>() { "where to start", "design", "profile", "pages", "settings" };

            // Nobody is signed in yet, so only the controls for signed-out visitors are shown.
            SignedOutVisibility = true;
            SignedInVisibility = false;
            MenuVisibility = false;
            Avatar = DefaultAvatar;
            
            // The page change after a sign-in or sign-out is kept inside the frame's own journal and
            // out of the browser history; Silverlight allows this only before the frame is loaded.
            frame.JournalOwnership = System.Windows.Navigation.JournalOwnership.OwnsJournal;
            NavigationService.Frame = frame;
            // Touching Instance here creates the engine if needed, which fills the page table
            // before any navigation.
            SilentEngine.Instance.Authentication.StatusChanged += AuthenticationOnStatusChanged;
        }

        private void AuthenticationOnStatusChanged(object sender, AuthenticationEventArgs e)
        {
            // A null CurrentUser leaves Username at its previous value, while the engine's
            // CurrentUser is cleared.
            if (e.CurrentUser != null)
                Username = e.CurrentUser.UserName;

            SilentEngine.Instance.CurrentUser = e.CurrentUser;
            
            // The frame owns its journal, so this page change stays out of the browser history.
            NavigationService.Navigate(e.IsSignedIn ? "where to start" : "start", NavigationPageType.SilverlightPage);

            // Signing in shows the menu and the signed-in controls and hides the signed-out ones;
            // signing out does the reverse.
            MenuVisibility = e.IsSignedIn;
            SignedOutVisibility = !e.IsSignedIn;
            SignedInVisibility = e.IsSignedIn;
        }
    }
}
