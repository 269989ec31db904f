/*
 * Code-behind that only loads the page's markup; the navigation override does nothing.
 */
using System.Windows.Controls;
using System.Windows.Navigation;

namespace SilentWebsite.Views
{
    public partial class WhereToStartPage : Page
    {
        public WhereToStartPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }
}
