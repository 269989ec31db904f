/*
 * Starts the Silverlight application. It applies the Telerik Windows8 theme and shows MainPage as
 * the root visual at startup. When no debugger is attached, it turns unhandled exceptions into
 * browser script errors.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SilentWebsite.ViewModels;
using Telerik.Windows.Controls;

namespace SilentWebsite
{
    public partial class App : Application
    {

        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            // Set before InitializeComponent, so the theme is already in place when the
            // application's markup loads.
            StyleManager.ApplicationTheme = new Windows8Theme();

            InitializeComponent();

        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            RootVisual = new MainPage();
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the browser's exception mechanism.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                // Marking the exception handled keeps the application running. The report is
                // queued on the dispatcher rather than run inside this handler.
                e.Handled = true;
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                       ReportErrorToDOM(e));
            }
        }
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                var errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Backslashes are doubled first, so the backslash in each later \n is not doubled
                // too. Double quotes become single quotes so the text cannot end the script
                // string. For example, C:\a "b" becomes C:\\a 'b'.
                errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", @"\n");
                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception ex)
            {
                // If the script call itself fails, only that failure's message is shown.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
