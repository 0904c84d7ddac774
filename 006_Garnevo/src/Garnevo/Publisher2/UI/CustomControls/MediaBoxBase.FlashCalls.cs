/*
 * Manages call traffic between a WPF media box and the Flash movie it hosts. Outgoing calls are
 * serialized into an invokeData XML string and handed to the movie. While the box waits for the
 * movie's ready callback, calls can instead be queued as SuspendedFlashCall records, and these are
 * replayed in arrival order once CanExecuteCalls turns true. Incoming callbacks arrive as XML and
 * are checked. Each one then ends the readiness wait, is logged as a Flash-side exception, or is
 * passed on to onFlashCallbackRaised. resetMovie clears both the ready expectation and
 * CanExecuteCalls, so calls are neither queued nor run until the expectation is raised again.
 */
namespace Garnevo.Publisher2.UI.CustomControls
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using ___codefort;

    /// <summary>
    /// A base class for specialized media boxes where media is placed inside Flash contained inside that media box.
    /// </summary>
    internal abstract partial class MediaBoxBase : System.Windows.Controls.UserControl, IMediaSwfCommunicator
    {
        /// <summary>
        /// Records one deferred call. Its values are set only by the constructor, because the
        /// setters are private.
        /// </summary>
        internal class SuspendedFlashCall
        {
            #region Accessors
            public string FunctionName { get; private set; }

            public string ReturnType { get; private set; }

            public string[] Parameters { get; private set; }
            #endregion Accessors

            #region ClassLifetime
            public SuspendedFlashCall(string swfFunction, string returnType, string[] parameters)
            {
                FunctionName = swfFunction;
                ReturnType = returnType;
                Parameters = parameters;
            }
            #endregion ClassLifetime
        }
        #region Auxilliary properties

        /// <summary>
        /// HandleCallback treats a callback with this name as an error report from the movie. The
        /// property is virtual, so a derived box can answer to another name.
        /// </summary>
        internal virtual string ExceptionSwfCallbackName
        {
            get
            {
                return StringDecoder.Decode("zG\\ZOKVPQ");
            }
        }

        #endregion

        #region ExportingApi

        public bool CanExecuteCalls 
        {
            get
            {
                return (this._CanExecuteCalls);
            }
            // Only a change from false to true drains the queue. Setting the same value again, or
            // setting false, leaves queued calls where they are.
            private set
            {
                if (this._CanExecuteCalls == value) return;

                this._CanExecuteCalls = value;

                if (this._CanExecuteCalls) this.executeSuspendedCalls();
            }
        }
        /// <summary>
        /// True only while the box waits for the ready callback; at any other time trySuspendCall
        /// queues nothing.
        /// </summary>
        public bool CanSuspendCalls
        {
            get
            {
                return (this.m_IsReadyCallbackExpected);
            }
        }

        public System.Drawing.Bitmap MakeSnapShot() { return (this.m_FlashMovie.TakeSnapshot()); }

        public void Play() { this.m_FlashMovie.Play(); }
        /// <summary>
        /// Calls StopPlay only when the movie reports that it is playing. FLVMediaBox overrides
        /// this method to also clear FLVLoaded.
        /// </summary>
        public virtual void Stop() { if (this.m_FlashMovie.IsPlaying()) this.m_FlashMovie.StopPlay(); }
        #endregion

        #region AuxilliaryMethods
        /// <summary>
        /// Dequeues and sends each call through CallFunction until the queue is empty, so calls run
        /// in the order they were queued.
        /// </summary>
        private void executeSuspendedCalls()
        {
            while (this.m_SuspendedCalls.Count() > 0)
            {
                SuspendedFlashCall call = this.m_SuspendedCalls.Dequeue();
                this.CallFunction(call.FunctionName, call.ReturnType, call.Parameters);
            }
        }
        
        /// <summary>
        /// Wraps the call in a single invokeData element with an empty body. Its attributes carry
        /// the function name, the return type and the parameters concatenated with no separator;
        /// for example, ["&lt;a/&gt;","&lt;b/&gt;"] becomes "&lt;a/&gt;&lt;b/&gt;", and null
        /// parameters give an empty value.
        /// </summary>
        private string callFunction(string swfFunction, string returnType, params string[] parameters)
        {
            string inWords = parameters != null ? string.Concat(parameters) : string.Empty;
            string xmlChars;

            StringBuilder nodeTextContents = new StringBuilder();
            nodeTextContents.AppendFormat
            (
                "<invokeData function=\"{0}\" type=\"{1}\" parameters=\"{2}\" {3}>" +
                    "{4}" +
                "</invokeData>",
                swfFunction,
                returnType,
                inWords,
                StringDecoder.Decode("Q^RZ"),
                String.Empty,
                StringDecoder.Decode("^MXJRZQKL")
            );
            xmlChars = nodeTextContents.ToString();

            string r = this.m_FlashMovie.CallFunction(xmlChars);
            // The movie's reply is trimmed and one fixed substring is removed before it is
            // returned.
            return (r.Trim().Replace(StringDecoder.Decode("cQ"), string.Empty));
        }

        /// <summary>
        /// Runs the method inline when already on the control's dispatcher thread. Otherwise
        /// Dispatcher.Invoke blocks the caller until the UI thread has run it.
        /// </summary>
        protected void executeDispathedMethod(Action method)
        {
            if (this.Dispatcher.CheckAccess())
            {
                method();
                return;
            }

            this.Dispatcher.Invoke(method);
        }

        /// <summary>
        /// Because the test is "greater than", the queue can reach MAX_SUSPENDED_CALLS + 1 entries.
        /// With a cap of 10, a call arriving at count 10 is still queued, making 11, and later
        /// calls are dropped without notice.
        /// </summary>
        private void trySuspendCall(string swfFunction, string returnType, string[] swfParameters)
        {
            if (!this.CanSuspendCalls) return;

            lock (this.m_SuspendedCalls)
            {
                if (this.m_SuspendedCalls.Count() > MAX_SUSPENDED_CALLS) return;

                this.m_SuspendedCalls.Enqueue(new SuspendedFlashCall(swfFunction, returnType, swfParameters));
            }
        }

        private void resetMovie()
        {
            using (MemoryStream inMem = new MemoryStream())
            {
                this.m_FlashMovie.SetZoomRect(inMem);
            }
            this.m_IsReadyCallbackExpected = false;
            // This goes through the setter. Setting false never drains the queue, so calls queued
            // earlier stay queued.
            this.CanExecuteCalls = false;
        }

        /// <summary>
        /// Handling ends without raising anything if parsing fails or the name attribute, type
        /// attribute or parameters element is missing; each of these cases is logged.
        /// </summary>
        private void HandleCallback(string request)
        {
            XElement requestXml;
            try
            {
                requestXml = XElement.Parse(request);
            }
            catch (XmlException ex)
            {
                ErrorLogger.LogException(ex, ErrorSeverityLevel.High, true);
                return;
            }

            XAttribute nameAttribute = requestXml.Attribute(StringDecoder.Decode("Q^RZ"));
            if (nameAttribute == null)
            {
                EmptyStringCheck.Log(StringDecoder.Decode("lHY\u001FMZNJZLK\u001F[PZLQ\u0018K\u001F\\PQK^VQ\u001FYJQ\\KVPQ\u001FQ^RZ\u0011"), ErrorSeverityLevel.Low);
                return;
            }

            XAttribute typeAttribute = requestXml.Attribute("");
            if (typeAttribute == null)
            {
                EmptyStringCheck.Log(StringDecoder.Decode("lHY\u001FMZNJZLK\u001F[PZLQ\u0018K\u001F\\PQK^VQ\u001FMZKJMQ\u001FKFOZ\u001FQ^RZ\u0011"), ErrorSeverityLevel.Low);
                return;
            }

            // SingleOrDefault returns null when the element is absent but throws when there is
            // more than one, and that exception is not caught here.
            XElement parametersElement = requestXml.Elements(StringDecoder.Decode("^MXJRZQKL")).SingleOrDefault();
            if (parametersElement == null)
            {
                EmptyStringCheck.Log("", ErrorSeverityLevel.Low);
                return;
            }

            // Each child of the parameters element becomes one parameter string holding the
            // child's full XML, not just its text.
            FlashCallback callback = new FlashCallback
            (
                nameAttribute.Value,
                typeAttribute.Value,
                parametersElement.Elements().Select(elem => elem.ToString())
            );

            // Readiness counts only once, because the expectation flag is cleared first. A
            // repeated ready callback falls through to the final branch and reaches
            // onFlashCallbackRaised like any other callback.
            if (callback.GetFunctionName() == this.SwfReadyCallbackName && this.m_IsReadyCallbackExpected)
            {
                this.m_IsReadyCallbackExpected = false;
                this.CanExecuteCalls = true;
                // If CanExecuteCalls was already true, the setter above did nothing and this call
                // drains the queue. Otherwise the setter has drained it already and this finds it
                // empty.
                this.executeSuspendedCalls();
            }
            else if (callback.GetFunctionName() == this.ExceptionSwfCallbackName)
            {
                // Each parameter is logged as its own high-severity entry.
                foreach (string parameter in callback.GetParameters())
                {
                    string message = string.Format(StringDecoder.Decode("lHY\u001FzG\\ZOKVPQ\u001Fp\\\\JMZ[\u0005\u001FD\u000FB\u0011"), parameter);
                    EmptyStringCheck.Log(message, ErrorSeverityLevel.High);
                }
            }
            else
            {
                // Exceptions from handlers are logged here instead of being passed on to the code
                // that delivered the callback.
                try
                {
                    this.onFlashCallbackRaised(this, callback);
                }
                catch (Exception ex)
                {
                    ErrorLogger.LogException(ex);
                }
            }
        }

        #endregion
    }
}
