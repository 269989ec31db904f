/*
 * Project changes and the project and control loads return void, so callers await their outcome
 * through the Completed event.
 */
namespace SilentWebsite.Model.Contracts
{
    using System;
    using SilentWebsite.Web;

    public interface IDataService
    {
        event EventHandler<ActionEventArg> Completed;

        void AddProject(Project project);
        void UpdateProject(Project project);
        void DeleteProject(Project project);
        void GetProjects(long userId);
        void GetControls();
    }
}
