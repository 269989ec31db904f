/*
 * A page that loads its markup when constructed and does nothing when navigated to.
 */
using System.Windows.Controls;

namespace SilentWebsite.Views
{
    public partial class AboutPage : Page
    {
        public AboutPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
        }
    }
}
