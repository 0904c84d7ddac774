namespace Models
{
    /// <summary>
    /// A template in a template selector's list (TemplateSelectorBase.Items).
    /// </summary>
    internal class NotifyingItem
    {
    }
}

namespace FileModels
{
    /// <summary>
    /// The user's own template file (TemplateSelectorBase.UserTemplate).
    /// </summary>
    internal class FileItem
    {
    }
}
