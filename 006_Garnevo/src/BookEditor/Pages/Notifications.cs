using System.Collections.Generic;
using log4net;

namespace BookEditor.Pages
{
    /// <summary>
    /// Tells the user of errors and news of the page list; they go to the program's log.
    /// </summary>
    internal class GlobalErrorNotification
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(GlobalErrorNotification));

        public static GlobalErrorNotification Instance { get; } = new GlobalErrorNotification();

        public void notifyError(string message)
        {
            Log.Error(message);
        }

        public void notifyInfo(string message)
        {
            Log.Info(message);
        }
    }

    /// <summary>
    /// The page list's texts by key; a key with no text reads as itself.
    /// </summary>
    internal class TextDict
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public static TextDict instance { get; } = new TextDict();

        public string this[string key]
        {
            get
            {
                string text;
                return texts.TryGetValue(key, out text) ? text : key;
            }
        }
    }
}
