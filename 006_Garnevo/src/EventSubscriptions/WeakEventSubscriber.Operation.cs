namespace EventSubscriptions
{
    using App.ProjectActions;

    using BookPages;

    // The project action a subscription stands for (OperationType).
    internal partial class WeakEventSubscriber
    {
        /// <summary>
        /// Book page handlers follow the pages a project imports.
        /// </summary>
        private static ProjectAction ToOperationKind(BookPageHandlerBase subscription)
        {
            return ProjectAction.Import;
        }
    }
}
