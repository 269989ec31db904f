/*
 * Application-wide RIA Services web context; Current hides the base property and returns the
 * shared context typed as this class.
 */
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;

namespace SilentWebsite
{
    public sealed class WebContext : WebContextBase
    {
        #region Constructors
        
        public WebContext() : base()
        {
        }

        #endregion

        public static new WebContext Current
        {
            get
            {
                // Yields null when no context is set and throws InvalidCastException when the
                // current context has another type.
                return ((WebContext)(WebContextBase.Current));
            }
        }
    }
}
