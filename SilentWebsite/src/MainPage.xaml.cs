/*
 * Builds the main page and gives it a MainPageViewModel over its navigation frame. It then points
 * the shared NavigationService at that frame and opens the "start" page.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SilentWebsite.ViewModels;
using SilentWebsite.ViewModels.Helpers;
using SilentWebsite.Model;
using Telerik.Windows.Controls;
using SilentWebsite.Model.Contracts;
using SilentWebsite.Model.Services;

namespace SilentWebsite
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();

            SilentEngine.Instance.ToString();

            
            DataContext = new MainPageViewModel(NavigationFrame);
        }

        private void UserControlLoaded(object sender, RoutedEventArgs e)
        {
            // The frame is assigned first, so the Navigate call below has this page's frame to
            // use.
            NavigationService.Frame = NavigationFrame;
            NavigationService.Navigate("start", NavigationPageType.SilverlightPage);
        }
    }
}
