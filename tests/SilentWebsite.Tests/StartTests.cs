/*
 * Checks the start page. One test runs the host program as a separate process; the rest use the
 * shared fixture after Reset. Page tiles navigate within the frame, link tiles report a browser
 * line, and the About tile opens a window that both its buttons close. The navigation service is
 * also called directly to test routing and its failures.
 */
using System;
using System.Diagnostics;
using System.Linq;
using SilentWebsite.ViewModels.Helpers;
using SilentWebsite.Web;
using Xunit;

namespace SilentWebsite.Tests
{
    [Collection("App")]
    public class StartTests
    {
        private readonly AppFixture app;

        public StartTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void StartShowsTheStartPageTilesAndEndOfInputEndsWithZero()
        {
            // Runs the Host assembly through dotnet with standard input and output redirected, so
            // the test controls its input and reads its whole output.
            var start = new ProcessStartInfo("dotnet", "\"" + typeof(Host).Assembly.Location + "\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(start))
            {
                // Closing input at once means end of input right after startup, and that must end
                // the program with exit code 0.
                process.StandardInput.Close();
                // All output is read before WaitForExit, so the child cannot block on a full
                // output pipe while the test waits.
                var screen = process.StandardOutput.ReadToEnd();
                process.WaitForExit();

                Assert.Equal(0, process.ExitCode);
                // The first screen must list MainPage as element 1.
                Assert.StartsWith("1 MainPage", screen);
                Assert.Contains("Frame NavigationFrame", screen);
                Assert.Contains("StartPage", screen);
                Assert.Contains("Tile WhereToStartTile \"Where to start\"", screen);
                foreach (var tile in new[] { "Pages", "Twitter", "Facebook", "YouTube", "About" })
                    Assert.Contains("Tile " + tile + "Tile \"" + tile + "\"", screen);
            }
        }

        [Fact]
        public void PageTilesOpenTheirPages()
        {
            app.Reset();

            Assert.Contains("WhereToStartPage", app.Input("click WhereToStartTile"));
            // Reset brings the start tiles back, since the first click has left the start page.
            app.Reset();
            Assert.Contains("PagesPage", app.Input("click PagesTile"));
        }

        [Fact]
        public void LinkTilesSendTheBrowserToTheirLinks()
        {
            app.Reset();

            Assert.Contains("browser: http://www.twitter.com/SampleAuthor", app.Input("click TwitterTile"));
            Assert.Contains("browser: http://www.facebook.com/sample.author", app.Input("click FacebookTile"));
            Assert.Contains("browser: http://www.youtube.com/user/SampleAuthor", app.Input("click YouTubeTile"));
        }

        [Fact]
        public void AboutWindowClosesWithOkAndWithCancel()
        {
            app.Reset();

            var about = app.Input("click AboutTile");
            Assert.Contains("AboutChild", about);
            // OK closes the window; it is then opened again to check Cancel.
            Assert.DoesNotContain("AboutChild", app.Input("click " + AppFixture.Number(about, "Button \"OK\"")));

            about = app.Input("click AboutTile");
            Assert.DoesNotContain("AboutChild", app.Input("click " + AppFixture.Number(about, "Button \"Cancel\"")));
        }

        [Fact]
        public void FrameShowsTheRoutedPagesAndFailsOnAPathWithNoXamlAndOnBackWithNoHistory()
        {
            app.Reset();
            // Navigate takes a route name. The new page only appears in the screen returned by the
            // next Input, here a click on LayoutRoot.
            NavigationService.Navigate("about");
            Assert.Contains("AboutPage", app.Input("click LayoutRoot"));
            NavigationService.Navigate("new page");
            Assert.Contains("NewPage", app.Input("click LayoutRoot"));

            // A path with no XAML behind it throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => NavigationService.Frame.Navigate(new Uri("/Views/NoRoutePage.xaml", UriKind.Relative)));

            var frame = NavigationService.Frame;
            // A fresh Frame has no history to go back to. The real frame is put back in finally so
            // later tests keep using it.
            NavigationService.Frame = new System.Windows.Controls.Frame();
            try
            {
                Assert.Throws<InvalidOperationException>(() => NavigationService.Back());
            }
            finally
            {
                NavigationService.Frame = frame;
            }
        }
    }
}
