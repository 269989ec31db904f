/*
 * Code-behind that only loads the page's markup; arriving by navigation runs no extra code.
 */
using System.Windows.Controls;

namespace SilentWebsite.Views
{
    public partial class NewPage : Page
    {
        public NewPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
        }
    }
}
