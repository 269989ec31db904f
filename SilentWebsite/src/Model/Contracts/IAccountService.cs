/*
 * Account create, update and delete calls return nothing; callers learn each outcome from the
 * Completed event.
 */
namespace SilentWebsite.Model.Contracts
{
    using System;
    using SilentWebsite.Web;

    public interface IAccountService
    {
        event EventHandler<ActionEventArg> Completed;
        void CreateAccount(User user);
        void UpdateAccount(User user);
        void DeleteAccount(User user);
    }
}
