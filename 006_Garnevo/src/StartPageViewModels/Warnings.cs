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
            // The build names the embedded Warnings.resx after its folder.
            get { return resourceManager ?? (resourceManager = new ResourceManager("Garnevo.Publisher2.src.StartPageViewModels.Warnings", typeof(Warnings).Assembly)); }
        }
    }
}
