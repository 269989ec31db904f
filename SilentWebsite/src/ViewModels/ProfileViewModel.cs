/*
 * Passes "Profile" to ViewModelBase and adds no members of its own.
 */
using SilentWebsite.Model;

namespace SilentWebsite.ViewModels
{
    public class ProfileViewModel : ViewModelBase
    {
        public ProfileViewModel()
            : base("Profile")
        {
            
        }
    }
}
