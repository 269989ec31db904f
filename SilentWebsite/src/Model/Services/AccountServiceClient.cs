/*
 * Sends create, update and delete requests for a Web.User to the shared ServicesUnitOfWork entity
 * context, and reports the results through one Completed event, so a listener must track which
 * call it made.
 */
using System;
using SilentWebsite.Model.Contracts;

namespace SilentWebsite.Model.Services
{
    /// <summary>
    /// Each operation raises Completed once the context callback runs: with the operation's status,
    /// or Failed when the operation has an error.
    /// </summary>
    public class AccountServiceClient: IAccountService
    {
        #region Events
        public event EventHandler<ActionEventArg> Completed;

        protected virtual void OnCompleted(ActionEventArg e)
        {
            // With no subscriber, the result is dropped.
            if (Completed != null)
                Completed(this, e);
        } 
        #endregion

        public void CreateAccount(Web.User user)
        {
            // The status depends only on x.Error, so a listener learns that an operation failed
            // but gets no error detail.
            ServicesUnitOfWork.Current.Entity.CreateAccount(user, (x) =>
                this.OnCompleted(new ActionEventArg() { Status = x.Error == null ? Status.Created : Status.Failed }), true);
        }

        public void UpdateAccount(Web.User user)
        {
            ServicesUnitOfWork.Current.Entity.UpdateAccount(user, (x) =>
                this.OnCompleted(new ActionEventArg() { Status = x.Error == null ? Status.Updated : Status.Failed }), true);
        }

        public void DeleteAccount(Web.User user)
        {
            ServicesUnitOfWork.Current.Entity.DeleteAccount(user, (x) =>
                this.OnCompleted(new ActionEventArg() { Status = x.Error == null ? Status.Deleted : Status.Failed }), true);
        }
    }
}
