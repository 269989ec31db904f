/*
 * Signs users in and out against the shared SilentContext and announces each result through
 * StatusChanged. SignIn returns before the server answers, so listeners learn the outcome only
 * from the event.
 */
using System;
using System.Linq;
using SilentWebsite.Model.Contracts;
using SilentWebsite.Web;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using SilentWebsite.Web.Services;

namespace SilentWebsite.Model.Services
{
    public class AuthenticationServiceClient : IAuthenticationService
    {

        #region Events
        public event EventHandler<AuthenticationEventArgs> StatusChanged;

        protected virtual void OnStatusChanged(AuthenticationEventArgs e)
        {
            if (StatusChanged != null)
                StatusChanged(this, e);
        } 
        #endregion

        public void SignIn(string username, string password) 
        {
                ServicesUnitOfWork.Current.Entity.Load<User>
                (
                    ServicesUnitOfWork.Current.Entity.SignInQuery(username, password),
                    (x) =>
                    {
                        // This is the first matching user, or null when the query returns none,
                        // which reports the sign-in as not signed in.
                        var user = x.Entities.FirstOrDefault();
                        this.OnStatusChanged(new AuthenticationEventArgs(user, user != null));
                    },    
                    true
                );
        }

        public void SignOut() 
        {
            // Sign-out makes no server call; it only tells listeners that no user is signed in.
            this.OnStatusChanged(new AuthenticationEventArgs(null, false));
        }
    }
}
