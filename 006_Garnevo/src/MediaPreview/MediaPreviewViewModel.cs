using Garnevo.Publisher2.Framework;

namespace MediaPreview
{
    /// <summary>
    /// The media box panel that previews a page's media; its commands join the view's bindings.
    /// </summary>
    internal class MediaPreviewViewModel : CommandBindingHostBase
    {
    }
}
