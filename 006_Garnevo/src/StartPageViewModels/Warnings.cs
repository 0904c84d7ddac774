using System.Resources;

namespace Garnevo.Publisher2.Interfaces
{
    /// <summary>
    /// The texts of warning boxes (Warnings.resx) and how grave a warning is.
    /// </summary>
    internal static class Warnings
    {
        public enum Gravity
        {
            None = 0,
            Warning = 1,
            Error = 2
        }

        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get { return resourceManager ?? (resourceManager = new ResourceManager(typeof(Warnings))); }
        }
    }
}
