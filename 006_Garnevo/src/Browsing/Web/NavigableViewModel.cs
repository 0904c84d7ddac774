using Garnevo.Publisher2.Framework;

namespace Navigation
{
    /// <summary>
    /// A view model of a panel the user navigates in, such as the web browser panel
    /// (Browsing.Web.WebBrowserPanel); it carries command bindings.
    /// </summary>
    internal abstract class NavigableViewModel : CommandBindingHostBase
    {
    }
}
