// Stand-in for the SilentService WCF RIA domain service, which cannot be had: one in-memory store for
// the life of the process (users, projects, project pages), and the control catalog read from Controls.xml beside
// this file. Only the operations that the client calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Xml.Linq;

namespace SilentWebsite.Web.Services
{
    public class SilentService
    {
        private static readonly List<User> users = new List<User>();
        private static readonly List<Project> projects = new List<Project>();
        private static readonly List<ProjectPage> projectPages = new List<ProjectPage>();
        private static readonly List<DynamicControl> controls = LoadControls();
        private static long lastId;

        public IEnumerable<User> SignIn(string username, string password)
        {
            return users.Where(u => u.UserName == username && u.Password == password).ToList();
        }

        public void CreateAccount(User user)
        {
            user.Id = ++lastId;
            users.Add(user);
        }

        public void UpdateAccount(User user)
        {
            users[IndexOf(users, user.Id)] = user;
        }

        public void DeleteAccount(User user)
        {
            users.RemoveAt(IndexOf(users, user.Id));
        }

        public IEnumerable<Project> GetProjects(long userId)
        {
            return projects.Where(p => p.UserId == userId).ToList();
        }

        public void AddProject(Project project)
        {
            project.Id = ++lastId;
            projects.Add(project);
        }

        public void UpdateProject(Project project)
        {
            projects[IndexOf(projects, project.Id)] = project;
        }

        public void DeleteProject(Project project)
        {
            projects.RemoveAt(IndexOf(projects, project.Id));
        }

        public IEnumerable<ProjectPage> GetProjectPages(long projectId)
        {
            return projectPages.Where(p => p.ProjectId == projectId).ToList();
        }

        public void AddProjectPage(ProjectPage projectPage)
        {
            projectPage.Id = ++lastId;
            projectPages.Add(projectPage);
        }

        public void UpdateProjectPage(ProjectPage currentProjectPage)
        {
            projectPages[IndexOf(projectPages, currentProjectPage.Id)] = currentProjectPage;
        }

        public void DeleteProjectPage(ProjectPage projectPage)
        {
            projectPages.RemoveAt(IndexOf(projectPages, projectPage.Id));
        }

        public IEnumerable<DynamicControl> GetControls()
        {
            return controls;
        }

        private static int IndexOf<T>(List<T> stored, long id) where T : Entity
        {
            var index = stored.FindIndex(e => (long)e.GetIdentity() == id);
            if (index < 0)
                throw new KeyNotFoundException(typeof(T).Name + " " + id + " is not stored.");
            return index;
        }

        private static List<DynamicControl> LoadControls()
        {
            using (var stream = typeof(SilentService).Assembly.GetManifestResourceStream("Controls.xml"))
                return XDocument.Load(stream).Root.Elements().Select(c => new DynamicControl
                {
                    Id = (long)c.Attribute("Id"),
                    Name = (string)c.Attribute("Name"),
                    Description = (string)c.Attribute("Description"),
                    ClrType = (string)c.Attribute("ClrType"),
                    Markup = c.Elements().Select(m => m.ToString(SaveOptions.DisableFormatting)).FirstOrDefault()
                }).ToList();
        }
    }
}
