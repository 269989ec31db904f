/*
 * Child window whose data context is a SignInViewModel built with this window, which the view
 * model closes after signing in or on cancel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SilentWebsite.Web;
using SilentWebsite.ViewModels.Windows;
using SilentWebsite.Model;

namespace SilentWebsite.Views.Windows
{
    public partial class SignInChild : ChildWindow
    {
        public SignInChild()
        {
            InitializeComponent();
            this.DataContext = new SignInViewModel(this);
        }
    }
}
