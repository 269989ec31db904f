using System;
using SilentWebsite.Model.Contracts;

namespace SilentWebsite.Model.Services
{
    /// <summary>
    /// Each operation raises Completed with a fixed status once the context callback runs; the
    /// callback argument is never inspected.
    /// </summary>
    public class AccountServiceClient: IAccountService
    {
        #region Events
        public event EventHandler<ActionEventArg> Completed;

        protected virtual void OnCompleted(ActionEventArg e)
        {
            if (Completed != null)
                Completed(this, e);
        } 
        #endregion

        public void CreateAccount(Web.User user)
        {
            // Created is raised whatever the operation's outcome, because x is ignored.
            ServicesUnitOfWork.Current.Entity.CreateAccount(user, (x) =>
                this.OnCompleted(new ActionEventArg() { Status = Status.Created }), true);
        }

        public void UpdateAccount(Web.User user)
        {
            ServicesUnitOfWork.Current.Entity.UpdateAccount(user, (x) =>
                this.OnCompleted(new ActionEventArg() { Status = Status.Updated }), true);
        }

        public void DeleteAccount(Web.User user)
        {
            ServicesUnitOfWork.Current.Entity.DeleteAccount(user, (x) =>
                this.OnCompleted(new ActionEventArg() { Status = Status.Deleted }), true);
        }
    }
}
