/*
 * Typed application-wide web context, whose Current property casts the base class's shared
 * instance to WebContext.
 */
namespace SL_RadCoverFlow
{
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    public sealed class WebContext : WebContextBase
    {
        public WebContext()
        {
        }
        public static new WebContext Current
        {
            get
            {
                return ((WebContext)(WebContextBase.Current));
            }
        }
    }
}
