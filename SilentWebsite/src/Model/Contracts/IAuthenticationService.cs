/*
 * Sign-in and sign-out return nothing; the outcome comes back by raising StatusChanged.
 */
namespace SilentWebsite.Model.Contracts
{
    using System;

    public interface IAuthenticationService
    {
        event EventHandler<AuthenticationEventArgs> StatusChanged;
        void SignIn(string username, string password);
        void SignOut();
    }

}
