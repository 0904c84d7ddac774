using Garnevo.Publisher2.Framework;

namespace WebNoticeViews
{
    /// <summary>
    /// Base of the view models the notices list shows (WebNoticesViewModel); each one binds its
    /// own commands, as DownloadViewModel does.
    /// </summary>
    internal abstract class WebNoticeViewModel : CommandBindingHostBase
    {
    }
}
