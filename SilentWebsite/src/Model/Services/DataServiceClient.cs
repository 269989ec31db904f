/*
 * Wraps project and control operations on the shared SilentContext. Each method starts an
 * asynchronous call and reports through the single Completed event when it finishes. Because every
 * operation shares that event, a subscriber tells them apart by Status. GetProjects and
 * GetControls both report Completed, so those two differ only by the entity type in Result.
 */
using System;
using System.ServiceModel.DomainServices.Client;
using SilentWebsite.Model.Contracts;
using SilentWebsite.Web;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using SilentWebsite.Web.Services;

namespace SilentWebsite.Model.Services
{
    public class DataServiceClient : IDataService
    {
        #region Events
        public event EventHandler<ActionEventArg> Completed;

        /// <summary>
        /// Checked for null because raising an event with no subscribers would throw.
        /// </summary>
        protected virtual void OnCompleted(ActionEventArg e)
        {
            if (Completed != null)
                Completed(this, e);
        } 
        #endregion

        public void AddProject(Project project)
        {
            // The status is fixed per method, or Failed when the operation has an error.
            ServicesUnitOfWork.Current.Entity.AddProject(project,
                (x) => this.OnCompleted(new ActionEventArg() { Status = x.Error == null ? Status.Created : Status.Failed }), true);
        }

        public void UpdateProject(Project project)
        {
            ServicesUnitOfWork.Current.Entity.UpdateProject(project, 
                (x) => this.OnCompleted(new ActionEventArg() { Status = x.Error == null ? Status.Updated : Status.Failed }), true);
        }

        public void DeleteProject(Project project)
        {
            ServicesUnitOfWork.Current.Entity.DeleteProject(project,
                (x) => this.OnCompleted(new ActionEventArg() { Status = x.Error == null ? Status.Deleted : Status.Failed }), true);
        }

        public void GetProjects(long userId)
        {
            // Loads the projects for the given user id and hands the loaded Project entities to
            // subscribers in Result.
            ServicesUnitOfWork.Current.Entity.Load<Project>
            (
                ServicesUnitOfWork.Current.Entity.GetProjectsQuery(userId),
                (x) =>
                    {
                        this.OnCompleted(new ActionEventArg() { Status = Status.Completed  , Result=x.Entities});
                    },
                true
            );
        }

        public void GetControls()
        {
            // Loads the DynamicControl definitions the query returns, the same entity type that
            // DynamicControlFactory.DynamicControls holds.
            ServicesUnitOfWork.Current.Entity.Load<DynamicControl>
            (
                ServicesUnitOfWork.Current.Entity.GetControlsQuery(),
                (x) =>
                {
                    this.OnCompleted(new ActionEventArg() { Status = Status.Completed, Result = x.Entities });
                },
                true
            );
        }
    }
}
