/*
 * ConnectorBase operation whose pre-result hook calls a method on the xp service from
 * ServiceLocator, only when the locator check for xp passes.
 */
namespace ___codefort
{
    internal class ExecutionResultHandler : ConnectorBase
    {
        protected override void PreHandleExecutionResult()
        {
            if (ServiceLocator.__n39c9b6acaa4f9c3db10490a7<xp>())
                ServiceLocator.__nc8c8a1e50295934421a17b3c<xp>().__nb731dbe101336f426efb9254();
        }

        public ExecutionResultHandler()
        {
        }
    }
}
