using System.Collections.Generic;

namespace Templates2
{
    /// <summary>
    /// The templates loaded together from one folder, in their load order
    /// (AnchoredConnectors.AnchoredConnector).
    /// </summary>
    internal class TemplateCollection<T> : List<T> where T : TemplateItemBase
    {
    }
}
