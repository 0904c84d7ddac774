using System;
using System.Collections.Generic;

namespace Garnevo.Publisher2.Logic.Reporting.SessionInfos
{
    /// <summary>
    /// What the edit session logged for SessionInfoUIHelper's controls: an on/off state and a date
    /// per action (names in any case), and the tab states of a tab control under its tag.
    /// </summary>
    internal static class EditSessionInfo
    {
        private static readonly Dictionary<string, bool> states = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, DateTime?> dates = new Dictionary<string, DateTime?>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<object, KeyValuePair<string, bool>[]> tabStates = new Dictionary<object, KeyValuePair<string, bool>[]>();

        /// <summary>
        /// False for an action never logged.
        /// </summary>
        public static bool HasAction(string action)
        {
            bool state;
            return action != null && states.TryGetValue(action, out state) && state;
        }

        /// <summary>
        /// Null for an action never logged with a date.
        /// </summary>
        public static DateTime? GetDateAction(string action)
        {
            DateTime? date;
            return action != null && dates.TryGetValue(action, out date) ? date : null;
        }

        public static void SetLogState(IEnumerable<string> actions, bool state)
        {
            foreach (string action in actions)
                states[action] = state;
        }

        public static void SetLogState(IEnumerable<string> actions, DateTime? date)
        {
            foreach (string action in actions)
                dates[action] = date;
        }

        /// <summary>
        /// A tag-less tab control logs nothing.
        /// </summary>
        public static void SetLogState(object tabControlTag, KeyValuePair<string, bool>[] tabState)
        {
            if (tabControlTag != null)
                tabStates[tabControlTag] = tabState;
        }
    }
}
