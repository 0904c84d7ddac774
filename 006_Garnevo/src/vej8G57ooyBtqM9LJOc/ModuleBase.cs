using Presentation.Projects;

namespace vej8G57ooyBtqM9LJOc
{
    /// <summary>
    /// Base class for a Publisher module
    /// </summary>
    internal abstract partial class ModuleBase : ProjectPresenter
    {
    }
}
