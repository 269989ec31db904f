/*
 * Holds one process-wide engine, reached through Instance, that owns the authentication, data and
 * account service clients and the signed-in user. On creation it also fills NavigationService's
 * page and link tables. View-models reach the services through Instance, so the first such access
 * builds the engine and registers every navigation name before anything navigates.
 */
using System;
using SilentWebsite.Model.Contracts;
using SilentWebsite.Model.Services;
using SilentWebsite.ViewModels.Helpers;
using SilentWebsite.Web;

namespace SilentWebsite.Model
{
    public class SilentEngine : IDisposable
    {
        /// <summary>
        /// Lazy with its default constructor calls the public parameterless constructor on the
        /// first read of Value, and by default lets only one thread run it.
        /// </summary>
        private static readonly Lazy<SilentEngine> lazy = new Lazy<SilentEngine>();

        public static SilentEngine Instance
        {
            get { return lazy.Value; }
        }

        public IAuthenticationService Authentication
        {
            get;
            set;
        }

        public IDataService Data
        {
            get;
            set;
        }

        public IAccountService Accounts
        {
            get;
            set;
        }

        public User CurrentUser
        {
            get;
            set;
        }
        


        public SilentEngine()
        {
            Authentication = new AuthenticationServiceClient();
            Data = new DataServiceClient();
            Accounts = new AccountServiceClient();

            // Keys are stored upper-case because NavigationService.Navigate upper-cases the name
            // it looks up. Dictionary.Add throws on a repeated key, so building a second engine
            // throws here.
            NavigationService.Links.Add("FACEBOOK", "http://www.facebook.com/sample.author");
            NavigationService.Links.Add("TWITTER", "http://www.twitter.com/SampleAuthor");
            NavigationService.Links.Add("YOUTUBE", "http://www.youtube.com/user/SampleAuthor");

            NavigationService.Pages.Add("START", "/Views/StartPage.xaml");
            NavigationService.Pages.Add("WHERE TO START", "/Views/WhereToStartPage.xaml");
            NavigationService.Pages.Add("PAGES", "/Views/PagesPage.xaml");
            NavigationService.Pages.Add("SETTINGS", "/Views/SettingsPage.xaml");
            NavigationService.Pages.Add("ABOUT", "/Views/AboutPage.xaml");
            NavigationService.Pages.Add("NEW PAGE", "/Views/NewPage.xaml");
            NavigationService.Pages.Add("DESIGN", "/Views/DesignPage.xaml");
            NavigationService.Pages.Add("PROFILE", "/Views/ProfilePage.xaml");
        }


        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~SilentEngine()
        {
            Dispose(false);
        }
    }
}
