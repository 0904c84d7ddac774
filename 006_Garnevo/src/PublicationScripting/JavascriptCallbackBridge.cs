/*
 * Connects a script executer to callback tracking. It exposes callback events, a function-call
 * entry point, JSON and XML conversion helpers, and header rewriting. A static constructor builds
 * two shared regexes from resource lookups. In the code shown, the instance constructor stores
 * none of its arguments, the handlers, Dispose and Reset have empty bodies, and the call and
 * conversion methods return null. The instance fields therefore keep their defaults, false or
 * null, and nothing here raises the declared events.
 */
using CallbackTracking;
using App.Sessions.Events;
using Loading;
using Garnevo.Publisher2.Shared.WebKit.UI;
using Garnevo.Publisher2.Logic.PublicationInterop.LoadingState;
using Garnevo.Publication.Tools.PropertiesConverter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text.RegularExpressions;
using System.Xml;

namespace PublicationScripting
{
    class JavascriptCallbackBridge : ICallbackTracker, IScriptBridge, IDisposable
    {
        #region Fields
        private bool isReset;
        private bool isReady;
        private IJavascriptExecuter javascriptExecuter;
        private readonly ILoadable loadable;
        /// <summary>
        /// Volatile, so reads and writes of this flag are not cached per thread.
        /// </summary>
        private volatile bool isDisposed;
        private static Regex primaryPattern;
        private static Regex secondaryPattern;
        #endregion Fields

        #region Callbacks
        public event EventHandler CanExecuteCallsChanged;   // ignore it
        /// <summary>
        /// Reports true on every read; the setter discards the assigned value.
        /// </summary>
        public bool CanExecuteCalls { get { return true; } set { } }
        public event EventHandler<SessionEventArgs> CallbackRaised;
        public event EventHandler<SessionEventArgs> UnhandledCallback;
        #endregion Callbacks

        #region Constructor
        /// <summary>
        /// Runs once per type, before first use, so both regexes are shared by all instances.
        /// </summary>
        static JavascriptCallbackBridge()
        {
            // Singleline lets "." match newlines, Compiled trades construction time for faster
            // matching, and IgnoreCase with CultureInvariant matches case without depending on the
            // current culture. If a looked-up pattern is invalid, the Regex constructor throws,
            // and that surfaces as a TypeInitializationException on first use of the class.
            primaryPattern = new Regex(Runtime2.Bootstrapper.GetResource(90298), RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            secondaryPattern = new Regex(Runtime2.Bootstrapper.GetResource(90390), RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        }

        /// <summary>
        /// Ignores the executer, loadable and callbacks, so javascriptExecuter and loadable remain
        /// null.
        /// </summary>
        public JavascriptCallbackBridge(IJavascriptExecuter executer, ILoadable loadable, IHtmlPublicationCallbacks callbacks)
        {
        }

        #endregion Constructor

        #region Event handlers

        private void OnExecuterResult(object sender, ResultEventArgs<string> resultEventArgs)
        {
        }

        private void OnExecuterCallback(object sender, ResultEventArgs<string> resultEventArgs)
        {
        }

        #endregion Event handlers

        #region Calls

        /// <summary>
        /// Returns null for any object, function name or parameter list, including an empty params
        /// array.
        /// </summary>
        public string CallFunction(string objectName, string functionName, params string[] parameters)
        {
            return null;
        }

        #endregion Calls

        #region Json

        private string ConvertToJson(string value)
        {
            return null;
        }

        private string ConvertToken(JToken token, out string type)
        {
            // An out parameter must be assigned before the method returns, so type is set to null
            // alongside the null result.
            type = null;
            return null;
        }

        #endregion

        #region Json wrappers

        /// <summary>
        /// Returns null, whatever the JSON or root name.
        /// </summary>
        private XmlDocument JsonToXml(string json, string rootName)
        {
            return null;
        }

        #endregion

        #region Headers

        /// <summary>
        /// Returns null for any node and template type.
        /// </summary>
        public string RewriteHeader(XmlNode node, TemplateType templateType)
        {
            return null;
        }

        #endregion Headers

        #region IDisposable Members
        /// <summary>
        /// Leaves isDisposed false, so repeated calls have no effect.
        /// </summary>
        public void Dispose() { }
        #endregion IDisposable Members

        /// <summary>
        /// Static no-op handlers whose signatures fit EventHandler and
        /// EventHandler&lt;SessionEventArgs&gt;, so they can be attached where a handler is
        /// required.
        /// </summary>
        private static void IgnoreEvent(object sender, EventArgs e)
        {
        }
        
        private static void IgnoreCallback(object sender, SessionEventArgs e)
        {
        }
        
        private static void IgnoreUnhandledCallback(object sender, SessionEventArgs e)
        {
        }

        private void OnExecuterEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does not change isReset or isReady.
        /// </summary>
        public void Reset() { }
    }
}
