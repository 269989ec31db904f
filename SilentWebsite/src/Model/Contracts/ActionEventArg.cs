/*
 * Carries the outcome of an asynchronous data operation to Completed handlers: a Status, an
 * optional Message and an untyped Result.
 */
using System;
using SilentWebsite.Web;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using SilentWebsite.Web.Services;

namespace SilentWebsite.Model.Contracts
{
    public class ActionEventArg : EventArgs
    {
        #region Variables
        private Status status;
        private string message;
        private object result; 
        #endregion

        #region Properties
        public Status Status
        {
            get { return status; }
            set { status = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// Typed as object, so handlers must cast it. The data service's load methods put the
        /// loaded entity collection here.
        /// </summary>
        public object Result
        {
            get { return result; }
            set { result = value; }
        } 
        #endregion
    }
}
