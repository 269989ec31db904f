/*
 * Child window that creates a RegisterViewModel with itself as argument and uses it as data
 * context, giving that view model this window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SilentWebsite.Web;
using SilentWebsite.ViewModels.Windows;

namespace SilentWebsite.Views.Windows
{
    public partial class RegisterChild : ChildWindow
    {
        public RegisterChild()
        {
            InitializeComponent();
            this.DataContext = new RegisterViewModel(this);
        }
    }
}
