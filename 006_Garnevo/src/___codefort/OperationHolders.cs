/*
 * Declares three operation types, derived from OperationBase, that add no members of their own.
 */
namespace ___codefort
{
    internal class ProgressStepHolder : OperationBase
    {
        public ProgressStepHolder()
        {
        }
    }

    internal class ConfigHolder : OperationBase
    {
    }

    internal class SettingsHolder : OperationBase
    {
        public SettingsHolder()
        {
        }
    }
}
