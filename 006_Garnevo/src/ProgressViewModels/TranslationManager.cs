using System.Collections.Generic;

namespace Translations
{
    /// <summary>
    /// Texts looked up by key (ProgressViewModel's status); the program ships them in one
    /// language, and a key it has no text for reads as itself.
    /// </summary>
    internal static class TranslationManager
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "SynchronizingContent", "Synchronizing content" },
        };

        public static string GetTranslation(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
