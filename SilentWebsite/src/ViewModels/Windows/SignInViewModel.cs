/*
 * Backs the sign-in child window, which creates this view model with itself as argument, so each
 * window has its own instance. The constructor builds two commands: SignIn passes the current
 * UserName and Password to SilentEngine.Instance.Authentication.SignIn and then closes the window,
 * while Cancel only closes it. The INotifyDataErrorInfo members expose an event, a flag and an
 * error lookup that returns an empty list for every property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using SilentWebsite.Views.Windows;
using SilentWebsite.ViewModels.Commands;
using SilentWebsite.Model;

namespace SilentWebsite.ViewModels.Windows
{
    public class SignInViewModel : ViewModelBase, INotifyDataErrorInfo
    {
        /// <summary>
        /// Backing delegate for ErrorsChanged; the explicit add and remove accessors below route
        /// every subscription here.
        /// </summary>
        private EventHandler<DataErrorsChangedEventArgs> errorsChanged;
        
        /// <summary>
        /// The window that both commands close, fixed at construction.
        /// </summary>
        private readonly SignInChild signInWindow;

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            add { this.errorsChanged += value; }
            remove { this.errorsChanged -= value; }
        }

        private bool hasErrors;

        public bool HasErrors
        {
            get { return this.hasErrors; }
            private set { this.hasErrors = value; }
        }
        

        public ICommand SignIn
        {
            get { return this.signInCommand; }
            set { this.signInCommand = value; }
        }


        public ICommand Cancel
        {
            get { return this.cancelCommand; }
            set { this.cancelCommand = value; }
        }

        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        private ICommand signInCommand;
        private ICommand cancelCommand;
        private string userName;
        // Constructor
        public SignInViewModel(SignInChild window)
            : base("Sign In")
        {
            this.signInWindow = window;

            this.SignIn = new SimpleCommand(SignInUser);
            // Binds Close on this particular window instance, so the constructor needs a non-null
            // window; a null one makes this line throw.
            this.Cancel = new SimpleCommand(signInWindow.Close);
        }

        private void SignInUser()
        {
            // Sends whatever the two properties hold when the command runs, which is null for any
            // value never set.
            SilentEngine.Instance.Authentication.SignIn(this.UserName, this.Password);
            this.signInWindow.Close();
        }

        /// <summary>
        /// Returns a new empty list for any property name, including null or empty, so no errors
        /// are ever reported.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            return new List<string>();
        }

        private string password;
    }
}
