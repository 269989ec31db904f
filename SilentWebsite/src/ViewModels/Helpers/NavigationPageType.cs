namespace SilentWebsite.ViewModels.Helpers
{
    /// <summary>
    /// Navigation page type
    /// </summary>
    public enum NavigationPageType
    {
        /// <summary>
        /// Silverlight page
        /// </summary>
        SilverlightPage,

        /// <summary>
        /// Hypertext link
        /// </summary>
        HttpLink
    }
}
