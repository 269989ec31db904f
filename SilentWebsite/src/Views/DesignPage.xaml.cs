/*
 * Code-behind for the design page: after InitializeComponent creates DesignRoot and DesignMenu,
 * both are handed to a new DesignViewModel used as data context.
 */
using System.Windows.Controls;
using SilentWebsite.ViewModels;

namespace SilentWebsite.Views
{
    public partial class DesignPage : Page
    {
        public DesignPage()
        {
            InitializeComponent();
            this.DataContext = new DesignViewModel(
                this.DesignRoot,
                this.DesignMenu);
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
        }
    }
}
