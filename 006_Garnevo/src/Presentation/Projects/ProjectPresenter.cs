using App.DataSessions;
using Garnevo.Publisher2.Framework;

namespace Presentation.Projects
{
    /// <summary>
    /// Base of the view models that present a part of the open project (publisher modules): the
    /// project is the one open when the model is made; derived models set themselves up in
    /// Initialize and follow the data sessions opened and closed on the project.
    /// </summary>
    internal abstract class ProjectPresenter : CommandBindingHostBase
    {
        protected readonly AppState project;

        protected ProjectPresenter()
        {
            project = ServiceLocator.IsRegistered<AppState>() ? ServiceLocator.Resolve<AppState>() : null;
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void OnItemAdded(IDataSession session)
        {
        }

        protected virtual void OnItemRemoved(IDataSession session)
        {
        }
    }
}
