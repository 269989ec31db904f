/*
 * Code-behind for the start page: it loads the markup, then sets a new StartPageViewModel as data
 * context so bindings resolve against it, and navigation runs nothing.
 */
using System.Windows.Controls;
using SilentWebsite.Web;
using System.Windows.Navigation;
using SilentWebsite.ViewModels;

namespace SilentWebsite.Views
{
    public partial class StartPage : Page
    {
        public StartPage()
        {
            InitializeComponent();
            this.DataContext = new StartPageViewModel();
        }
            
        // Executes when the user navigates to this page.
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }
}
