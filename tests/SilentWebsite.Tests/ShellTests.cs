/*
 * Walks the shell's flows: registering, signing in and out, and moving through the menu pages.
 * Each step sends text commands to the shared app fixture and checks element names in the returned
 * screen. Tests that must start signed out call Reset first. Tests that need a session call
 * SignUp, then click LayoutRoot to get a current screen to work from.
 */
using SilentWebsite.Model;
using Xunit;

namespace SilentWebsite.Tests
{
    [Collection("App")]
    public class ShellTests
    {
        private readonly AppFixture app;

        public ShellTests(AppFixture app)
        {
            this.app = app;
        }

        private string SignInThroughTheWindow(string name, string password)
        {
            // Opens the sign-in window, fills both fields and confirms in one Input batch,
            // returning the screen that follows.
            return app.Input("click SignInButton", "type UserNameInput " + name, "type PasswordInput " + password, "click SignInConfirm");
        }

        [Fact]
        public void RegisterStoresTheUserAndAnEmptyEmailOrAnUnconfirmedPasswordIsReported()
        {
            var name = AppFixture.NewUserName();
            app.Reset();

            // Email is left empty on purpose. The error appears as the app's unhandled-error
            // report, and the register window stays open.
            var refused = app.Input("click RegisterButton", "type UsernameInput " + name, "type PasswordInput secret", "type PasswordConfirmInput secret", "click RegisterConfirm");
            Assert.Contains("eval: throw new Error(\"Unhandled Error in Silverlight Application The Email field is required.", refused);
            Assert.Contains("RegisterChild", refused);

            // The open window keeps what was typed before, so only the email and a mistyped
            // confirmation are entered now. Neither failed attempt creates the account.
            var mistyped = app.Input("type EmailInput " + name + "@example.com", "type PasswordConfirmInput secert", "click RegisterConfirm");
            Assert.Contains("eval: throw new Error(\"Unhandled Error in Silverlight Application The password and its confirmation do not match.", mistyped);
            Assert.Contains("RegisterChild", mistyped);
            Assert.Null(AppFixture.SignIn(name, "secret").CurrentUser);

            // With the confirmation corrected, registration goes through: the window closes and
            // the start page shows.
            var registered = app.Input("type PasswordConfirmInput secret", "click RegisterConfirm");
            Assert.DoesNotContain("RegisterChild", registered);
            Assert.Contains("StartPage", registered);
            Assert.True(AppFixture.SignIn(name, "secret").IsSignedIn);
        }

        [Fact]
        public void SignInShowsTheMenuAndAWrongPasswordStaysSignedOut()
        {
            var name = AppFixture.NewUserName();
            SilentEngine.Instance.Accounts.CreateAccount(new Web.User { UserName = name, Email = "a@example.com", Password = "secret" });

            app.Reset();
            // A wrong password closes the sign-in window but leaves the signed-out buttons and the
            // start page.
            var refused = SignInThroughTheWindow(name, "wrong");
            Assert.Contains("SignInButton", refused);
            Assert.Contains("StartPage", refused);
            Assert.DoesNotContain("SignInChild", refused);

            var signedIn = SignInThroughTheWindow(name, "secret");
            // A successful sign-in shows the user name and the sign-out and design buttons, and
            // moves on to the where-to-start page.
            Assert.Contains("TextBlock UsernameText \"" + name + "\"", signedIn);
            Assert.Contains("Button SignOutButton", signedIn);
            Assert.Contains("Button \"design\"", signedIn);
            Assert.Contains("WhereToStartPage", signedIn);
            Assert.DoesNotContain("SignInButton", signedIn);
        }

        [Fact]
        public void MenuShowsEachPageAndBackReturns()
        {
            AppFixture.SignUp(AppFixture.NewUserName());
            var screen = app.Input("click LayoutRoot");

            // Each entry pairs a menu button caption with the page expected after the click. Each
            // click's screen is used to find the next button's number.
            foreach (var item in new[] { "where to start:WhereToStartPage", "design:DesignPage", "profile:ProfilePage", "pages:PagesPage", "settings:SettingsPage" })
            {
                var parts = item.Split(':');
                screen = app.Input("click " + AppFixture.Number(screen, "Button \"" + parts[0] + "\""));
                Assert.Contains(parts[1], screen);
            }

            // Back leaves the settings page for the pages page, the one shown just before it.
            Assert.Contains("PagesPage", app.Input("click BackButton"));
            Assert.Contains("TextBlock ProfileName \"Profile\"", app.Input("click ProfileButton"));
        }

        [Fact]
        public void SignOutShowsTheSignedOutButtonsOnTheStartPage()
        {
            AppFixture.SignUp(AppFixture.NewUserName());
            app.Input("click LayoutRoot");

            // Signing out must bring back the sign-in and register buttons on the start page.
            var screen = app.Input("click SignOutButton");

            Assert.Contains("Button SignInButton", screen);
            Assert.Contains("Button RegisterButton", screen);
            Assert.Contains("StartPage", screen);
            Assert.DoesNotContain("SignOutButton", screen);
        }
    }
}
