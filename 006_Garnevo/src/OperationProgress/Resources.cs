namespace Publisher2.Resources
{
    /// <summary>
    /// Texts of the operation progress views; the program ships them in one language.
    /// </summary>
    internal static class Resources
    {
        /// <summary>{0}: the progress in percent.</summary>
        public const string ProcessObservingWindowViewModeletProgressValue = "{0:0}%";
    }
}
