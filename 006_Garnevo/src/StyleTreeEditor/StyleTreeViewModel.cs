using Garnevo.Publisher2.Framework;

namespace StyleTreeEditor
{
    /// <summary>
    /// The skin (style tree) editor panel; its commands join the page properties view's bindings.
    /// </summary>
    internal class StyleTreeViewModel : CommandBindingHostBase
    {
    }
}
