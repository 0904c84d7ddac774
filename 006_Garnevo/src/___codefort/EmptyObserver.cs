/*
 * GlobalSettingsBase subclass with an empty constructor and no added members.
 */
namespace ___codefort
{
    internal class EmptyObserver : GlobalSettingsBase
    {
        public EmptyObserver()
        {
        }
    }

}
