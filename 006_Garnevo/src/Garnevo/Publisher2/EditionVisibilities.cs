using Garnevo.Publisher2.Logic.VersionInformation;

namespace Garnevo.Publisher2
{
    /// <summary>
    /// Which parts of the program the current edition shows.
    /// </summary>
    internal static class EditionVisibilities
    {
        /// <summary>
        /// The skin editor is a Professional and Corporate feature; the trial shows it too.
        /// </summary>
        public static bool IsSkinEditorAvailable
        {
            get { return (VersionEdition.Current & (VersionEdition.Trial | VersionEdition.Professional | VersionEdition.Corporate)) != 0; }
        }
    }
}
