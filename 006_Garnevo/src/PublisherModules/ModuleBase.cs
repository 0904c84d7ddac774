using Presentation.Projects;

namespace PublisherModules
{
    /// <summary>
    /// Base class for a Publisher module
    /// </summary>
    internal abstract partial class ModuleBase : ProjectPresenter
    {
    }
}
