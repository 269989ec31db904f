using System;
using System.Collections.Generic;
using System.Linq;
using SilentWebsite.Model;
using SilentWebsite.Model.Contracts;
using SilentWebsite.Web;
using Xunit;

namespace SilentWebsite.Tests
{
    /// <summary>
    /// The app, SilentEngine and the server's store live for the whole process, as in the plug-in:
    /// the app is started once, through the host, and each test uses its own user name.
    /// </summary>
    public class AppFixture
    {
        private static int users;

        public AppFixture()
        {
            Host = new Host();
            StartScreen = Host.Start();
        }

        public Host Host { get; private set; }

        public string StartScreen { get; private set; }

        /// <summary>
        /// Signs out, which shows the start page, and returns the screen.
        /// </summary>
        public string Reset()
        {
            SilentEngine.Instance.Authentication.SignOut();
            return Host.Input("click LayoutRoot");
        }

        /// <summary>
        /// Gives the host each input and returns what it printed for the last one.
        /// </summary>
        public string Input(params string[] lines)
        {
            return lines.Aggregate("", (output, line) => Host.Input(line));
        }

        /// <summary>
        /// The number the screen gives the first element whose line holds the text.
        /// </summary>
        public static string Number(string screen, string text)
        {
            return screen.Split('\n').First(line => line.Contains(text)).Trim().Split(' ')[0];
        }

        public static string NewUserName()
        {
            return "user" + ++users;
        }

        /// <summary>
        /// Stores a new user through the account service and signs in, which shows the signed-in page.
        /// </summary>
        public static User SignUp(string userName)
        {
            SilentEngine.Instance.Accounts.CreateAccount(new User { UserName = userName, Email = userName + "@example.com", Password = "secret" });
            return SignIn(userName, "secret").CurrentUser;
        }

        public static AuthenticationEventArgs SignIn(string userName, string password)
        {
            AuthenticationEventArgs status = null;
            EventHandler<AuthenticationEventArgs> handler = (sender, e) => status = e;
            SilentEngine.Instance.Authentication.StatusChanged += handler;
            SilentEngine.Instance.Authentication.SignIn(userName, password);
            SilentEngine.Instance.Authentication.StatusChanged -= handler;
            return status;
        }

        /// <summary>
        /// Runs a data-service call and returns what its Completed events carried.
        /// </summary>
        public static List<ActionEventArg> Completed(Action<IDataService> call)
        {
            var completed = new List<ActionEventArg>();
            EventHandler<ActionEventArg> handler = (sender, e) => completed.Add(e);
            SilentEngine.Instance.Data.Completed += handler;
            call(SilentEngine.Instance.Data);
            SilentEngine.Instance.Data.Completed -= handler;
            return completed;
        }

        public static List<Project> Projects(long userId)
        {
            return ((IEnumerable<Project>)Completed(d => d.GetProjects(userId)).Single().Result).ToList();
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
