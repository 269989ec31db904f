/*
 * Backs the registration window. The form fields bind to plain properties, and Register turns them
 * into a User for the account service, then closes the window and returns to the start page.
 * Cancel only closes the window. GetErrors returns an empty list for every property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;
using SilentWebsite.Model;
using SilentWebsite.ViewModels.Commands;
using SilentWebsite.ViewModels.Helpers;
using SilentWebsite.Views.Windows;
using SilentWebsite.Web;

namespace SilentWebsite.ViewModels.Windows
{
    public class RegisterViewModel : ViewModelBase, INotifyDataErrorInfo
    {
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        private readonly RegisterChild registerWindow;
        private bool hasErrors;
        private ICommand registerCommand;
        private ICommand cancelCommand;
        private string email;
        private string username;
        private string password;
        private string passwordConfirm;
        private string location;
        

        public bool HasErrors
        {
            get { return hasErrors; }
            private set { hasErrors = value; }
        }

        public ICommand Register
        {
            get { return registerCommand; }
            set { registerCommand = value; }
        }

        public ICommand Cancel
        {
            get { return cancelCommand; }
            set { cancelCommand = value; }
        }

        /// <summary>
        /// These properties raise no change notification: the form writes into them, but values set
        /// in code do not reach the view.
        /// </summary>
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string PasswordConfirm
        {
            get { return passwordConfirm; }
            set { passwordConfirm = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }


        public RegisterViewModel(RegisterChild window) 
            : base("Register")
        {
            this.registerWindow = window;
            Register = new SimpleCommand(RegisterUser);
            // Cancel is bound to the Close method of the window passed in, which is also the
            // window that Register closes.
            Cancel = new SimpleCommand(registerWindow.Close);
        }


        /// <summary>
        /// Location goes as the City; Country and FullName go as empty strings and DateOfBirth as
        /// the current time. A PasswordConfirm that differs from Password is refused.
        /// </summary>
        private void RegisterUser()
        {
            // String inequality here is ordinal, and two nulls count as equal. The exception
            // leaves the command before the account call, so the window stays open.
            if (Password != PasswordConfirm)
                throw new ValidationException("The password and its confirmation do not match.");

            var user = new User()
                {
                    UserName = Username,
                    Email = Email,
                    Password = Password,
                    City = Location,
                    Country = string.Empty,
                    DateOfBirth = DateTime.Now,
                    FullName = string.Empty
                };
            
            // The window closes and the start page is shown only if CreateAccount returns without
            // throwing.
            SilentEngine.Instance.Accounts.CreateAccount(user);
            registerWindow.Close();
            NavigationService.Navigate("start", NavigationPageType.SilverlightPage);
        }

        public IEnumerable GetErrors(string propertyName)
        {
            // Returns a new empty list for every property name, including null or empty ones, so
            // bindings show no validation messages.
            return new List<object>();    
        }
    }
}
