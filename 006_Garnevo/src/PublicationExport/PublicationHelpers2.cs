/*
 * Holds static helpers for messages exchanged with script code: building a JSON message, sending
 * it through a script bridge, and notifications for export completion, the table of contents,
 * publication info and reset. In the code shown, the builders return null, the send and notify
 * methods have empty bodies, and the nested request matcher returns true. Callers therefore get
 * null from BuildMessage and see no effect from the send or notify calls.
 */
using App.Sessions.Contracts;
using CallbackTracking;
using ScriptRequests;
using TableOfContents;
using TocRoot;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PublicationExport
{
	/// <summary>
	/// Javascript calls
	/// </summary>
	static class PublicationHelpers2
	{
        /// <summary>
        /// Nested class with no members, so it supplies no default values.
        /// </summary>
        public static class Defaults2
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static JObject BuildMessage(string a, string b, string c, string d, IEventBus eventBus)
        {
            // Returns null whatever strings are passed and does not touch the event bus.
            return null;
        }

		public static void SendMessage(string a, string b, IScriptBridge bridge) { }
		public static void NotifyExportFinished(bool succeeded, string path, long size, List<Tuple<string, long>> singlePagesInfo, List<Tuple<string, long>> customFileInfos) { }
		public static void NotifyTableOfContents(bool succeeded, TocRootItem root) { }
		public static void NotifyPublicationInfo(string a, string b, string c, bool d, string e, string f, string g) { }
		public static void NotifyReset() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private static JArray BuildTocArray(TocRootItem root)
        {
            // Returns null for any root, including null, so no table-of-contents array is
            // produced.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddTocItem(TocItem item, JArray items)
        {
        }

        #region Auxiliary functions

        /// <summary>
        /// Pairs a JSON string with the SessionState2 waiting on it, for matching against incoming
        /// callbacks.
        /// </summary>
        private sealed class WaitingRequest
        {
            public string json;
            public SessionState2 waiter;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Matches(ReportSection callback)
            {
                // Returns true for every callback, including null, so any waiting request counts
                // as a match.
                return true;
            }
        }
        #endregion Auxiliary functions
    }
}
