/*
 * Exercises the engine's authentication, account and data services and the unit of work behind
 * them, all on the shared app fixture. Each test signs up a freshly named user so that its records
 * stay apart from other tests' data. Results are checked either through Completed events, which
 * carry one Status per operation, or by reading entities back with AppFixture.Projects. Rollback
 * on ServicesUnitOfWork.Current throws away local edits and reloads, which separates what was
 * stored from what was only changed in memory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using SilentWebsite.Model;
using SilentWebsite.Model.Contracts;
using SilentWebsite.Model.Services;
using SilentWebsite.Web;
using Xunit;

namespace SilentWebsite.Tests
{
    [Collection("App")]
    public class ServicesTests
    {
        [Fact]
        public void SignInGivesTheStoredUserAndSignOutClearsIt()
        {
            var name = AppFixture.NewUserName();
            var user = AppFixture.SignUp(name);

            var signedIn = AppFixture.SignIn(name, "secret");
            Assert.True(signedIn.IsSignedIn);
            Assert.Equal(name, signedIn.CurrentUser.UserName);
            // Sign-in hands back the very User instance that SignUp returned, not a second object.
            Assert.Same(user, signedIn.CurrentUser);

            // A wrong password does not throw; it leaves the status signed out with no current
            // user.
            var refused = AppFixture.SignIn(name, "wrong");
            Assert.False(refused.IsSignedIn);
            Assert.Null(refused.CurrentUser);

            AuthenticationEventArgs signedOut = null;
            // The handler keeps the event args of the sign-out so they can be checked after
            // unsubscribing.
            EventHandler<AuthenticationEventArgs> handler = (sender, e) => signedOut = e;
            SilentEngine.Instance.Authentication.StatusChanged += handler;
            SilentEngine.Instance.Authentication.SignOut();
            // Unsubscribing at once keeps this handler from recording events raised by other tests
            // on the shared engine.
            SilentEngine.Instance.Authentication.StatusChanged -= handler;
            Assert.False(signedOut.IsSignedIn);
            Assert.Null(signedOut.CurrentUser);
        }

        [Fact]
        public void AccountsAreCreatedUpdatedAndDeleted()
        {
            var name = AppFixture.NewUserName();
            // Records every Completed status in the order raised.
            var statuses = new List<Status>();
            EventHandler<ActionEventArg> handler = (sender, e) => statuses.Add(e.Status);
            SilentEngine.Instance.Accounts.Completed += handler;

            SilentEngine.Instance.Accounts.CreateAccount(new User { UserName = name, Email = "a@example.com", Password = "first" });
            var user = AppFixture.SignIn(name, "first").CurrentUser;
            Assert.NotNull(user);

            user.Password = "second";
            SilentEngine.Instance.Accounts.UpdateAccount(user);
            // After the update, the old password no longer signs in and the new one does.
            Assert.Null(AppFixture.SignIn(name, "first").CurrentUser);
            Assert.NotNull(AppFixture.SignIn(name, "second").CurrentUser);

            SilentEngine.Instance.Accounts.DeleteAccount(user);
            Assert.Null(AppFixture.SignIn(name, "second").CurrentUser);
            // Deleting an account that is already gone throws KeyNotFoundException and also raises
            // Completed with Failed, the fourth recorded status.
            Assert.Throws<KeyNotFoundException>(() => SilentEngine.Instance.Accounts.DeleteAccount(user));

            SilentEngine.Instance.Accounts.Completed -= handler;
            Assert.Equal(new[] { Status.Created, Status.Updated, Status.Deleted, Status.Failed }, statuses);
        }

        [Fact]
        public void ProjectsAreAddedReadUpdatedAndDeleted()
        {
            var owner = AppFixture.SignUp(AppFixture.NewUserName());
            var other = AppFixture.SignUp(AppFixture.NewUserName());

            // Completed gathers the events raised while the action runs, here one per AddProject.
            var added = AppFixture.Completed(d =>
            {
                d.AddProject(new Project { Name = "Shop", UserId = owner.Id });
                d.AddProject(new Project { Name = "Blog", UserId = owner.Id });
                d.AddProject(new Project { Name = "Other", UserId = other.Id });
            });
            Assert.All(added, e => Assert.Equal(Status.Created, e.Status));

            var projects = AppFixture.Projects(owner.Id);
            // Only the owner's projects come back, in insertion order; the other user's project is
            // left out.
            Assert.Equal(new[] { "Shop", "Blog" }, projects.Select(p => p.Name));
            // Ids are assigned when a project is added, so each one is positive.
            Assert.All(projects, p => Assert.True(p.Id > 0));

            var shop = projects[0];
            shop.Link = "http://shop.example.com";
            Assert.Equal(Status.Updated, AppFixture.Completed(d => d.UpdateProject(shop)).Single().Status);
            Assert.Equal(Status.Deleted, AppFixture.Completed(d => d.DeleteProject(projects[1])).Single().Status);

            // After Rollback the reload returns a new object with the stored link. Single shows
            // that Blog's delete reached the store.
            ServicesUnitOfWork.Current.Rollback();
            var stored = AppFixture.Projects(owner.Id).Single();
            Assert.Equal("http://shop.example.com", stored.Link);
            Assert.NotSame(shop, stored);
        }

        [Fact]
        public void GetControlsGivesTheCatalog()
        {
            var result = AppFixture.Completed(d => d.GetControls()).Single();

            Assert.Equal(Status.Completed, result.Status);
            var controls = Assert.IsAssignableFrom<ICollection<DynamicControl>>(result.Result);
            // The catalog names and their order are fixed; the design page's Add submenu is
            // compared against this list.
            Assert.Equal(new[] { "Button", "TextBox", "Label", "Box" }, controls.Select(c => c.Name));
        }

        [Fact]
        public void CommitKeepsChangesAndRollbackPutsBackLoadedValues()
        {
            var owner = AppFixture.SignUp(AppFixture.NewUserName());
            AppFixture.Completed(d => d.AddProject(new Project { Name = "Draft", Link = "one", UserId = owner.Id }));
            var project = AppFixture.Projects(owner.Id).Single();

            project.Link = "two";
            // Commit keeps Link as "two". The later rename is made after the commit, so Rollback
            // puts Name back to "Draft" on the same object.
            Assert.True(ServicesUnitOfWork.Current.Commit());
            project.Name = "Renamed";
            // The context is captured first to show that Rollback replaces it with a new instance.
            var context = ServicesUnitOfWork.Current.Entity;
            ServicesUnitOfWork.Current.Rollback();

            Assert.Equal("two", project.Link);
            Assert.Equal("Draft", project.Name);
            Assert.NotSame(context, ServicesUnitOfWork.Current.Entity);
        }

        [Fact]
        public void InvalidEntitiesAreRefusedBeforeTheServer()
        {
            var name = AppFixture.NewUserName();
            Assert.Throws<ValidationException>(() =>
                SilentEngine.Instance.Accounts.CreateAccount(new User { UserName = name, Email = "a@example.com" }));
            Assert.Null(AppFixture.SignIn(name, null).CurrentUser);

            var owner = AppFixture.SignUp(AppFixture.NewUserName());
            // A project without a name is refused the same way, so nothing is stored for the
            // owner.
            Assert.Throws<ValidationException>(() => SilentEngine.Instance.Data.AddProject(new Project { UserId = owner.Id }));
            Assert.Empty(AppFixture.Projects(owner.Id));
        }

        [Fact]
        public void ASecondLoadOfTheSameIdGivesTheSameEntity()
        {
            var owner = AppFixture.SignUp(AppFixture.NewUserName());
            AppFixture.Completed(d => d.AddProject(new Project { Name = "Site", UserId = owner.Id }));

            var first = AppFixture.Projects(owner.Id).Single();
            first.Link = "changed here";
            // A second load of the same id returns the instance already loaded, unsaved change
            // included. This is why other tests need Rollback to see stored values.
            var second = AppFixture.Projects(owner.Id).Single();

            Assert.Same(first, second);
            Assert.Equal("changed here", second.Link);
        }

        [Fact]
        public void PropertySettersValidateAndKeepTheOldValue()
        {
            var user = new User { Email = "a@example.com" };

            // Setters check the new value and throw before storing it. An empty email and a
            // 201-character city are both refused, so Email keeps its value and City stays null.
            Assert.Throws<ValidationException>(() => user.Email = "");
            Assert.Throws<ValidationException>(() => user.City = new string('x', 201));
            Assert.Equal("a@example.com", user.Email);
            Assert.Null(user.City);
        }

        [Fact]
        public void ProjectPagesAreAddedLoadedByProjectUpdatedAndDeleted()
        {
            var owner = AppFixture.SignUp(AppFixture.NewUserName());
            AppFixture.Completed(d =>
            {
                d.AddProject(new Project { Name = "Site", UserId = owner.Id });
                d.AddProject(new Project { Name = "Other", UserId = owner.Id });
            });
            var projects = AppFixture.Projects(owner.Id);
            // Pages are handled on the unit of work's context directly, not through the data
            // service.
            var context = ServicesUnitOfWork.Current.Entity;
            context.AddProjectPage(new ProjectPage { Name = "Home", Markup = "<Canvas />", ProjectId = projects[0].Id });
            context.AddProjectPage(new ProjectPage { Name = "Contact", Markup = "<Canvas />", ProjectId = projects[0].Id });
            context.AddProjectPage(new ProjectPage { Name = "Elsewhere", Markup = "<Canvas />", ProjectId = projects[1].Id });

            // Loading by the first project's id returns only its two pages, in insertion order;
            // "Elsewhere" belongs to the other project.
            var pages = context.Load(context.GetProjectPagesQuery(projects[0].Id), null, null).Entities.ToList();
            Assert.Equal(new[] { "Home", "Contact" }, pages.Select(p => p.Name));

            pages[0].Markup = "<Canvas><Button /></Canvas>";
            context.UpdateProjectPage(pages[0]);
            context.DeleteProjectPage(pages[1]);

            ServicesUnitOfWork.Current.Rollback();
            // The context is fetched again because Rollback replaces it.
            context = ServicesUnitOfWork.Current.Entity;
            // Single shows that Contact was deleted, and the markup shows that the update was
            // stored, on a new object.
            var stored = context.Load(context.GetProjectPagesQuery(projects[0].Id), null, null).Entities.Single();
            Assert.Equal("<Canvas><Button /></Canvas>", stored.Markup);
            Assert.NotSame(pages[0], stored);
        }

        [Fact]
        public void AServerErrorCompletesAsFailedAndIsThenThrown()
        {
            // This id was never stored, so the update has nothing to change.
            var missing = new Project { Id = 999999, Name = "Never stored" };
            var statuses = new List<Status>();
            EventHandler<ActionEventArg> handler = (sender, e) => statuses.Add(e.Status);
            SilentEngine.Instance.Data.Completed += handler;
            try
            {
                Assert.Throws<KeyNotFoundException>(() => SilentEngine.Instance.Data.UpdateProject(missing));
            }
            finally
            {
                SilentEngine.Instance.Data.Completed -= handler;
            }

            // Exactly one Failed status is raised before the exception reaches the caller.
            Assert.Equal(new[] { Status.Failed }, statuses);
        }
    }
}
