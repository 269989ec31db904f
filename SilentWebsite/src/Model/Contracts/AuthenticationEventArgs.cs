/*
 * Reports a change in sign-in state: the user that was found, if any, and whether the session
 * counts as signed in. Both values are fixed by the constructor.
 */
using System;
using SilentWebsite.Web;

namespace SilentWebsite.Model.Contracts
{
    public class AuthenticationEventArgs : EventArgs
    {
        #region Variables
        private User currentUser;
        private bool isSignedIn; 
        #endregion

        #region Properties
        public User CurrentUser
        {
            get { return currentUser; }
            private set { currentUser = value; }
        }
        public bool IsSignedIn
        {
            get
            {
                return isSignedIn;
            }
            private set
            {
                isSignedIn = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The flag is passed separately from the user. The authentication client passes user !=
        /// null on sign-in and (null, false) on sign-out.
        /// </summary>
        public AuthenticationEventArgs(User user, bool isSignedIn)
            : base()
        {
            this.CurrentUser = user;
            this.IsSignedIn = isSignedIn;
        } 
        #endregion
    }
}
